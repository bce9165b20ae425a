// Stand-in for the vendor SDK runtime (see Brasatec.csproj): what a sensor tells of itself.
using System;

namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    public interface IBrasatecSensorProperties : IBrasatecInterface
    {
        bool HasProperty(SensorPropertyType propertyType);

        T GetProperty<T>(SensorPropertyType propertyType);
    }

    /// <summary>
    /// Keys are single shared instances, compared by reference.
    /// </summary>
    public class SensorPropertyType
    {
        public static readonly SensorPropertyType Name = new SensorPropertyType("Name");
        public static readonly SensorPropertyType Model = new SensorPropertyType("Model");
        public static readonly SensorPropertyType SerialNumber = new SensorPropertyType("SerialNumber");
        public static readonly SensorPropertyType Firmware = new SensorPropertyType("Firmware");
        public static readonly SensorPropertyType InstalledMemory = new SensorPropertyType("InstalledMemory");
        public static readonly SensorPropertyType FirmwareExpireDate = new SensorPropertyType("FirmwareExpireDate");
        public static readonly SensorPropertyType FirmwareWarrantyDate = new SensorPropertyType("FirmwareWarrantyDate");

        private readonly string name;

        public SensorPropertyType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public interface ISensorProperty<T>
    {
        T Value { get; }
    }

    public interface ISensorNameProperty : ISensorProperty<string> { }

    public interface ISensorModelProperty : ISensorProperty<string> { }

    public interface ISensorSerialNumberProperty : ISensorProperty<string> { }

    public interface ISensorFirmwareProperty : ISensorProperty<string> { }

    public interface ISensorInstalledMemoryProperty : ISensorProperty<long> { }

    public interface ISensorFirmwareExpireDateProperty : ISensorProperty<DateTime> { }

    public interface ISensorFirmwareWarrantyDateProperty : ISensorProperty<DateTime> { }
}
