/*
 * Holds one fixed camera pose of six numbers, three positions and three rotations, set once
 * through the constructor and then only read. It reports a constant image property kind and a
 * constant camera property kind, so a consumer reached through either interface can tell what it
 * holds without reading the numbers.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicCameraRelativeToTelescope : ICameraProperty, IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        /// <summary>
        /// Values are stored as given with no range or unit check. The private setters are written
        /// only here, so the pose cannot change after construction.
        /// </summary>
        public ImagePropertyExtrinsicCameraRelativeToTelescope(double cameraPositionX, double cameraPositionY, double cameraPositionZ,
                                                                double cameraRotationX, double cameraRotationY, double cameraRotationZ)
        {
            CameraPositionX = cameraPositionX;
            CameraPositionY = cameraPositionY;
            CameraPositionZ = cameraPositionZ;
            CameraRotationX = cameraRotationX;
            CameraRotationY = cameraRotationY;
            CameraRotationZ = cameraRotationZ;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.CameraRelativeToTelescope; }
        }

        public double CameraPositionX { get; private set; }

        public double CameraPositionY { get; private set; }

        public double CameraPositionZ { get; private set; }

        public double CameraRotationX { get; private set; }

        public double CameraRotationY { get; private set; }

        public double CameraRotationZ { get; private set; }

        /// <summary>
        /// Constant for every instance, whatever the stored numbers are.
        /// </summary>
        public CameraPropertyType CameraPropertyType
        {
            get { return CameraPropertyType.RelativeToTelescope; }
        }
    }
}
