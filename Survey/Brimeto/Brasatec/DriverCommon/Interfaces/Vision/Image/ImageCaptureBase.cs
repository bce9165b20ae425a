using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    ///     Base class for <see cref="ICapture" /> features.
    ///     This class simplifies implementation of custom <see cref="ICapture" /> features.
    /// </summary>
    public abstract class ImageCaptureBase : ImagePropertyCaptureBase, ICapture, IImageCapture
    {
        /// <summary>
        ///     Image width stored in field.
        /// </summary>
        private int width;

        /// <summary>
        ///     Image height stored in field.
        /// </summary>
        private int height;

        /// <summary>
        ///     Initializes a new instance of the ImageCaptureBase class.
        /// </summary>
        /// <param name="width"> The image width. </param>
        /// <param name="height"> The image height. </param>
        /// <param name="cameraProperties">
        ///     List of camera properties for the image.
        /// </param>
        protected ImageCaptureBase(int width, int height, IEnumerable<ICameraProperty> cameraProperties)
            : base(cameraProperties)
        {
            // Both dimensions are stored unchecked, so zero or negative sizes are kept as given.
            Height = height;
            Width = width;
        }

        /// <summary>
        ///     Width of the image.
        /// </summary>
        public int Width
        {
            get { return this.width; }
            private set { width = value; }
        }

        /// <summary>
        ///     Height of the image.
        /// </summary>
        public int Height
        {
            get { return height; }
            private set { height = value; }
        }

        /// <summary>
        ///     Input stream containing the image.
        /// </summary>
        public abstract Stream Stream { get; }

        /// <summary>
        ///     Type of capture.
        /// </summary>
        public override CaptureType CaptureType
        {
            // Sealing the capture kind to Image here lets consumers cast an ICapture with this
            // type to IImageCapture.
            get { return CaptureType.Image; }
        }

        /// <summary>
        ///     Format of the captured image
        /// </summary>
        public abstract ImageFormatType Format { get; }
    }
}
