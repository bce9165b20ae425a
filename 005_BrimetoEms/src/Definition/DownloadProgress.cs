namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The progress of a geodata file download.
    /// </summary>
    public class DownloadProgress
    {
    }
}
