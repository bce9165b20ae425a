using System;

namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// What the connected instrument tells of itself and of its internal antenna.
    /// </summary>
    public class InstrumentProperty
    {
        public string Name { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public long InstalledMemory { get; set; }
        public DateTime FirmwareExpireDate { get; set; }
        public DateTime FirmwareWarrantyDate { get; set; }
        public string ReceiverId { get; set; }
        public int NumberOfChannels { get; set; }
        public string AntennaSerialNumber { get; set; }
        public int InternalAntennaId { get; set; }
    }
}
