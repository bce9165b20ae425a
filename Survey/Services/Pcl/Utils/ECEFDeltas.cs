/*
 * Holds X, Y and Z differences, set through the properties or all at once by the three-argument
 * constructor.
 */
namespace Services.Pcl.Utils
{
    public class ECEFDeltas
    {
        public ECEFDeltas() { }
        public ECEFDeltas(double DeltaX, double DeltaY, double DeltaZ)
        {
            // The parameters have the same names as the properties, so this. is what assigns the
            // property.
            this.DeltaX = DeltaX;
            this.DeltaY = DeltaY;
            this.DeltaZ = DeltaZ;
        }

        public double DeltaX { get; set; }
        public double DeltaY { get; set; }
        public double DeltaZ { get; set; }
    }
}
