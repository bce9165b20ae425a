/*
 * Carries one JPEG quality number, fixed at construction, tagged with a constant image property
 * kind.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyJpegSettings : IImagePropertyJpegSettings
    {
        /// <summary>
        /// Stored as given; no range is enforced.
        /// </summary>
        public ImagePropertyJpegSettings(double quality)
        {
            Quality = quality;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.JpegSettings; }
        }

        public double Quality { get; private set; }
    }
}
