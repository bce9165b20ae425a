/*
 * An error tied to its source, with a message; both are set only by the constructor.
 */
namespace Brimeto.Ems.Definition
{
    public class ValidationError
    {
        public ValidationError(string source, string message)
        {
            Source = source;
            Message = message;
        }

        public string Source { get; private set; }
        public string Message { get; private set; }
    }
}
