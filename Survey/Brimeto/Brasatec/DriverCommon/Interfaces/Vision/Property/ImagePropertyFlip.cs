/*
 * Carries a single flip setting, fixed at construction, together with a constant image property
 * kind that names it as a flip.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyFlip : IImagePropertyFlip
    {
        /// <summary>
        /// Any FlipType value is accepted as is.
        /// </summary>
        public ImagePropertyFlip(FlipType flipType)
        {
            FlipType = flipType;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.Flip; }
        }

        public FlipType FlipType { get; private set; }
    }
}
