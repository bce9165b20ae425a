// Stand-in for Android.Net.Wifi and Android.Telephony: WiFi and mobile data, which can be switched on
// and off. No access point is in range here, so a scan finds none and no network can be joined.
using System.Collections.Generic;

namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
        private readonly List<WifiConfiguration> networks = new List<WifiConfiguration>();

        public bool IsWifiEnabled { get; private set; }

        public IList<ScanResult> ScanResults => new List<ScanResult>();

        public bool SetWifiEnabled(bool enabled)
        {
            IsWifiEnabled = enabled;
            return true;
        }

        public bool StartScan()
        {
            return IsWifiEnabled;
        }

        public int AddNetwork(WifiConfiguration config)
        {
            networks.Add(config);
            return networks.Count - 1;
        }

        public bool EnableNetwork(int netId, bool attemptConnect)
        {
            return false;
        }
    }

    public class ScanResult : Java.Lang.Object
    {
        public string Ssid { get; set; }
    }

    public class WifiConfiguration : Java.Lang.Object
    {
        public string Ssid { get; set; }
        public string PreSharedKey { get; set; }
    }
}

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        public bool DataEnabled { get; set; }
    }
}
