/*
 * Holds one fixed pose of six numbers for the telescope, three positions and three rotations, set
 * once and then only read. Consumers identify it by a constant image property kind.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicTelescopeRelativeToInstrument : IImagePropertyExtrinsicTelescopeRelativeToInstrument
    {
        /// <summary>
        /// Arguments are copied one to one into the matching properties, with no check. Because the
        /// setters are private and only used here, the pose stays constant after construction.
        /// </summary>
        public ImagePropertyExtrinsicTelescopeRelativeToInstrument(double positionX, double positionY, double positionZ,
                                                                double rotationX, double rotationY, double rotationZ)
        {
            PositionX = positionX;
            PositionY = positionY;
            PositionZ = positionZ;
            RotationX = rotationX;
            RotationY = rotationY;
            RotationZ = rotationZ;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.TelescopeRelativeToInstrument; }
        }

        public double PositionX { get; private set; }

        public double PositionY { get; private set; }

        public double PositionZ { get; private set; }

        public double RotationX { get; private set; }

        public double RotationY { get; private set; }

        public double RotationZ { get; private set; }
    }
}
