using System;
using System.Collections.Generic;
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using static Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.BrasatecVision;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper.Capture;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace App.Imaging
{
    /// <summary>
    /// Represents a proxy object for ICameraFeatureImage.
    /// </summary>
    internal class ImageFeatureAdapter : IProxyObjectHolder<ICameraFeatureImageProxy>, ICameraFeature, ICameraFeatureImage
    {
        #region ICameraFeatureImageProxy members

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageFeatureAdapter"/> class.
        /// </summary>
        /// <param name="cameraFeatureImageProxy">Handle to instance of a camera object.</param>
        public ImageFeatureAdapter(ICameraFeatureImageProxy cameraFeatureImageProxy)
        {
            ProxyObject = cameraFeatureImageProxy;
        }

        #endregion ICameraFeatureImageProxy members

        #region ICameraFeature members

        /// <summary>
        /// Gets the CameraFeature.
        /// </summary>
        public CameraFeatureType FeatureType
        {
            get { return CameraFeatureType.Image; }
        }

        #endregion ICameraFeature members

        #region ICameraFeatureImage members

        /// <summary>
        /// Identifies whether the capture parameter type is supported or not on the current feature.
        /// </summary>
        /// <param name="captureParameterType">Capture parameter type.</param>
        /// <returns>True if this capture parameter type is supported, otherwise false.</returns>
        public bool IsSupported(CaptureParameterType captureParameterType)
        {
            // Checking the map first means a managed type with no native counterpart is reported
            // unsupported instead of reaching the mapping call.
            if (CameraAdapter.CaptureParameterTypeMap.Map.HasValueForKey(captureParameterType))
            {
                return ProxyObject.isSupported(
                     CameraAdapter.CaptureParameterTypeMap.Map.MapKeyToValue(captureParameterType));
            }

            return false;
        }

        /// <summary>
        /// Create a <see cref="ICaptureParameter"/>.
        /// </summary>
        /// <param name="type">The capture parameter type.</param>
        /// <returns>An instance of a <see cref="ICaptureParameter"/>.</returns>
        public ICaptureParameter CreateCaptureParameter(
            CaptureParameterType type)
        {
            // Unlike IsSupported, this maps without checking first, so a type absent from the
            // parameter map is passed straight to the mapping call.
            var captureParameterProxy =
                ProxyObject.getCaptureParameter(CameraAdapter.CaptureParameterTypeMap.Map.MapKeyToValue(type));

            // The native parameter is wrapped by its reported type; an unrecognised kind throws
            // from the shared converter.
            return CameraAdapter.CreateCaptureParameter(captureParameterProxy);
        }

        /// <summary>
        /// Returns a list of supported capture parameters for the current feature.
        /// </summary>
        /// <returns>List of supported capture parameter types for this camera feature.</returns>
        public IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            // Native types with no managed counterpart are skipped silently, so the returned list
            // can be shorter than the native one; the sequence is produced lazily and queries the
            // native side each time it is enumerated.
            foreach (var val in ProxyObject.listSupportedCaptureParameterTypes())
            {
                if (!CameraAdapter.CaptureParameterTypeMap.Map.HasKeyForValue(val))
                {
                    continue;
                }

                yield return CameraAdapter.CaptureParameterTypeMap.Map.MapValueToKey(val);
            }
        }

        /// <summary>
        /// Starts an image capture.
        /// </summary>
        /// <returns>Reference to the completed image capture object.</returns>
        public ICapture CaptureImage()
        {
            var nativeCapture = ProxyObject.captureImage();
            return CreateSafeCaptureObject(nativeCapture);
        }

        /// <summary>
        /// Starts an image capture.
        /// </summary>
        /// <param name="captureParameters">List of capture parameters to use for image capture.</param>
        /// <returns>Reference to the completed image capture object.</returns>
        public ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters)
        {
            // The parameters are converted before the capture starts, so a conversion failure
            // stops the capture from being attempted at all.
            var nativeCaptureParameters = CameraAdapter.ToCaptureParameterVector(captureParameters);

            var nativeCapture = ProxyObject.captureImage(nativeCaptureParameters);
            return CreateSafeCaptureObject(nativeCapture);
        }

        /// <summary>
        /// Creates a capture object of the correct concrete type.
        /// </summary>
        /// <param name="captureObject">The native capture object.</param>
        /// <returns>The C# object wrapping the native capture object.</returns>
        private static ICapture CreateSafeCaptureObject(ICaptureProxy captureObject)
        {
            // Only captures reporting the Image type are wrapped; any other capture type yields
            // null rather than an exception.
            return captureObject.getCaptureType() == CaptureTypeProxy.CaptureTypeProxyImageOperator ? new ImageCapture(captureObject) : null;
        }

        /// <summary>
        /// Starts an image capture and calls back when the capture has finished.
        /// </summary>
        /// <param name="callback">Called once the capture is done.</param>
        /// <param name="state">Used to identify the call back.</param>
        /// <returns>Interface used to identify the capture when it is done.</returns>
        public IAsyncResult BeginCaptureImage(AsyncCallback callback, object state)
        {
            // The lambda runs the synchronous capture, so an asynchronous capture behaves the same
            // as a direct one and returns the same kind of result.
            return AsyncHelper.BeginMethod<ICapture>(() => CaptureImage(), callback, state);
        }

        /// <summary>
        /// Starts an image capture and calls back when the capture has finished.
        /// </summary>
        /// <param name="captureParameters">List of capture parameters to use for image capture.</param>
        /// <param name="callback">Called once the capture is done.</param>
        /// <param name="state">Used to identify the call back.</param>
        /// <returns>Interface used to identify the capture when it is done.</returns>
        public IAsyncResult BeginCaptureImage(
            IEnumerable<IImageCaptureParameter> captureParameters,
            AsyncCallback callback,
            object state)
        {
            // The parameter sequence is captured by the lambda and only enumerated when the
            // capture runs, so changes made to it before then are seen.
            return AsyncHelper.BeginMethod<ICapture>(() => CaptureImage(captureParameters), callback, state);
        }

        /// <summary>
        /// Complete an asynchronous image capture optionally blocking if is was not completed yet.
        /// </summary>
        /// <param name="asyncResult">Object used to identify the image capture.</param>
        /// <returns>Reference to the completed image capture object.</returns>
        public ICapture EndCaptureImage(
            IAsyncResult asyncResult)
        {
            // The result, null for a non-image capture included, is whatever the capture call
            // started by the matching Begin call returned.
            return AsyncHelper.EndMethod<ICapture>(asyncResult);
        }

        #endregion ICameraFeatureImage members

        #region IProxyObjectHolder<ICameraFeatureImageProxy> members

        /// <summary>
        /// Gets the underlying proxy object.
        /// </summary>
        public ICameraFeatureImageProxy ProxyObject { get; private set; }

        /// <summary>
        /// Updates Updated the local image data from the instance image data.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Intentionally left empty.
        }

        #endregion IProxyObjectHolder<ICameraFeatureImageProxy> members
    }
}
