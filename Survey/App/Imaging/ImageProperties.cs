using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Contracts.SpatialImaging;
using LensType = Brimeto.Vce.Geometry.OpticLens.LensType;

/// <summary>
/// This file is used to add additional interface information to the
/// aicdl generated classes
/// </summary>

namespace App.Imaging
{
    class ExtrinsicCameraProperty : ImagePropertyBase, IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        private Brimeto.ContractsProxy.Bridge.ExtrinsicCameraRelativeToTelescopeProperty extrinsicProperty;
        public ExtrinsicCameraProperty(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy proxyProperty)
            : base(proxyProperty)
        {
            // The bridge object is built once from the proxy's contract property and is used for
            // every read. This class has no UpdateFromProxy override, so the values are only
            // refreshed if the base class or the bridge does so itself.
            extrinsicProperty = new Brimeto.ContractsProxy.Bridge.ExtrinsicCameraRelativeToTelescopeProperty(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy.getContractProperty(proxyProperty));
        }

        public CameraPropertyType CameraPropertyType
        {
            // This is a fixed tag so that consumers can tell which kind of camera property they
            // were given without a type check.
            get { return CameraPropertyType.RelativeToTelescope; }
        }

        /// <summary>
        /// Camera position in meter
        /// Position of camera's optical center relative to the telescope rotation center
        /// </summary>
        public double CameraPositionX
        {
            get { return extrinsicProperty.CameraPositionX; }
        }
        public double CameraPositionY
        {
            get { return extrinsicProperty.CameraPositionY; }
        }
        public double CameraPositionZ
        {
            get { return extrinsicProperty.CameraPositionZ; }
        }
        /// <summary>
        /// Camera rotation in radian
        /// Rotation of camera coordinate system relative to telescope coordinate system
        /// </summary>
        public double CameraRotationX
        {
            get { return extrinsicProperty.CameraRotationX; }
        }
        public double CameraRotationY
        {
            get { return extrinsicProperty.CameraRotationY; }
        }
        public double CameraRotationZ
        {
            get { return extrinsicProperty.CameraRotationZ; }
        }
    }
    class ExtrinsicTelescopeProperty : ImagePropertyBase, IImagePropertyExtrinsicTelescopeRelativeToInstrument
    {
        private Brimeto.ContractsProxy.Bridge.ExtrinsicTelescopeRelativeToInstrumentProperty extrinsicProperty;
        public ExtrinsicTelescopeProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy proxyProperty)
            : base(proxyProperty)
        {
            // As with the camera property, there is no UpdateFromProxy override here, so the
            // telescope pose is only refreshed if the base class or the bridge does so itself.
            extrinsicProperty = new Brimeto.ContractsProxy.Bridge.ExtrinsicTelescopeRelativeToInstrumentProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy.getContractProperty(proxyProperty));
        }

        /// <summary>
        /// Telescope position in meter
        /// Position of telescope rotation center relative to instrument rotation center
        /// </summary>
        public double PositionX
        {
            get { return extrinsicProperty.PositionX; }
        }
        public double PositionY
        {
            get { return extrinsicProperty.PositionY; }
        }
        public double PositionZ
        {
            get { return extrinsicProperty.PositionZ; }
        }
        /// <summary>
        /// Telescope rotation in radian
        /// Rotation of telescope coordinate system relative to instrument coordinate system
        /// </summary>
        public double RotationX
        {
            get { return extrinsicProperty.RotationX; }
        }
        public double RotationY
        {
            get { return extrinsicProperty.RotationY; }
        }
        public double RotationZ
        {
            get { return extrinsicProperty.RotationZ; }
        }
    }

    class IntrinsicCameraProperty : ImagePropertyBase, IImagePropertyIntrinsic
    {
        readonly private Brimeto.ContractsProxy.Bridge.IntrinsicProperty intrinsicProperty;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxyProperty">current proxy object to hold</param>
        public IntrinsicCameraProperty(IImagePropertyIntrinsicProxy proxyProperty)
            : base(proxyProperty)
        {
            intrinsicProperty = new Brimeto.ContractsProxy.Bridge.IntrinsicProperty(IImagePropertyIntrinsicProxy.getContractProperty(proxyProperty));
        }

        public CameraPropertyType CameraPropertyType
        {
            // This is a fixed tag that identifies this object as the intrinsic calibration.
            get { return CameraPropertyType.Intrinsic; }
        }

        /// <summary>
        /// Sensor width in Pixels,(Width of the image )
        /// </summary>
        public int WidthInPixel
        {
            get { return intrinsicProperty.WidthInPixel; }
        }

        /// <summary>
        /// Sensor height in Pixels, (Height of the image)
        /// </summary>
        public int HeightInPixel
        {
            get { return intrinsicProperty.HeightInPixel; }
        }

        /// <summary>
        /// Principle distance in Pixels
        /// Distance between pinhole and sensor plane
        /// </summary>
        public double PrincipalDistanceInPixel
        {
            get { return intrinsicProperty.PrincipalDistanceInPixel; }
        }

        /// <summary>
        /// Principle point in the column direction in Pixels  in pixel 
        /// Target location of homogeneous object illuminating the sensor plane
        /// </summary>
        public double PrincipalPointColumnInPixel
        {
            get { return intrinsicProperty.PrincipalPointColumnInPixel; }
        }

        /// <summary>
        /// Principle point in the row direction in Pixels. 
        /// Target location of homogeneous object illuminating the sensor plane
        /// </summary>
        public double PrincipalPointRowInPixel
        {
            get { return intrinsicProperty.PrincipalPointRowInPixel; }
        }

        /// <summary>
        /// Refreshes the base state first and then the cached bridge copy. Without the second call,
        /// the getters below would keep returning the calibration values from construction time.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            intrinsicProperty.UpdateFromProxy();
        }
    }

    class IntrinsicDistortionProperty : ImagePropertyBase, IImagePropertyIntrinsicDistortion
    {

        readonly private Brimeto.ContractsProxy.Bridge.IntrinsicDistortionProperty intrinsicProperty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxyProperty">Current proxy object to hold</param>
        public IntrinsicDistortionProperty(IImagePropertyIntrinsicDistortionProxy proxyProperty)
            : base(proxyProperty)
        {
            intrinsicProperty = new Brimeto.ContractsProxy.Bridge.IntrinsicDistortionProperty(IImagePropertyIntrinsicDistortionProxy.getContractProperty(proxyProperty));
        }

        public CameraPropertyType CameraPropertyType
        {
            // This is a fixed tag that identifies this object as the distortion calibration.
            get { return CameraPropertyType.Distortion; }
        }

        /// <summary>
        /// Lens type can be rectilinear, angular proportional...
        /// </summary>
        public LensType Lens
        {
            get { return intrinsicProperty.Lens; }
        }

        /// <summary>
        /// "Angular magnification in fa*, f-number to distort the angle in rad
        /// </summary>
        public double AngularMagnification
        {
            get { return intrinsicProperty.AngularMagnification; }
        }

        /// <summary>
        /// 2nd symmetric degree distortion
        /// </summary>
        public double Symmetric2
        {
            get { return intrinsicProperty.Symmetric2; }
        }

        /// <summary>
        /// 4th symmetric degree distortion in 1/m
        /// </summary>
        public double Symmetric4
        {
            get { return intrinsicProperty.Symmetric4; }
        }

        /// <summary>
        /// 6th symmetric degree distortion in 1/m
        /// </summary>
        public double Symmetric6
        {
            get { return intrinsicProperty.Symmetric6; }
        }

        /// <summary>
        /// 8th symmetric degree distortion in 1/m
        /// </summary>
        public double Symmetric8
        {
            get { return intrinsicProperty.Symmetric8; }
        }

        /// <summary>
        /// 2nd asymmetric distortion in the row direction
        /// </summary>
        public double AsymmetricRow
        {
            get { return intrinsicProperty.AsymmetricRow; }
        }

        /// <summary>
        /// 2nd asymmetric distortion in the column direction
        /// </summary>
        public double AsymmetricCol
        {
            get { return intrinsicProperty.AsymmetricCol; }
        }

        /// <summary>
        /// Both calls are needed. The base call alone leaves the distortion coefficients in the
        /// bridge object as they were.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            intrinsicProperty.UpdateFromProxy();
        }
    }

    class ImageSizeProperty : ImagePropertyBase, IImagePropertyIntrinsicImage
    {
        readonly private Brimeto.ContractsProxy.Bridge.ImageProperty intrinsicProperty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxyProperty">current proxy object to hold</param>
        public ImageSizeProperty(IImagePropertyIntrinsicImageProxy proxyProperty)
            : base(proxyProperty)
        {
            // The Source* values give the pixel window of the source image that this output image
            // was taken from, while ImageWidth and ImageHeight give the output size, which may be
            // smaller.
            intrinsicProperty = new Brimeto.ContractsProxy.Bridge.ImageProperty(IImagePropertyIntrinsicImageProxy.getContractProperty(proxyProperty));
        }

        /// <summary>
        /// Image width in pixel, (may be downsized)
        /// </summary>
        public int ImageWidth
        {
            get { return intrinsicProperty.ImageWidth; }
        }

        /// <summary>
        /// Image height in pixel
        /// </summary>
        public int ImageHeight
        {
            get { return intrinsicProperty.ImageHeight; }
        }

        /// <summary>
        /// Start column index of output image in pixel.
        /// </summary>
        public int SourceColumnInPixel
        {
            get { return intrinsicProperty.SourceColumnInPixel; }
        }

        /// <summary>
        /// Start row index of output image in pixel.
        /// </summary>
        public int SourceRowInPixel
        {
            get { return intrinsicProperty.SourceRowInPixel; }
        }

        /// <summary>
        /// Source image width in pixel, original image or cropped image.
        /// </summary>
        public int SourceWidthInPixel
        {
            get { return intrinsicProperty.SourceWidthInPixel; }
        }

        /// <summary>
        /// Source image height in pixel, original image or cropped image.
        /// </summary>
        public int SourceHeightInPixel
        {
            get { return intrinsicProperty.SourceHeightInPixel; }
        }

        /// <summary>
        /// Both calls are needed. Without the bridge refresh, the image size and source window
        /// values would not follow a change of resolution or crop on the driver side.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            intrinsicProperty.UpdateFromProxy();
        }
    }
    /// <summary>
    /// Contract bridge between the proto-type contract and consumer.Image white balance type.
    /// </summary>
    class WhiteBalanceProperty : ImagePropertyBase, IImagePropertyWhiteBalance
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="proxyProperty">current proxy object to hold</param>
        public WhiteBalanceProperty(IImagePropertyWhiteBalanceProxy proxyProperty)
            : base(proxyProperty)
        {
            // Keeps the typed proxy so the white balance getter can call the driver directly
            // instead of going through a bridge copy.
            this.proxyProperty = proxyProperty;
        }

        readonly IImagePropertyWhiteBalanceProxy proxyProperty;

        #region IImagePropertyWhiteBalance members
        public Brimeto.Brasatec.Interfaces.Vision.Image.WhiteBalanceType WhiteBalanceType
        {
            // Reads the driver value on every access, so a change made on the driver side shows up
            // here without calling UpdateFromProxy. A driver value missing from WhiteBalanceMap
            // cannot be mapped; only the four kinds added in Fill have a public counterpart.
            get { return WhiteBalanceMap.Map.MapValueToKey(proxyProperty.getWhiteBalanceType()); }
        }

        /// <summary>
        /// Image white balance type mappings.
        /// </summary>
        private class WhiteBalanceMap : Brimeto.Brasatec.DriverCommon.MappingTable<WhiteBalanceMap, Brimeto.Brasatec.Interfaces.Vision.Image.WhiteBalanceType, WhiteBalanceTypeProxy>
        {
            /// <summary>
            /// Fills the mapping table.
            /// </summary>
            protected override void Fill()
            {
                Add(Brimeto.Brasatec.Interfaces.Vision.Image.WhiteBalanceType.Preset, WhiteBalanceTypeProxy.Preset);
                Add(Brimeto.Brasatec.Interfaces.Vision.Image.WhiteBalanceType.AutoFollow, WhiteBalanceTypeProxy.AutoFollow);
                Add(Brimeto.Brasatec.Interfaces.Vision.Image.WhiteBalanceType.AutoAfterTrigger, WhiteBalanceTypeProxy.AutoAfterTrigger);
                Add(Brimeto.Brasatec.Interfaces.Vision.Image.WhiteBalanceType.AutoHold, WhiteBalanceTypeProxy.AutoHold);
            }
        }
        #endregion
    }

    /// <summary>
    /// Contract bridge between the proto-type contract and consumer.
    /// </summary>
    internal class FrameRateMaximumParameter : Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<ICaptureParameterFrameRateMaximumProxy>, Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterFrameRateMaximum
    {
        public FrameRateMaximumParameter(Brimeto.Brasatec.DriverProxy.Vision.Wrapper.ICaptureParameterFrameRateMaximumProxy proxyObj)
        {
            ProxyObject = proxyObj;
        }

        #region ICaptureParameterFrameRateMaximum members

        /// <summary>
        /// get the type of capture parameter.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType Type
        {
            get { return Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType.FrameRateMaximum; }
        }

        /// <summary>
        /// Lists the frame rates supported by the driver proxy object.
        /// </summary>
        /// <returns>Returns the frame rates supported.</returns>
        public IEnumerable<Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate> ListSupportedFrameRates()
        {
            // The loop yields lazily, so the driver is only asked when the caller enumerates, and
            // it is asked again on each new enumeration. Every driver frame rate returned must
            // have an entry in FrameRateMap or the mapping cannot resolve it.
            foreach (var enumer in ProxyObject.listSupportedFrameRates())
                yield return FrameRateMap.Map.MapValueToKey(enumer);
        }

        /// <summary>
        /// Is this value supported for this instant of capture parameter object?
        /// </summary>
        /// <param name="frameRate">The frame rate.</param>
        /// <returns>Returns the boolean value.</returns>
        public bool IsSupported(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate frameRate)
        {
            // Converts the public frame rate to the driver enum before asking. A public value with
            // no entry in FrameRateMap fails in the mapping, before the driver sees it.
            return ProxyObject.isSupported(FrameRateMap.Map.MapKeyToValue(frameRate));
        }

        /// <summary>
        /// Gets or sets the maximum frame rate.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate FrameRateMaximum
        {
            get { return FrameRateMap.Map.MapValueToKey(ProxyObject.getFrameRateMaximum()); }
            // The setter hands the value straight to the driver. Whether it is in range is decided
            // there, so callers can check IsSupported first.
            set { ProxyObject.setFrameRateMaximum(FrameRateMap.Map.MapKeyToValue(value)); }
        }

        #endregion

        /// <summary>
        /// Gets or sets the value of provided proxy object.
        /// </summary>
        public ICaptureParameterFrameRateMaximumProxy ProxyObject { get; private set; }

        /// <summary>
        /// Left empty because every member reads the driver on each access, so there is no cached
        /// state to refresh.
        /// </summary>
        public void UpdateFromProxy()
        {
        }

        /// <summary>
        /// internal class to maintain mapping structure.
        /// </summary>
        private class FrameRateMap : Brimeto.Brasatec.DriverCommon.MappingTable<FrameRateMap, Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate, FrameRateProxy>
        {
            /// <summary>
            /// Fills the mapping table.
            /// </summary>
            protected override void Fill()
            {
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.FpsDefault, FrameRateProxy.fpsDefault);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps0, FrameRateProxy.fps0);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps1, FrameRateProxy.fps1);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps2, FrameRateProxy.fps2);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps3, FrameRateProxy.fps3);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps4, FrameRateProxy.fps4);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps5, FrameRateProxy.fps5);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps10, FrameRateProxy.fps10);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps15, FrameRateProxy.fps15);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps24, FrameRateProxy.fps24);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps25, FrameRateProxy.fps25);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps30, FrameRateProxy.fps30);
                Add(Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate.Fps60, FrameRateProxy.fps60);
            }
        }
    }

    /// <summary>
    /// Contract bridge between the proto-type contract and consumer.
    /// </summary>
    internal class OpticalZoomParameter : Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<ICaptureParameterOpticalZoomProxy>, Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterOpticalZoom
    {
        public OpticalZoomParameter(ICaptureParameterOpticalZoomProxy proxyObj)
        {
            ProxyObject = proxyObj;
        }

        #region ICaptureParameterOpticalZoom members

        /// <summary>
        /// get the type of capture parameter.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType Type
        {
            get { return Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType.Zoom; }
        }

        /// <summary>
        /// maximum number of zoom steps
        /// </summary>
        public int NumberOfSteps
        {
            // Passed through to the driver with no caching, so each read is a driver call.
            get { return ProxyObject.getNumberOfSteps(); }
        }

        /// <summary>
        /// Configured location of zoom motor.
        /// </summary>
        public int ZoomStep
        {
            get { return ProxyObject.getZoomStep(); }
            // The step is passed to the driver without a range check against NumberOfSteps, so the
            // driver decides how a step out of range is handled.
            set { ProxyObject.setZoomStep(value); }
        }

        /// <summary>
        ///  Magnification corresponding to a zoom step.
        /// </summary>
        /// <param name="zoomStep">The zoom step.</param>
        public double GetMagnification(int zoomStep)
        {
            // The zoomStep value is forwarded unchecked, so it is the driver that handles a step
            // outside 0 to NumberOfSteps.
            return ProxyObject.getMagnification(zoomStep);
        }

        #endregion

        /// <summary>
        /// Gets or sets the value of provided proxy object.
        /// </summary>
        public ICaptureParameterOpticalZoomProxy ProxyObject { get; private set; }

        /// <summary>
        /// Left empty because the members read the driver on each access.
        /// </summary>
        public void UpdateFromProxy()
        {
        }
    }

    /// <summary>
    /// Contract bridge between the proto-type contract and consumer.
    /// </summary>
    internal class DigitalZoomParameter : Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.Vision.Wrapper.ICaptureParameterVideoDigitalZoomProxy>, Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterVideoDigitalZoom
    {
        public DigitalZoomParameter(Brimeto.Brasatec.DriverProxy.Vision.Wrapper.ICaptureParameterVideoDigitalZoomProxy proxyObj)
        {
            ProxyObject = proxyObj;
        }

        #region ICaptureParameterVideoDigitalZoom members

        /// <summary>
        /// get the type of capture parameter.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType Type
        {
            get { return Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType.VideoDigitalZoom; }
        }

        /// <summary>
        /// maximum number of zoom steps
        /// </summary>
        public int NumberOfSteps
        {
            // Read live from the driver on each access, the same way as in OpticalZoomParameter.
            get { return ProxyObject.getNumberOfSteps(); }
        }

        /// <summary>
        /// Configured location of zoom motor.
        /// </summary>
        public int ZoomStep
        {
            get { return ProxyObject.getZoomStep(); }
            // The step is forwarded to the driver without any range check in this class.
            set { ProxyObject.setZoomStep(value); }
        }

        /// <summary>
        ///  Magnification corresponding to a zoom step.
        /// </summary>
        /// <param name="zoomStep">The zoom step.</param>
        public double GetMagnification(int zoomStep)
        {
            return ProxyObject.getMagnification(zoomStep);
        }

        #endregion

        /// <summary>
        /// Gets or sets the value of provided proxy object.
        /// </summary>
        public Brimeto.Brasatec.DriverProxy.Vision.Wrapper.ICaptureParameterVideoDigitalZoomProxy ProxyObject { get; private set; }

        /// <summary>
        /// Left empty because there is nothing cached that would need refreshing.
        /// </summary>
        public void UpdateFromProxy()
        {
        }
    }

}
