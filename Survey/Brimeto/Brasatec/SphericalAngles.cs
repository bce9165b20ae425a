namespace Brimeto.Brasatec
{
    /// <summary>
    /// A horizontal and a vertical angle of the instrument, in radians.
    /// </summary>
    public class SphericalAngles
    {
        public SphericalAngles(double horizontalAngle, double verticalAngle)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
        }

        public double HorizontalAngle { get; private set; }

        public double VerticalAngle { get; private set; }
    }
}
