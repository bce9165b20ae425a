namespace Brimeto.Ems.Bsi.Device
{
    /// <summary>
    /// A WiFi access point seen by a scan.
    /// </summary>
    public interface IWifiApDesc
    {
        string Ssid { get; }
    }
}
