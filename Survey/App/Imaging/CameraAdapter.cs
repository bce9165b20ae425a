using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using static Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.BrasatecVision;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper.Capture;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace App.Imaging
{
    /// <summary>
    /// Represents a proxy object for ICamera.
    /// </summary>
    internal partial class CameraAdapter : IProxyObjectHolder<ICameraProxy>, ICamera
    {
        #region Static methods

        /// <summary>
        /// Creates a native <see cref="ICaptureParameterVector"/> from the parameters.
        /// </summary>
        /// <param name="captureParameters">List of capture parameters.</param>
        /// <returns>Native <see cref="ICaptureParameterVector"/> object.</returns>
        public static ICaptureParameterVector ToCaptureParameterVector(
            IEnumerable<ICaptureParameter> captureParameters)
        {
            // Each managed parameter is converted one by one in enumeration order, so the native
            // vector keeps the caller's ordering; an empty sequence yields an empty vector.
            var newCppCaptureParameters = new ICaptureParameterVector();
            foreach (var parameter in captureParameters)
            {
                // Conversion happens per element, so a parameter the native side cannot represent
                // fails here, part way through, leaving the partly filled vector unreturned.
                newCppCaptureParameters.Add(ToNativeCaptureParameter(parameter));
            }

            return newCppCaptureParameters;
        }

        private static ICaptureParameterProxy ToNativeCaptureParameter(ICaptureParameter captureParameter)
        {
            var proxyObjectHolder = captureParameter as IProxyObjectHolder<ICaptureParameterProxy>;
            if (proxyObjectHolder == null)
            {
                throw new BrasatecException(NameConstants.Sensor_Exception_InvalidCaptureParameterType, -1);
            }
            return proxyObjectHolder.ProxyObject;
        }

        #endregion Static methods

        private readonly ProxySensor proxySensor;

        /// <summary>
        /// List of active camera features perceived by the user.
        /// </summary>
        /// <remarks>
        /// when <see cref="GetFeature(CameraFeatureType)"/> is called, it is checked to see if the feature is already in this
        /// dictionary.
        /// </remarks>
        private readonly Dictionary<CameraFeatureType, ICameraFeature> activeCameraFeatureDictionary =
            new Dictionary<CameraFeatureType, ICameraFeature>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CameraAdapter"/> class.
        /// </summary>
        /// <param name="proxySensor">The proxy object for IBrasatecVision.</param>
        /// <param name="cameraProxy">Handle to instance of a camera object.</param>
        public CameraAdapter(ProxySensor proxySensor, ICameraProxy cameraProxy)
        {
            this.proxySensor = proxySensor;
            ProxyObject = cameraProxy;
        }

        #region ICamera members

        /// <summary>
        /// Gets the camera information of the camera.
        /// </summary>
        public CameraInformation CameraInfo
        {
            get
            {
                return MappingTable<CameraInformationMap, CameraInformation, CameraInformationProxy>.Map
                    .MapValueToKey(ProxyObject.getCameraInfo());
            }
        }

        /// <summary>
        /// Checks if the property of the type is present.
        /// </summary>
        /// <param name="type">Identifies the property in question.</param>
        /// <returns>True if the property is present, otherwise false.</returns>
        public bool HasProperty(CameraPropertyType type)
        {
            return false;
        }

        /// <summary>
        /// Checks if the property of the type is present.
        /// </summary>
        /// <typeparam name="T">Indicates the property type.</typeparam>
        /// <param name="type">Identifies the property instance in question.</param>
        /// <returns>True if the property is present, otherwise false.</returns>
        public bool HasTypedProperty<T>(
            CameraPropertyType<T> type) where T : class, ICameraProperty
        {
            return false;
        }

        /// <summary>
        /// Gets the property of the specified type.
        /// </summary>
        /// <param name="type">Identifies the property in question.</param>
        /// <returns>The property or null if not found.</returns>
        public ICameraProperty GetProperty(CameraPropertyType type)
        {
            return null;
        }

        /// <summary>
        /// Gets the property of the specified type.
        /// </summary>
        /// <typeparam name="TCameraProperty">Indicates the property type.</typeparam>
        /// <param name="type">Identifier for the property being requested.</param>
        /// <returns>Reference to the property if found otherwise null.</returns>
        public TCameraProperty GetProperty<TCameraProperty>(CameraPropertyType<TCameraProperty> type)
            where TCameraProperty : class, ICameraProperty
        {
            return null;
        }

        /// <summary>
        /// Checks if the feature of the type is present.
        /// </summary>
        /// <param name="type">Identifies the feature in question.</param>
        /// <returns>True if the feature is present, otherwise false.</returns>
        public bool HasFeature(CameraFeatureType type)
        {
            return ProxyObject.hasFeature(MappingTable<CameraFeatureTypeMap, CameraFeatureType, CameraFeatureTypeProxy>
                                              .Map.MapKeyToValue(type));
        }

        /// <summary>
        /// Checks if the feature of the type is present.
        /// </summary>
        /// <typeparam name="T">Indicates the feature type.</typeparam>
        /// <param name="type">Identifier for the feature to check for presence.</param>
        /// <returns>True if the feature is present, otherwise false.</returns>
        public bool HasTypedFeature<T>(
            CameraFeatureType<T> type) where T : class, ICameraFeature
        {
            return HasFeature(type);
        }

        /// <summary>
        /// Gets the feature of the specified type.
        /// </summary>
        /// <param name="type">Identifies the feature in question.</param>
        /// <returns>The feature or null if not found.</returns>
        public ICameraFeature GetFeature(CameraFeatureType type)
        {
            // A cached feature is returned without asking the native camera again, so the same
            // managed wrapper instance is handed out for every later request of that type.
            if (activeCameraFeatureDictionary.ContainsKey(type))
            {
                return activeCameraFeatureDictionary[type];
            }

            // The managed feature type is translated through the feature map; Panoramic, Video and
            // Image are the only entries, so other types have no native counterpart to ask for.
            var cameraFeatureProxy = 
                ProxyObject.getFeature(MappingTable<CameraFeatureTypeMap, CameraFeatureType, CameraFeatureTypeProxy>
                                           .Map.MapKeyToValue(type));

            ICameraFeature cameraFeature = null;

            // A null native feature means the camera lacks it; null is returned and nothing is
            // cached, so a later call asks the native camera again.
            if (cameraFeatureProxy == null)
            {
                return null;
            }
            else
            {
                // Only Video and Image get managed wrappers; a Panoramic feature that the native
                // camera does provide still ends up as null here.
                if (type == CameraFeatureType.Video)
                {
                    // The video wrapper gets the sensor as well as the cast native feature, while
                    // the image wrapper below needs only the native feature.
                    cameraFeature = new CameraFeatureVideo(
                        proxySensor,
                        ICameraFeatureProxy.GetCameraFeatureVideo(cameraFeatureProxy));
                }
                else if (type == CameraFeatureType.Image)
                {
                    cameraFeature = new ImageFeatureAdapter(
                        ICameraFeatureProxy.GetCameraFeatureImage(cameraFeatureProxy));
                }
            }

            // Only wrapped features are cached, so a type that could not be wrapped is never
            // stored and keeps being looked up natively.
            if (cameraFeature != null)
            {
                activeCameraFeatureDictionary[type] = cameraFeature;
            }

            return cameraFeature;
        }

        /// <summary>
        /// Gets the feature of the specified type.
        /// </summary>
        /// <typeparam name="TCameraFeature">Type of the feature being asked for.</typeparam>
        /// <param name="type">Identifier for the feature to check for presence.</param>
        /// <returns>The feature or null if not found.</returns>
        public TCameraFeature GetFeature<TCameraFeature>(
            CameraFeatureType<TCameraFeature> type)
            where TCameraFeature : class, ICameraFeature
        {
            // The typed overload casts the untyped result; a null result passes through the cast
            // unchanged.
            return (TCameraFeature)GetFeature((CameraFeatureType)type);
        }

        #endregion ICamera members

        #region Static Methods

        /// <summary>
        /// Convert a native <see cref="ICaptureParameterProxy"/> to an <see cref="ICaptureParameter"/>.
        /// </summary>
        /// <param name="captureParameter">The native <see cref="ICaptureParameterProxy"/> to convert.</param>
        /// <exception cref="BrasatecException">Thrown if the native capture parameter type is unrecognized.</exception>
        /// <returns>An instance of an <see cref="ICaptureParameter"/>.</returns>
        internal static ICaptureParameter CreateCaptureParameter(
            ICaptureParameterProxy captureParameter)
        {
            // Only the three native parameter kinds below are recognised; each is downcast to its
            // concrete native type before being wrapped.
            switch (captureParameter.getType())
            {
                case CaptureParameterTypeProxy.FrameRateMaximum:
                    return new FrameRateMaximumParameter(
                        ICaptureParameterProxy.GetCaptureParameterFrameRateMaximum(captureParameter));

                case CaptureParameterTypeProxy.OpticalZoom:
                    return new OpticalZoomParameter(
                        ICaptureParameterProxy.GetCaptureParameterOpticalZoom(captureParameter));

                case CaptureParameterTypeProxy.VideoDigitalZoom:
                    return new DigitalZoomParameter(
                        ICaptureParameterProxy.GetCaptureParameterVideoDigitalZoom(captureParameter));

                // An unrecognised native parameter kind throws rather than returning null, so
                // callers never receive a null parameter from this method.
                default:
                    throw new BrasatecException(
                        NameConstants.Sensor_Exception_InvalidCaptureParameterType, -1);
            }
        }

        #endregion Static methods

        #region IProxyObjectHolder<ICameraProxy> members

        /// <summary>
        /// Gets the underlying interop object for this proxy object.
        /// </summary>
        public ICameraProxy ProxyObject { get; private set; }

        /// <summary>
        /// Updates and required local state values from the internal object.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Intentionally left empty
        }

        #endregion IProxyObjectHolder<ICameraProxy> members

        #region Internal class CaptureParameterTypeMap

        /// <summary>
        /// Encapsulates the mapping between native and C# CaptureParameterType enumerations.
        /// </summary>
        internal class CaptureParameterTypeMap :
            MappingTable<CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>
        {
            /// <summary>
            /// Fill the table.
            /// </summary>
            protected override void Fill()
            {
                // This table is shared with the image feature to translate parameter types in both
                // directions; a type missing here is treated as unsupported there.
                Add(CaptureParameterType.FrameRateMaximum, CaptureParameterTypeProxy.FrameRateMaximum);
                Add(CaptureParameterType.OpticalZoom, CaptureParameterTypeProxy.OpticalZoom);
                Add(CaptureParameterType.VideoDigitalZoom, CaptureParameterTypeProxy.VideoDigitalZoom);
            }
        }

        #endregion Internal class CaptureParameterTypeMap

        #region Private class CameraFeatureTypeMap

        /// <summary>
        /// Defines the CameraFeatureType mapping between Native and .NET API values.
        /// </summary>
        private class CameraFeatureTypeMap : MappingTable<CameraFeatureTypeMap, CameraFeatureType, CameraFeatureTypeProxy>
        {
            /// <summary>
            /// Fill the list of values.
            /// </summary>
            protected override void Fill()
            {
                // Feature lookups in both directions go through this table, so adding a feature
                // type also needs an entry here before HasFeature or GetFeature can reach it.
                Add(CameraFeatureType.Panoramic, CameraFeatureTypeProxy.Panoramic);
                Add(CameraFeatureType.Video, CameraFeatureTypeProxy.Video);
                Add(CameraFeatureType.Image, CameraFeatureTypeProxy.Image);
            }
        }

        #endregion Private class CameraFeatureTypeMap
    }
}
