/*
 * Holds one fixed pose of six numbers for the EDM, three positions and three rotations, set once
 * through the constructor. Consumers identify it by a constant image property kind.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicEdmRelativeToTelescope : IImagePropertyExtrinsicEdmRelativeToTelescope
    {
        /// <summary>
        /// Each argument goes unchanged into the property with the matching name, with no
        /// validation. Nothing outside this class can reassign the values later.
        /// </summary>
        public ImagePropertyExtrinsicEdmRelativeToTelescope(double edmPositionX, double edmPositionY, double edmPositionZ,
                                                         double edmRotationX, double edmRotationY, double edmRotationZ)
        {
            EdmPositionX = edmPositionX;
            EdmPositionY = edmPositionY;
            EdmPositionZ = edmPositionZ;
            EdmRotationX = edmRotationX;
            EdmRotationY = edmRotationY;
            EdmRotationZ = edmRotationZ;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.EdmRelativeToTelescope; }
        }

        public double EdmPositionX { get; private set; }

        public double EdmPositionY { get; private set; }

        public double EdmPositionZ { get; private set; }

        public double EdmRotationX { get; private set; }

        public double EdmRotationY { get; private set; }

        public double EdmRotationZ { get; private set; }

        /// <summary>
        /// Always returns the same camera property kind, independent of the stored values.
        /// </summary>
        public CameraPropertyType CameraPropertyType
        {
            get { return CameraPropertyType.RelativeToTelescope; }
        }
    }
}
