using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panoramic
{
    /// <summary>
    /// Base class for CameraFeaturePanorama features.
    /// This class simplifies implementation of custom CameraFeaturePanorama features.
    /// </summary>
    public abstract class CameraFeaturePanoramaBase : ICameraFeature, ICameraFeaturePanorama
    {
        /// <summary>
        /// Feature type
        /// </summary>
        public CameraFeatureType FeatureType
        {
            // The value is fixed, so callers can switch on FeatureType to find this feature among
            // a camera's features without any setup in a derived class.
            get { return CameraFeatureType.Panoramic; }
        }

        #region ICameraFeature realization

        /// <summary>
        /// Returns whether supported capture parameter.
        /// </summary>
        /// <param name="captureParameterType"></param>
        /// <returns>True if supported type.</returns>
        public new abstract bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        /// Creates the capture parameter of the specified type.
        /// </summary>
        /// <param name="type">Type of capture parameter to create.</param>
        public new abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        /// <summary>
        /// Lists all supported capture parameter types.
        /// </summary>
        /// <returns>List of supported capture parameter types.</returns>
        public new abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        #endregion

        #region ICameraFeaturePanorama realization

        /// <summary>
        ///     Fired when the panorama state has changed.
        /// </summary>
        public event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;

        /// <summary>
        ///     Fired when a new panoramic image has been stitched together or panorama is complete exceptionally.
        /// </summary>
        /// <remarks>
        ///     This could be at regular intervals in case of display updating, or only after all image have been captured
        ///     for storage.
        ///     Displaying the panoramic images as it is captured is useful for in the field verification.
        /// </remarks>
        public event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;

        /// <summary>
        ///     Fired when a new image is added that progresses the panorama.
        ///     Reports panorama progress and time estimate.
        /// </summary>
        public event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;

        /// <summary>
        ///     Fires the panoramic image update event.
        /// </summary>
        /// <param name="args">Event arguments</param>
        protected void FirePanoramaImageUpdate(PanoramaUpdateEventArgs args)
        {
            // The check and the call read the event field twice, so a handler removed on another
            // thread between them can leave a null delegate to be invoked.
            if (PanoramaImage != null)
            {
                // Handlers run synchronously on the caller's thread, so a slow or throwing handler
                // delays or aborts the code that fired the update.
                PanoramaImage(this, args);
            }
        }

        /// <summary>
        /// Fires the panoramic progress status update event.
        /// </summary>
        /// <param name="args">Event arguments</param>
        protected void FirePanoramaStatusUpdate(PanoramaStatusUpdateEventArgs args)
        {
            // The same two reads of the event field apply here as in FirePanoramaImageUpdate.
            if (PanoramaStatusUpdate != null)
            {
                PanoramaStatusUpdate(this, args);
            }
        }

        /// <summary>
        /// Fires the panoramic complete event.
        /// </summary>
        /// <param name="exception">Panorama thread exception</param>
        protected void FirePanoramaCompleteEvent(BrasatecException exception)
        {
            // The exception is kept in the Exception field, and the state change to NotRunning
            // tells the listeners that the panorama has ended.
            Exception = exception;
            State = PanoramaState.NotRunning;
        }

        /// <summary>
        ///     Field to store panorama state.
        /// </summary>
        private PanoramaState state;

        /// <summary>
        ///     Current panorama state
        /// </summary>
        public PanoramaState State
        {
            // The getter does no locking, so a reader on another thread may see the previous state
            // while a change is in progress.
            get { return state; }
            protected set
            {
                // Repeating the current value is a no-op, so PanoramaStateChanged fires only on a
                // real transition and setting the same state twice raises one event.
                if (state == value)
                {
                    return;
                }
                // The field is assigned before the event fires, so handlers that read State see
                // the new value.
                state = value;
                if (PanoramaStateChanged != null)
                {
                    // The arguments carry the state as it was at assignment, even if a handler
                    // sets State again during the call.
                    PanoramaStateChanged(this, new PanoramaStateChangedEventArgs(state));
                }
            }
        }

        /// <summary>
        ///     PanoramaException if panorama thread calls <c>FirePanoramaCompleteEvent</c> with exception.
        /// </summary>
        protected Exception Exception;

        /// <summary>
        ///     Starts a panoramic image process created by the specified
        ///     <see cref="CaptureParameterPanoramaResolution" />s list.
        /// </summary>
        /// <param name="captureParameters">Resolutions.</param>
        public abstract void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

        /// <summary>
        ///     Stop the panorama operation.
        /// </summary>
        public abstract void StopPanorama();

        /// <summary>
        /// Estimate the nominal time to execute a panorama.
        /// This estimate shall have an expected accuracy of +/- 10%
        /// The estimate does not include any overhead time estimation
        /// </summary>
        /// <param name="captureParameters">Resolutions.</param>
        /// <returns>Panorama time estimate or null if it cannot be estimated.</returns>
        public abstract IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

        #endregion

        #region Async plumming helpers

        /// <summary>
        ///     Begins the start panorama operation.
        /// </summary>
        /// <param name="captureParameters">The capture parameters.</param>
        /// <param name="callback">The callback. (Optional)</param>
        /// <param name="state">The asynchronous state. (Optional)</param>
        /// <returns>Asynchronous result</returns>
        public virtual IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters,
                                                    AsyncCallback callback, Object state)
        {
            // Runs StartPanorama through AsyncHelper with the same parameters; exceptions from
            // StartPanorama are expected to reach the caller at EndStartPanorama.
            return AsyncHelper.BeginMethod<IEnumerable<IPanoramicCaptureParameter>>(
                StartPanorama, captureParameters, callback, state);
        }

        /// <summary>
        ///     Begins the start panorama operation.
        /// </summary>
        /// <param name="captureParameters">The capture parameters.</param>
        /// <param name="callback">The callback.</param>
        /// <returns>Asynchronous result</returns>
        public virtual IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters,
                                                    AsyncCallback callback)
        {
            // Passes null as the asynchronous state, so the IAsyncResult carries no caller state.
            return BeginStartPanorama(captureParameters, callback, null);
        }

        /// <summary>
        ///     Ends the start panorama operation.
        /// </summary>
        /// <param name="asyncResult">The result returned by <see cref="BeginStartPanorama" />.</param>
        public virtual void EndStartPanorama(IAsyncResult asyncResult)
        {
            // Blocks until the started operation finishes and rethrows its failure here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        ///     Begins the stop panorama operation.
        /// </summary>
        /// <param name="callback">The callback. (optional)</param>
        /// <param name="state">The asynchronous state. (optional)</param>
        /// <returns>Asynchronous result</returns>
        public virtual IAsyncResult BeginStopPanorama(AsyncCallback callback, Object state)
        {
            // StopPanorama takes no arguments, so the parameterless AsyncHelper.BeginMethod
            // overload is used.
            return AsyncHelper.BeginMethod(StopPanorama, callback, state);
        }

        /// <summary>
        ///     Begins the stop panorama operation.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>Asynchronous result</returns>
        public virtual IAsyncResult BeginStopPanorama(AsyncCallback callback)
        {
            // Passes null as the asynchronous state.
            return BeginStopPanorama(callback, null);
        }

        /// <summary>
        ///     Ends the stop panorama operation.
        /// </summary>
        /// <param name="asyncResult">The result returned by <see cref="BeginStopPanorama" />.</param>
        public virtual void EndStopPanorama(IAsyncResult asyncResult)
        {
            // Blocks until StopPanorama completes.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion
    }

    /// <summary>
    ///     Utility class that stores panorama estimate.
    /// </summary>
    public class PanoramaEstimate : IPanoramaEstimate
    {
        /// <summary>
        ///     Initializes a new instance of the PanoramaEstimate class.
        /// </summary>
        /// <param name="completed">
        ///     Images completed.
        /// </param>
        /// <param name="total">
        ///     Total images.
        /// </param>
        /// <param name="timeEstimate">
        ///     The time estimate.
        /// </param>
        public PanoramaEstimate(int completed, int total, ITimeEstimate timeEstimate)
        {
            // Values are stored as given; completed is not checked against total and negatives are
            // not rejected.
            ImagesCompleted = completed;
            ImagesTotal = total;
            TimeEstimate = timeEstimate;
        }

        /// <summary>
        ///     The images completed.
        /// </summary>
        private int imagesCompleted;

        /// <summary>
        ///     Total images.
        /// </summary>
        private int imagesTotal;

        /// <summary>
        ///     The time estimate.
        /// </summary>
        private ITimeEstimate timeEstimate;

        /// <summary>
        ///     Images count that have been captured so far.
        /// </summary>
        public int ImagesCompleted
        {
            get { return imagesCompleted; }
            private set { imagesCompleted = value; }
        }

        /// <summary>
        ///     Images count that will be captured in total.
        /// </summary>
        public int ImagesTotal
        {
            get { return imagesTotal; }
            private set { imagesTotal = value; }
        }

        /// <summary>
        ///     Time estimate to finish panorama.
        /// </summary>
        public ITimeEstimate TimeEstimate
        {
            get { return timeEstimate; }
            private set { timeEstimate = value; }
        }

        /// <summary>
        ///     Total progress percent in panorama.
        /// </summary>
        public int Progress
        {
            get
            {
                // An empty panorama reports 0 percent instead of dividing by zero.
                if (ImagesTotal == 0)
                {
                    return 0;
                }
                else
                {
                    // Integer arithmetic truncates, so 1 of 3 images gives 33 and 2 of 3 gives 66.
                    // Multiplying first keeps precision but can overflow for counts above about 21
                    // million.
                    return 100*ImagesCompleted/ImagesTotal;
                }
            }
        }
    }
}
