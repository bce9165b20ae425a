using System;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    //==========================================================================
    /// <summary>
    /// This class represents JPEG image format.
    /// </summary>
    public class ImageFormatJpeg : IImageFormat, IImageFormatJpeg
    {
        #region [Constructors/Dispose/Close]

        /// <summary>
        /// <see cref="ImageFormatJpeg"/>.
        /// </summary>
        public ImageFormatJpeg(double defaultQuality)
        {
            // The constructor stores the default without the range check in Quality, so a value
            // outside -1.0 to 1.0 is kept as given until Quality is set.
            _quality = defaultQuality;
        }

        #endregion

        #region [Properties]

        //----------------------------------------------------------------------
        /// <summary>
        /// The JPEG encoding quality, expressed as a value between -1.0 (low quality, high compression) and 1.0 (high quality, low compression).
        /// </summary>
        private double _quality;
        public double Quality
        {
            get { return _quality; }
            set
            {
                // Both bounds are inclusive: -1.0 and 1.0 are accepted, and a rejected value
                // leaves the previous quality unchanged.
                if (value < -1.0)
                {
                    throw new ArgumentException("Quality must not be smaller than -1.0");
                }

                if (value > 1.0)
                {
                    throw new ArgumentException("Quality must not be bigger than 1.0");
                }

                _quality = value;
            }
        }
        public ImageFormatType FormatType
        {
            get { return ImageFormatType.Jpeg; }
        }

        #endregion
    }
}
