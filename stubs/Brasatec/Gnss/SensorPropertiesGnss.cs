// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.Interfaces.Gnss.SensorProperties
{
    public static class SensorPropertyTypeGnss
    {
        public static readonly SensorPropertyType ReceiverId = new SensorPropertyType("ReceiverId");
        public static readonly SensorPropertyType NumberOfChannels = new SensorPropertyType("NumberOfChannels");
    }

    public interface ISensorReceiverIdProperty : ISensorProperty<string> { }

    public interface ISensorNumberOfChannelsProperty : ISensorProperty<int> { }
}
