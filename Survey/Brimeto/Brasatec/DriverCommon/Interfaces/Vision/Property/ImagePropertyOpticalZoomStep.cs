/*
 * Carries one integer optical zoom step, set once at construction, with a constant image property
 * kind. Any int, including zero or a negative value, is stored unchanged.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyOpticalZoomStep : IImagePropertyOpticalZoomStep
    {
        public ImagePropertyOpticalZoomStep(int zoomStep)
        {
            ZoomStep = zoomStep;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.OpticalZoomStep; }
        }

        public int ZoomStep { get; private set; }
    }
}
