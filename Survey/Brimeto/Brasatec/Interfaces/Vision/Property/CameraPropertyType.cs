/*
 * Defines a fixed set of named camera property keys. Each field is a static readonly instance of
 * the generic CameraPropertyType<T>. Its type argument is the interface of the property value, and
 * its constructor receives a string that matches the field's own name. The fields are created once
 * when the class's static fields are initialised and cannot be reassigned, so every caller shares
 * the same ten instances.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    public class CameraPropertyType
    {
        public static readonly CameraPropertyType<ICameraImagePropertySerialNumber> SerialNumber = new CameraPropertyType<ICameraImagePropertySerialNumber>("SerialNumber");


        public static readonly CameraPropertyType<ICameraImagePropertyCameraId> CameraID = new CameraPropertyType<ICameraImagePropertyCameraId>("CameraID");

        public static readonly CameraPropertyType<ICameraImagePropertyCalibrationDate> CalibrationDate = new CameraPropertyType<ICameraImagePropertyCalibrationDate>("CalibrationDate");

        public static readonly CameraPropertyType<ICameraImagePropertyLens> Lens = new CameraPropertyType<ICameraImagePropertyLens>("Lens");

        public static readonly CameraPropertyType<ICameraImagePropertyOrientation> Orientation = new CameraPropertyType<ICameraImagePropertyOrientation>("Orientation");

        public static readonly CameraPropertyType<IImagePropertyIntrinsicDistortion> Distortion = new CameraPropertyType<IImagePropertyIntrinsicDistortion>("Distortion");

        public static readonly CameraPropertyType<IImagePropertyIntrinsic> Intrinsic = new CameraPropertyType<IImagePropertyIntrinsic>("Intrinsic");

        /// <summary>
        /// This key pairs IImagePropertyExtrinsicCameraRelativeToTelescope with the string
        /// "RelativeToTelescope". ImagePropertyType keys the same interface as
        /// "CameraRelativeToTelescope", so the two keys for this interface do not share a name.
        /// </summary>
        public static readonly CameraPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope> RelativeToTelescope = new CameraPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope>("RelativeToTelescope");

        public static readonly CameraPropertyType<IImagePropertyCameraSpecs> CameraSpecs = new CameraPropertyType<IImagePropertyCameraSpecs>("CameraSpecs");
        

        public static readonly CameraPropertyType<ICameraImagePropertyCalibration> Calibration = new CameraPropertyType<ICameraImagePropertyCalibration>("Calibration");


    }
}
