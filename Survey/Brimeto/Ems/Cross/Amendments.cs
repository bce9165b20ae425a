namespace Brimeto.Ems.Cross
{
    /// <summary>
    /// Dated notes on changes to an API, given to CodeAttribute; the file that makes a change adds
    /// its note to this class.
    /// </summary>
    static partial class Amendments
    {
    }
}
