/*
 * Holds a fixed set of intrinsic values: two integer image dimensions, a principal distance and a
 * principal point given as a column and a row. It exposes a constant image property kind and a
 * constant camera property kind so it can be recognised through either interface.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsic : ICameraProperty, IImagePropertyIntrinsic
    {
        /// <summary>
        /// All five values are stored as passed, and nothing rejects zero or negative sizes. None
        /// of them change after construction.
        /// </summary>
        public ImagePropertyIntrinsic(int widthInPixel, int heightInPixel, double principalDistanceInPixel,
                                                                double principalPointColumnInPixel, double principalPointRowInPixel)
        {
            WidthInPixel = widthInPixel;
            HeightInPixel = heightInPixel;
            PrincipalDistanceInPixel = principalDistanceInPixel;
            PrincipalPointColumnInPixel = principalPointColumnInPixel;
            PrincipalPointRowInPixel = principalPointRowInPixel;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.Intrinsic; }
        }

        public int WidthInPixel { get; private set; }

        public int HeightInPixel { get; private set; }

        public double PrincipalDistanceInPixel { get; private set; }

        public double PrincipalPointColumnInPixel { get; private set; }

        public double PrincipalPointRowInPixel { get; private set; }

        /// <summary>
        /// The same constant for every instance.
        /// </summary>
        public CameraPropertyType CameraPropertyType
        {
            get { return CameraPropertyType.Intrinsic; }
        }
    }
}
