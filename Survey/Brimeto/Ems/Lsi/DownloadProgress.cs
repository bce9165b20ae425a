namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// Progress of a geodata download.
    /// </summary>
    public class DownloadProgress
    {
    }
}
