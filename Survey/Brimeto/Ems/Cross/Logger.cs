using System;
using System.Globalization;

namespace Brimeto.Ems.Cross
{
    /// <summary>
    /// Writes one line per message to the standard error stream, prefixed with the level and the
    /// logger's name. A message with arguments is a composite format string.
    /// </summary>
    public sealed class Logger
    {
        private readonly string name;

        public Logger(string name)
        {
            this.name = name;
        }

        public void Info(string format, params object[] args)
        {
            Write("INFO", format, args);
        }

        public void Error(string format, params object[] args)
        {
            Write("ERROR", format, args);
        }

        public void ErrorException(string message, Exception exception)
        {
            Write("ERROR", "{0} {1}", new object[] { message, exception });
        }

        private void Write(string level, string format, object[] args)
        {
            string message = args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            Console.Error.WriteLine("{0} {1}: {2}", level, name, message);
        }
    }
}
