namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// A reference ellipsoid, given by its two semi-axes in metres.
    /// </summary>
    public class Ellipsoid
    {
        public string Name { get; set; }
        public int EllipsoidEPSG { get; set; }
        public double SemiMajorAxis { get; set; }
        public double SemiMinorAxis { get; set; }
    }
}
