/*
 * Records a named instrument with its connection type and a MAC address string. It is plain data
 * with no behaviour.
 */
using Brimeto.Ems.Bsi.Sensors;

namespace Services.Pcl.Poco
{
    public class DevicePoco : NamePoco
    {
        #region Constructor

        public DevicePoco()
        { }
        #endregion
        #region Properties

        public InstrumentConnectionType connectionType { get; set; }

        public string MacAddress { get; set; }
        #endregion
    }
}
