using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    ///     Base class for CameraFeatureImage features.
    ///     This class simplifies implementation of custom CameraFeatureImage features.
    /// </summary>
    public abstract class CameraFeatureImageBase : ICameraFeature, ICameraFeatureImage
    {
        /// <summary>
        ///     Feature type
        /// </summary>
        public CameraFeatureType FeatureType
        {
            // The value is fixed, so this feature always reports itself as the Image type.
            get { return CameraFeatureType.Image; }
        }

        #region ICameraFeature realization

        /// <summary>
        ///     Returns whether supported capture parameter.
        /// </summary>
        /// <param name="captureParameterType"></param>
        /// <returns>True if supported type.</returns>
        public new abstract bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        ///     Creates the capture parameter of the specified type.
        /// </summary>
        /// <param name="type">Type of capture parameter to create.</param>
        public new abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        /// <summary>
        ///     Lists all supported capture parameter types.
        /// </summary>
        /// <returns>List of supported capture parameter types.</returns>
        public new abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        #endregion

        #region ICameraFeatureImage realization

        /// <summary>
        ///     Indicated whether the camera is busy calculating a capture.
        /// </summary>
        private bool isBusy;

        /// <summary>
        ///     Capture an image with default parameters.
        /// </summary>
        /// <returns>
        ///     <see cref="ICapture" /> containing the captured image.
        /// </returns>
        /// <exception cref="SensorBusyException">The camera is already busy capturing (IsBusy = true).</exception>
        public ICapture CaptureImage()
        {
            // An empty sequence, not null, means default parameters, so CaptureImageInternal never
            // receives null from this overload.
            return CaptureImage(Enumerable.Empty<IImageCaptureParameter>());
        }

        /// <summary>
        ///     Capture an image with the specified parameters.
        /// </summary>
        /// <returns>
        ///     <see cref="ICapture" /> containing the captured image.
        /// </returns>
        /// <exception cref="SensorBusyException">The camera is already busy capturing (IsBusy = true).</exception>
        /// <exception cref="BrasatecException">Failed capture.</exception>
        public ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters)
        {
            // The check and the set below are separate steps without a lock, so two threads can
            // both pass the guard. The guard only stops overlapping calls that are seen in order,
            // such as a handler calling back into capture.
            if (isBusy)
            {
                // The throw is outside the try, so a rejected call leaves isBusy true for the
                // capture that is still running.
                throw new SensorBusyException();
            }
            try
            {
                // isBusy is set inside the try so that the finally block always clears it, even
                // when CaptureImageInternal throws, and a failed capture does not lock the camera.
                isBusy = true;
                return CaptureImageInternal(captureParameters);
            }
            finally
            {
                // This runs after CaptureImageInternal returns or throws, so isBusy is false again
                // by the time the caller gets the result or the exception.
                isBusy = false;
            }
        }

        /// <summary>
        ///     Internal capture image implementation.
        /// </summary>
        /// <param name="captureParameters">Capture parameters</param>
        /// <returns>Image capture</returns>
        protected abstract ICapture CaptureImageInternal(IEnumerable<IImageCaptureParameter> captureParameters);

        /// <summary>
        ///     Begins the capture of an image with default capture parameters.
        /// </summary>
        /// <param name="callback">The callback. (Optional)</param>
        /// <param name="state">The asynchronous state. (Optional)</param>
        /// <returns>Asynchronous result.</returns>
        public virtual IAsyncResult BeginCaptureImage(AsyncCallback callback, Object state)
        {
            // Runs the parameterless CaptureImage, so the busy guard also applies to asynchronous
            // captures and a SensorBusyException surfaces at EndCaptureImage.
            return AsyncHelper.BeginMethod<ICapture>(CaptureImage, callback, state);
        }

        /// <summary>
        ///     Begins the capture of an image.
        /// </summary>
        /// <param name="captureParameters">The capture parameters.</param>
        /// <param name="callback">The callback. (Optional)</param>
        /// <param name="state">The asynchronous state. (Optional)</param>
        /// <returns>Asynchronous result.</returns>
        public virtual IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters,
                                                    AsyncCallback callback, Object state)
        {
            // Both explicit type arguments are needed to select the overload that takes one
            // argument and returns a value.
            return AsyncHelper.BeginMethod<IEnumerable<IImageCaptureParameter>, ICapture>(CaptureImage, captureParameters, callback, state);
        }

        /// <summary>
        ///     Ends the capture image.
        /// </summary>
        /// <param name="asyncResult">The result returned by <see cref="BeginCaptureImage(AsyncCallback,Object)" />.</param>
        /// <returns>The captured image.</returns>
        public virtual ICapture EndCaptureImage(IAsyncResult asyncResult)
        {
            // Blocks until the capture finishes and rethrows any capture failure, including
            // SensorBusyException.
            return AsyncHelper.EndMethod<ICapture>(asyncResult);
        }

        #endregion
    }
}
