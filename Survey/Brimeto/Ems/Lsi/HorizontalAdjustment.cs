namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// A plane adjustment of the grid: about the origin, a scale and a rotation (radians, clockwise,
    /// so grid azimuths grow by it), then a translation. None leaves the grid as it is.
    /// </summary>
    public class HorizontalAdjustment
    {
        public static readonly HorizontalAdjustment None = new HorizontalAdjustment();

        public HorizontalAdjustmentTypes Type { get; set; } = HorizontalAdjustmentTypes.None;
        public double OriginNorth { get; set; }
        public double OriginEast { get; set; }
        public double TranslationNorth { get; set; }
        public double TranslationEast { get; set; }
        public double? Rotation { get; set; }
        public double Scale { get; set; } = 1;
    }
}
