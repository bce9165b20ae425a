using System;
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Geometry;
using Xunit;

namespace Tests.Geometry
{
    public class GeometryMathTests
    {
        [Fact]
        public void CrossProductAndDirectionOfVectors()
        {
            Vector3D x = new Vector3D(1, 0, 0), y = new Vector3D(0, 1, 0);
            Vector3D z = Vector3D.CrossProduct(ref x, ref y);
            Assert.Equal(new[] { 0.0, 0.0, 1.0 }, new[] { z.X, z.Y, z.Z });
            // (3, 4, 0) has magnitude 5, so its direction is (0.6, 0.8, 0).
            Vector3D d = new Vector3D(3, 4, 0).Direction;
            Assert.Equal(0.6, d.X, 12);
            Assert.Equal(0.8, d.Y, 12);
        }

        [Fact]
        public void SpinorMatrixRotatesAQuarterTurn()
        {
            // The bivector of magnitude pi/2 gives the half-angle spinor (cos 45°, sin 45° in one plane).
            Spinor3D s = new Spinor3D(new BiVector3D(0, 0, Math.PI / 2));
            Assert.Equal(Math.Sqrt(0.5), s.Scalar, 12);
            Assert.Equal(Math.Sqrt(0.5), s.Z, 12);
            double[,] m = s.MatrixCW;
            // ss = hh = 1/2, so the z-row stays and x, y swap with a sign: a quarter turn about z.
            Assert.Equal(0, m[0, 0], 12);
            Assert.Equal(1, m[0, 1], 12);
            Assert.Equal(-1, m[1, 0], 12);
            Assert.Equal(1, m[2, 2], 12);
        }

        [Fact]
        public void MatrixProductAndTranspose()
        {
            var a = new RectangularMatrix(2, 2);
            a[0, 0] = 1; a[0, 1] = 2; a[1, 0] = 3; a[1, 1] = 4;
            Matrix p = a * a.Transposed;
            // [1 2; 3 4] x [1 3; 2 4] = [5 11; 11 25]
            Assert.Equal(5, p.Get(0, 0));
            Assert.Equal(11, p.Get(0, 1));
            Assert.Equal(11, p.Get(1, 0));
            Assert.Equal(25, p.Get(1, 1));
        }

        [Fact]
        public void TolerantComparisons()
        {
            Assert.True(DoubleComparer.Equals(1.0, 1.0 + 1e-16));
            Assert.False(DoubleComparer.Equals(1.0, 1.001));
            Assert.True(DoubleComparer.Equals(double.NaN, double.NaN, 0.1));
            Assert.False(DoubleComparer.Equals(double.PositiveInfinity, 1e308, 1e308));
            Assert.True(DoubleComparer.Equals(9.99, 10.0, DoubleComparer.SignificantDigits._3, 0));
            Assert.True(Vector3D.Equals((IVector3D)new Vector3D(1, 2, 3), new Vector3D(1, 2, 3 + 1e-15)));
        }

        [Fact]
        public void LensEntranceAngleInvertsExitAngle()
        {
            var lens = new OpticLens(OpticLens.LensType.Rectilinear, new double[] { 0, 0, 0.1, 0, 0.01 }, new BiVector3D(0, 0, 0), 2.0);
            var angle = new BiVector3D(0.05, -0.02, 0);
            BiVector3D back = lens.EntranceAngle(lens.ExitAngle(angle));
            Assert.Equal(0.05, back.X, 9);
            Assert.Equal(-0.02, back.Y, 9);
        }
    }
}
