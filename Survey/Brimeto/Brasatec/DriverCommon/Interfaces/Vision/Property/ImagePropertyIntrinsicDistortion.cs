/*
 * Holds a fixed set of eight lens values: a lens type, an angular magnification, four values named
 * by the even orders 2, 4, 6 and 8, and two asymmetric terms, one for rows and one for columns. It
 * reports a constant image property kind and a constant camera property kind, so it can be
 * recognised through either interface. The using alias binds LensType to the type in the geometry
 * OpticLens namespace, which is therefore the type of Lens.
 */
using Brimeto.Contracts.SpatialImaging;
using LensType = Brimeto.Vce.Geometry.OpticLens.LensType;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsicDistortion : ICameraProperty, IImagePropertyIntrinsicDistortion
    {
        /// <summary>
        /// Arguments arrive in the same order as the properties are declared, and each is stored
        /// unchanged with no range check. The setters are private and written only here, so every
        /// value stays as constructed.
        /// </summary>
        public ImagePropertyIntrinsicDistortion(LensType lens,
                                                 double angularMagnification,
                                                 double symmetric2,
                                                 double symmetric4,
                                                 double symmetric6,
                                                 double symmetric8,
                                                 double asymmetricRow,
                                                 double asymmetricCol)
        {
            Lens = lens;
            AngularMagnification = angularMagnification;
            Symmetric2 = symmetric2;
            Symmetric4 = symmetric4;
            Symmetric6 = symmetric6;
            Symmetric8 = symmetric8;
            AsymmetricRow = asymmetricRow;
            AsymmetricCol = asymmetricCol;
        }

        public ImagePropertyType ImagePropertyType
        {
            get { return ImagePropertyType.Distortion; }
        }

        public LensType Lens { get; private set; }

        public double AngularMagnification { get; private set; }

        public double Symmetric2 { get; private set; }

        public double Symmetric4 { get; private set; }

        public double Symmetric6 { get; private set; }

        public double Symmetric8 { get; private set; }

        public double AsymmetricRow { get; private set; }

        public double AsymmetricCol { get; private set; }

        /// <summary>
        /// A constant, the same for every instance.
        /// </summary>
        public CameraPropertyType CameraPropertyType
        {
            get { return CameraPropertyType.Distortion; }
        }
    }
}
