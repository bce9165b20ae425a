namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// A local datum on its ellipsoid, with the transformation between it and WGS84: translations in
    /// metres, rotations in arc-seconds (position vector) and scale in parts per million; a grid
    /// datum names its grid file instead.
    /// </summary>
    public class Datum
    {
        public string Name { get; set; }
        public DatumTransformationTypes Type { get; set; }
        public DatumTransformationDirections Direction { get; set; }
        public Ellipsoid Ellipsoid { get; set; }
        public int GlobalDatumEPSG { get; set; }
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double TranslationZ { get; set; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
        public double Scaleppm { get; set; }
        public string FileName { get; set; }
    }
}
