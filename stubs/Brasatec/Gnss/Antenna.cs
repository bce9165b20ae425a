// Stand-in for the vendor SDK runtime (see Brasatec.csproj): the receiver's antennas.
namespace Brimeto.Brasatec.Interfaces.Gnss.Antenna
{
    public interface IBrasatecAntenna : IBrasatecInterface
    {
        AntennaType[] ListSupportedAntennaTypes();

        IAntenna GetAntenna(AntennaType antennaType);

        /// <summary>
        /// Makes the antenna the one the receiver measures with.
        /// </summary>
        bool SetAntenna(IAntenna antenna);
    }

    public enum AntennaType { Internal, External }

    public interface IAntenna
    {
        int ID { get; set; }
        string SerialNumber { get; set; }
    }

    public interface IAntennaInternal : IAntenna
    {
    }
}
