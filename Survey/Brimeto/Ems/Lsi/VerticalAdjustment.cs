namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// An inclined plane added to grid elevations: a constant plus slopes (metres per metre) north
    /// and east of the origin. None adds nothing.
    /// </summary>
    public class VerticalAdjustment
    {
        public static readonly VerticalAdjustment None = new VerticalAdjustment();

        public double Constant { get; set; }
        public double SlopeNorth { get; set; }
        public double SlopeEast { get; set; }
        public double OriginNorth { get; set; }
        public double OriginEast { get; set; }
    }
}
