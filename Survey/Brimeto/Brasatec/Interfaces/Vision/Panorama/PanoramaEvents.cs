using System;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// Panorama state change event arguments
    /// </summary>
    public class PanoramaStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">New state of the panorama</param>
        public PanoramaStateChangedEventArgs(PanoramaState state)
        {
            // The state is fixed at construction, so each change needs a new instance.
            State = state;
        }

        /// <summary>
        /// New state of the panorama
        /// </summary>
        public PanoramaState State { get; private set; }
    }

    /// <summary>
    /// Panorama status update event arguments
    /// </summary>
    public class PanoramaStatusUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="estimate">Current estimate</param>
        public PanoramaStatusUpdateEventArgs(IPanoramaEstimate estimate)
        {
            // The estimate is held by reference, so a handler sees whatever the estimate object
            // holds when it reads it.
            Estimate = estimate;
        }

        /// <summary>
        /// Current estimate
        /// </summary>
        public IPanoramaEstimate Estimate { get; private set; }
    }

    /// <summary>
    /// Panorama update event arguments
    /// </summary>
    public class PanoramaUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="capture">Panorama image</param>
        /// <param name="index">Index of the received image</param>
        public PanoramaUpdateEventArgs(ICapture capture, int index)
        {
            // The index is not range-checked here, so a negative or out-of-order value reaches
            // handlers as given.
            ImageIndex = index;
            // The capture is stored without a null check, so handlers should not assume one is
            // present.
            Capture = capture;
        }

        /// <summary>
        /// Index of the received image
        /// </summary>
        public int ImageIndex { get; private set; }

        /// <summary>
        /// Panorama image
        /// </summary>
        public ICapture Capture { get; private set; }
    }
}
