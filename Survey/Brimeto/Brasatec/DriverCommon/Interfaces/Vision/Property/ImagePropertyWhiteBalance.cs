/*
 * Carries one white balance setting chosen from WhiteBalanceType and fixed at construction. A
 * constant image property kind marks it as a white balance property.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyWhiteBalance : IImagePropertyWhiteBalance
    {
        public ImagePropertyWhiteBalance(WhiteBalanceType whiteBalanceType)
        {
            WhiteBalanceType = whiteBalanceType;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.WhiteBalance; }
        }

        public WhiteBalanceType WhiteBalanceType { get; private set; }
    }
}
