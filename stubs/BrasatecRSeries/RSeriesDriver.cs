// Stand-in for the vendor's R-series receiver driver (see BrasatecRSeries.csproj).
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec.Driver.RSeries
{
    public class RSeriesDriver : IDriver
    {
        public ISensor CreateSensor()
        {
            return new Receiver();
        }

        public void RemoveSensor(ISensor sensor)
        {
            sensor.Disconnect(DisconnectMode.Forced);
        }
    }
}
