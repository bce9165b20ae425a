using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Definition;

namespace Services.Pcl.Poco
{
    /// <summary>
    /// A named receiver configuration for RTK or RTX: the link and correction source, and the
    /// settings of each kind of link; only the part that the link and source name is used.
    /// </summary>
    public class RtkRtxPoco : NamePoco
    {
        public CorrectionDataSourceType CorrectionDataSourceType { get; set; }

        public LinkParameterType LinkParameterType { get; set; }

        public RtxPoco RtxPoco { get; set; }

        public RtkNetwork RtkNetwork { get; set; }

        public RtkRadio RtkRadio { get; set; }

        public RtkBluetooth RtkBluetooth { get; set; }

        public BaseConfig baseConfig { get; set; }
    }
}
