using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// Basic image format.
    /// </summary>
    public class ImageFormatBasic : IImageFormat
    {
        /// <summary>
        /// The format type stored in this format.
        /// </summary>
        private ImageFormatType formatType;

        /// <summary>
        /// Creates a new instance of <see cref="ImageFormatBasic" />.
        /// </summary>
        /// <param name="format">Image format.</param>
        public ImageFormatBasic(ImageFormatType format)
        {
            // The format is fixed at construction; there is no setter, so an instance cannot
            // change format later.
            formatType = format;
        }
        /// <summary>
        /// Represents type of image format as a <see cref="ImageFormatType"/> enum value.
        /// </summary>
        public ImageFormatType FormatType
        {
            get { return this.formatType; }
        }
    }
}
