namespace Services.Pcl.Poco
{
    /// <summary>
    /// Corrections over the network: the modem's GPRS access and the caster's address, account
    /// and mount point.
    /// </summary>
    public class RtkNetwork
    {
        public string Apn { get; set; }

        public string Pin { get; set; }

        public string GprsUser { get; set; }

        public string GprsPassword { get; set; }

        public string Ip { get; set; }

        public int Port { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string BroadcastFormat { get; set; }

        public string SelectedMountPoint { get; set; }
    }
}
