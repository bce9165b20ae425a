namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// Progress of a geodata download.
    /// </summary>
    public class DownloadProgress
    {
        public string FileName { get; set; }
        public long BytesReceived { get; set; }
        public long TotalBytes { get; set; }
    }
}
