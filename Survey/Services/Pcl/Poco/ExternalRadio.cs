using Brimeto.Ems.Bsi.Communication;

namespace Services.Pcl.Poco
{
    /// <summary>
    /// A radio on a serial port of the receiver, with the port's settings.
    /// </summary>
    public class ExternalRadio
    {
        public int port { get; set; }

        public BaudRate rate { get; set; }

        public CharSize bits { get; set; }

        public Parity parity { get; set; }

        public StopBits stopbits { get; set; }

        public string BroadcastFormat { get; set; }
    }
}
