using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// Image update event arguments
    /// </summary>
    public class ImageUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="image">Received image</param>
        public ImageUpdateEventArgs(IImageCapture image)
        {
            // The image is stored as given, with no null check, and cannot be replaced after
            // construction.
            this.Image = image;
        }

        /// <summary>
        /// Received image
        /// </summary>
        public IImageCapture Image { get; private set; }
    }
}
