/*
 * Serves as the shared base for camera classes. It stores the camera information passed to the
 * constructor and answers lookups over the properties and features that derived classes supply.
 * Each lookup reads the abstract sequence again on every call. Has methods use Any, so they return
 * false when nothing matches. Get methods use SingleOrDefault, which returns null when nothing
 * matches and throws InvalidOperationException when more than one entry has the same type.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Camera
{
    //==========================================================================
    /// <summary>
    /// Base class implementing communication to camera(s).
    /// </summary>
    public abstract class CameraBase : ICamera
    {
        #region [Constructors/Dispose/Close]

        protected CameraBase(CameraInformation cameraInfo)
        {
            CameraInfo = cameraInfo;
        }

        #endregion

        #region [Properties]

        private CameraInformation _cameraInfo;
        /// <summary>
        /// Holds the camera info of the camera that this class is implemented against
        /// </summary>
        public CameraInformation CameraInfo
        {
            get { return _cameraInfo; }
            // The private setter means the camera information can only be set once, from the
            // constructor.
            private set { _cameraInfo = value; }
        }

        //----------------------------------------------------------------------

        public abstract IEnumerable<ICameraProperty> Properties { get; }

        #endregion

        #region [Public Methods]

        #region Properties
        public bool HasProperty(CameraPropertyType type)
        {
            return Properties.Any(p => p.CameraPropertyType == type);
        }
        public ICameraProperty GetProperty(CameraPropertyType type)
        {
            // Returns null if no property has this type; duplicates of one type make this throw
            // rather than pick one.
            return Properties.SingleOrDefault(p => p.CameraPropertyType == type);
        }
        public TCameraProperty GetProperty<TCameraProperty>(CameraPropertyType<TCameraProperty> type) where TCameraProperty : class, ICameraProperty
        {
            // The as cast also yields null when a matching property exists but is not a
            // TCameraProperty, so null does not prove the type is absent.
            return Properties.SingleOrDefault(p => p.CameraPropertyType == type) as TCameraProperty;
        }
        #endregion

        #region Features
        //----------------------------------------------------------------------
        /// <summary>
        /// Holds all camera features that the camera can support.
        /// Override or add new features to Features in concrete classes to support new features.
        /// </summary>
        protected abstract IEnumerable<ICameraFeature> Features { get; }
        public bool HasFeature(CameraFeatureType type)
        {
            return Features.Any(t => t.FeatureType == type);
        }
        public ICameraFeature GetFeature(CameraFeatureType type)
        {
            // Same rule as GetProperty: null when missing, exception when a derived class lists
            // one feature type twice.
            return Features.SingleOrDefault(t => t.FeatureType == type);
        }
        public TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type) where TCameraFeature : class, ICameraFeature
        {
            // Returns null both when the feature is missing and when the matching feature is not a
            // TCameraFeature.
            return Features.SingleOrDefault(t => t.FeatureType == type) as TCameraFeature;
        }
        #endregion
        #endregion
    }
}
