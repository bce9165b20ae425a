/*
 * Carries one slope distance value, fixed at construction, with a constant image property kind.
 * The value is stored without any range or unit check.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertySlopeDistance : IImagePropertySlopeDistance
    {
        public ImagePropertySlopeDistance(double slopeDistance)
        {
            SlopeDistance = slopeDistance;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.SlopeDistance; }
        }

        public double SlopeDistance { get; private set; }
    }
}
