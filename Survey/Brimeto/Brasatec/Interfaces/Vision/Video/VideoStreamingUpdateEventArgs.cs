using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Video
{
    /// <summary>
    /// Arguments for <see cref="IVideoStreamerProgressCapture.VideoStreamingUpdate"/> event
    /// </summary>
    public class VideoStreamingUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="imageCapture">Captured imaged</param>
        public VideoStreamingUpdateEventArgs(Image.IImagePropertyCapture imageCapture)
        {
            // The reference is stored as given, with no null check, so a null capture passes
            // through and handlers must allow for it.
            Image = imageCapture;
        }

        /// <summary>
        /// Captured imaged
        /// </summary>
        public Image.IImagePropertyCapture Image { get; private set; }
    }
}
