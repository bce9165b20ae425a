/*
 * Holds six fixed integers: a source rectangle given as column, row, width and height, plus a
 * separate image width and height. Consumers identify it by a constant image property kind.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsicImage : IImagePropertyIntrinsicImage
    {
        /// <summary>
        /// The constructor takes the four source values first and the image size last, while the
        /// properties are declared with the image size first. Callers must therefore pass arguments
        /// in constructor order, not declaration order. Nothing is validated, and the values do not
        /// change after construction.
        /// </summary>
        public ImagePropertyIntrinsicImage(int sourceColumnInPixel, int sourceRowInPixel,
                                            int sourceWidthInPixel, int sourceHeightInPixel,
                                            int imageWidth, int imageHeight)
        {
            SourceColumnInPixel = sourceColumnInPixel;
            SourceRowInPixel = sourceRowInPixel;
            SourceWidthInPixel = sourceWidthInPixel;
            SourceHeightInPixel = sourceHeightInPixel;
            ImageWidth = imageWidth;
            ImageHeight = imageHeight;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.IntrinsicImage; }
        }

        public int ImageWidth { get; private set; }

        public int ImageHeight { get; private set; }

        public int SourceColumnInPixel { get; private set; }

        public int SourceRowInPixel { get; private set; }

        public int SourceWidthInPixel { get; private set; }

        public int SourceHeightInPixel { get; private set; }
    }
}
