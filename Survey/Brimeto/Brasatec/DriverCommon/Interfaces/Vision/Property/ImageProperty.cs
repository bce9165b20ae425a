/*
 * Defines small immutable records that describe a camera or a captured image, such as calibration
 * angles, lens, serial number, aperture and exposure. Each class takes its values in the
 * constructor and exposes them through getters with private setters, which nothing else assigns.
 * Each reports a fixed ImagePropertyType tag by which a caller can tell the kinds apart. Classes
 * that also describe the camera itself add a fixed CameraPropertyType tag.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyCalibration : ICameraImagePropertyCalibration
    {
        /// <summary>
        /// Angles are stored exactly as passed, with no unit conversion or range check; ha becomes
        /// HorizontalAngle and va becomes VerticalAngle.
        /// </summary>
        public CameraImagePropertyCalibration(double ha, double va)
        {
            this.HorizontalAngle = ha;
            this.VerticalAngle = va;
        }
            
        public CameraPropertyType CameraPropertyType
        {
            // Follows the pattern of matching tags: both this and ImagePropertyType return
            // Calibration.
            get { return CameraPropertyType.Calibration; }
        }
        public double HorizontalAngle
        {
            get; private set;
        }
        public double VerticalAngle
        {
            get; private set;
        }
        public ImagePropertyType  ImagePropertyType
        {
            get { return ImagePropertyType.Calibration; }
        }


    }

    public class CameraImagePropertyCalibrationDate : ICameraImagePropertyCalibrationDate
    {

        /// <summary>
        /// The DateTime is kept as given, including its Kind; nothing converts it to local or UTC
        /// time.
        /// </summary>
        public CameraImagePropertyCalibrationDate(DateTime calibrationDate)
        {
            CalibrationDate = calibrationDate;
        }

        public CameraPropertyType CameraPropertyType
        {
            get { return CameraPropertyType.CalibrationDate; }
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.CalibrationDate; }
        }

        public DateTime CalibrationDate { get; private set; }

    }

    public class CameraImagePropertyCameraId : ICameraImagePropertyCameraId
    {


        /// <summary>
        /// The numeric id is stored unchanged, so zero or negative values are accepted as they are.
        /// </summary>
        public CameraImagePropertyCameraId(int id)
        {
            ID = id;
        }

        public int ID { get; private set; }

        public CameraPropertyType CameraPropertyType
        {
            get { return CameraPropertyType.CameraID; }
        }
        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.CameraID; }
        }


    }

    public class CameraImagePropertyLens : ICameraImagePropertyLens
    {

        /// <summary>
        /// Arguments come model first and id second. Both are strings, so swapping them at a call
        /// site still compiles and silently swaps the stored values.
        /// </summary>
        public CameraImagePropertyLens(string lensModel, string lensId)
        {
            this.LensId = lensId;
            this.LensModel = lensModel;
        }
        public CameraPropertyType CameraPropertyType
        {
            get { return CameraPropertyType.Lens; }
        }
        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.Lens; }
        }
        public string LensModel
        {
            get; private set;
        }
        public string LensId
        {
            get; private set;
        }
    }



    public class CameraImagePropertyOrientation : ICameraImagePropertyOrientation
    {

        /// <summary>
        /// Orientation is free text rather than an enum, so which values appear depends on the
        /// callers that create it.
        /// </summary>
        public CameraImagePropertyOrientation(string orientation)
        {
            Orientation = orientation;
        }

        public CameraPropertyType CameraPropertyType { get { return CameraPropertyType.Orientation; } }
        public ImagePropertyType ImagePropertyType { get { return ImagePropertyType.Orientation; } }
        public string Orientation { get; private set; }
        
    }

    public class CameraImagePropertySerialNumber : ICameraImagePropertySerialNumber
    {

        public CameraImagePropertySerialNumber(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        public string SerialNumber { get; private set; }


        public CameraPropertyType CameraPropertyType { get { return CameraPropertyType.SerialNumber; } }
        public ImagePropertyType ImagePropertyType { get { return ImagePropertyType.SerialNumber; } }

    }

    /// <summary>
    /// Reports only an ImagePropertyType, so it describes the image alone and carries no
    /// CameraPropertyType tag.
    /// </summary>
    public class ImagePropertyExposureCompensation : IImagePropertyExposureCompensation
    {
        public ImagePropertyExposureCompensation(double eValue)
        {
            this.ExposureValue = eValue;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.ExposureCompensation; }
        }

        public double ExposureValue
        {
            get; private set;
        }
    }

    public class ImagePropertyAperture : IImagePropertyAperture
    {
        public ImagePropertyAperture(double focalNumber)
        {
            FocalNumber = focalNumber;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.Aperture; }
        }



        public double FocalNumber
        {
            get; private set;
        }
    }

    /// <summary>
    /// Despite the ImageProperty prefix, this class also carries a CameraPropertyType, like the
    /// CameraImageProperty classes. PixelSize is stored with no unit conversion.
    /// </summary>
    public class ImagePropertyCameraSpecs : IImagePropertyCameraSpecs
    {

        public ImagePropertyCameraSpecs(double pixelSize)
        {
            PixelSize = pixelSize;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.CameraSpecs; }
        }

        public double PixelSize
        {
            get;
            private set;
        }


        public CameraPropertyType CameraPropertyType
        {
            get { return CameraPropertyType.CameraSpecs; }
        }
    }


    public class ImagePropertyDigitalZoomStep : IImagePropertyDigitalZoomStep
    {

        /// <summary>
        /// ZoomStep is kept as an int with no range check, so zero or negative steps pass through.
        /// </summary>
        public ImagePropertyDigitalZoomStep(int zoomStep)
        {
            ZoomStep = zoomStep;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.DigitalZoomStep; }
        }

        public int ZoomStep
        {
            get;
            private set;
        }
    }

    public class ImagePropertyExposure : IImagePropertyExposure
    {

        /// <summary>
        /// Keeps the IExposure reference itself rather than a copy, so if that object changes
        /// later, this property reflects the change.
        /// </summary>
        public ImagePropertyExposure(IExposure exposure)
        {
            this.Exposure = exposure;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.Exposure; }
        }

        public IExposure Exposure
        {
            get;
            private set;
        }
    }
}
