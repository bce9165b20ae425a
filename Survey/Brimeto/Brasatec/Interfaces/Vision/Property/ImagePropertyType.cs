/*
 * Defines the keys for properties attached to an image, in the same pattern as CameraPropertyType.
 * Each static readonly field is an ImagePropertyType<T> built once with a string equal to its
 * field name, and T is the interface of the property value. All ten interfaces keyed in
 * CameraPropertyType appear here as well, under the same strings except the
 * camera-relative-to-telescope one. Twelve further keys cover interfaces that CameraPropertyType
 * does not key, giving twenty-two fields in all.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    public class ImagePropertyType
    {
        /// <summary>
        /// The first six keys use the ICameraImageProperty interfaces. Their type arguments and
        /// strings are the same as those of the matching CameraPropertyType keys.
        /// </summary>
        public static readonly ImagePropertyType<ICameraImagePropertySerialNumber> SerialNumber = new ImagePropertyType<ICameraImagePropertySerialNumber>("SerialNumber");


        public static readonly ImagePropertyType<ICameraImagePropertyCameraId> CameraID = new ImagePropertyType<ICameraImagePropertyCameraId>("CameraID");

        public static readonly ImagePropertyType<ICameraImagePropertyOrientation> Orientation = new ImagePropertyType<ICameraImagePropertyOrientation>("Orientation");

        public static readonly ImagePropertyType<ICameraImagePropertyCalibrationDate> CalibrationDate = new ImagePropertyType<ICameraImagePropertyCalibrationDate>("CalibrationDate");

        public static readonly ImagePropertyType<ICameraImagePropertyCalibration> Calibration = new ImagePropertyType<ICameraImagePropertyCalibration>("Calibration");

        public static readonly ImagePropertyType<ICameraImagePropertyLens> Lens = new ImagePropertyType<ICameraImagePropertyLens>("Lens");


        /// <summary>
        /// From here on the type arguments are IImageProperty interfaces. The six keys from
        /// JpegSettings through ExposureCompensation have no counterpart in CameraPropertyType.
        /// </summary>
        public static readonly ImagePropertyType<IImagePropertyJpegSettings> JpegSettings = new ImagePropertyType<IImagePropertyJpegSettings>("JpegSettings");

        public static readonly ImagePropertyType<IImagePropertyAperture> Aperture = new ImagePropertyType<IImagePropertyAperture>("Aperture");

        public static readonly ImagePropertyType<IImagePropertyExposure> Exposure = new ImagePropertyType<IImagePropertyExposure>("Exposure");


        public static readonly ImagePropertyType<IImagePropertyFlip> Flip = new ImagePropertyType<IImagePropertyFlip>("Flip");

        public static readonly ImagePropertyType<IImagePropertyWhiteBalance> WhiteBalance = new ImagePropertyType<IImagePropertyWhiteBalance>("WhiteBalance");

        public static readonly ImagePropertyType<IImagePropertyExposureCompensation> ExposureCompensation = new ImagePropertyType<IImagePropertyExposureCompensation>("ExposureCompensation");

        /// <summary>
        /// Intrinsic and Distortion share their type arguments and strings with CameraPropertyType.
        /// IntrinsicImage, two fields below, is keyed only in this class.
        /// </summary>
        public static readonly ImagePropertyType<IImagePropertyIntrinsic> Intrinsic = new ImagePropertyType<IImagePropertyIntrinsic>("Intrinsic");

        public static readonly ImagePropertyType<IImagePropertyIntrinsicDistortion> Distortion = new ImagePropertyType<IImagePropertyIntrinsicDistortion>("Distortion");

        public static readonly ImagePropertyType<IImagePropertyIntrinsicImage> IntrinsicImage = new ImagePropertyType<IImagePropertyIntrinsicImage>("IntrinsicImage");

        public static readonly ImagePropertyType<IImagePropertyCameraSpecs> CameraSpecs = new ImagePropertyType<IImagePropertyCameraSpecs>("CameraSpecs");

        /// <summary>
        /// The interface is the same as for CameraPropertyType.RelativeToTelescope, but the string
        /// is "CameraRelativeToTelescope", which matches this field's name rather than that one.
        /// </summary>
        public static readonly ImagePropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope> CameraRelativeToTelescope = new ImagePropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope>("CameraRelativeToTelescope");

        /// <summary>
        /// This key and every key after it, from EdmRelativeToTelescope through OpticalZoomStep,
        /// exist only in this class.
        /// </summary>
        public static readonly ImagePropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument> TelescopeRelativeToInstrument = new ImagePropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument>("TelescopeRelativeToInstrument");

        public static readonly ImagePropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope> EdmRelativeToTelescope = new ImagePropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope>("EdmRelativeToTelescope");

        public static readonly ImagePropertyType<IImagePropertySlopeDistance> SlopeDistance = new ImagePropertyType<IImagePropertySlopeDistance>("SlopeDistance");

        public static readonly ImagePropertyType<IImagePropertyDigitalZoomStep> DigitalZoomStep = new ImagePropertyType<IImagePropertyDigitalZoomStep>("DigitalZoomStep");

        public static readonly ImagePropertyType<IImagePropertyOpticalZoomStep> OpticalZoomStep = new ImagePropertyType<IImagePropertyOpticalZoomStep>("OpticalZoomStep");
    }


}
