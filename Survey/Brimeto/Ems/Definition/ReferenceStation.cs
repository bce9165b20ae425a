using System;

namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The base station whose corrections the rover uses, as the receiver reports it (latitude and
    /// longitude in degrees); TimeStamp and Index are set when it is stored and exported.
    /// </summary>
    public class ReferenceStation
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public double Latitude { get; set; }
        public double Longtitude { get; set; }
        public double Height { get; set; }
        public double AntennaHeight { get; set; }
        public int AntennaID { get; set; }
        public DateTime TimeStamp { get; set; }
        public int Index { get; set; }
    }
}
