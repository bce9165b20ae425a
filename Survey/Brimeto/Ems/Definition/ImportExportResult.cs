namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The outcome of an import or export, with the numbers of records done and failed.
    /// </summary>
    public class ImportExportResult
    {
        public ReturnCode OpResult { get; set; }
        public int CorrectCount { get; set; }
        public int ErrorCount { get; set; }
    }
}
