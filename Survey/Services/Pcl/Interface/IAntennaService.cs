using Brimeto.Ems.Bsi.Device;

using Services.Pcl.Poco;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// The antenna in use with each receiver series.
    /// </summary>
    public interface IAntennaService : IService
    {
        AntennaPoco GetAntenna(InstrumentSeries series);
    }
}
