using System;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// Represents a 3-dimensional <see cref="Spinor3D.Scalar"/> which is the sum of multiple planes.
    /// <note>A <see cref="Spinor3D"/> is shaped like a unit quaternion(<see cref="Spinor3D.Scalar"/> + <see cref="Spinor3D.BiVector"/>)</note>
    /// </summary>
    public struct Spinor3D : IVector3D
    {
        /// <summary>
        /// Represents the Scalar value in the Spinor.
        /// </summary>
        public double scalar;
        /// <summary>
        /// Represents the x-axis.
        /// </summary>
        public double f;
        /// <summary>
        /// Represents the y-axis.
        /// </summary>
        public double g;
        /// <summary>
        /// Represents the z-axis.
        /// </summary>
        public double h;

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="spinor">The spinor to copy.</param>
        public Spinor3D(Spinor3D spinor) : this(spinor.scalar, spinor.f, spinor.g, spinor.h)
        {
        }

        /// <summary>
        /// This constructs a spinor from scalar and values.
        /// </summary>
        /// <param name="scalar">Represents a scalar value.</param>
        /// <param name="f">Represents a double value of first plane.</param>
        /// <param name="g">Represents a double value of second plane.</param>
        /// <param name="h">Represents a double value of third plane.</param>
        public Spinor3D(double scalar, double f, double g, double h)
        {
            this.scalar = scalar;
            this.f = f;
            this.g = g;
            this.h = h;
        }

        /// <summary>
        /// This constructs a spinor from scalar and values.
        /// </summary>
        /// <param name="scalar">Represents a scalar value.</param>
        /// <param name="values"> double[] containing the three plane values.</param>
        public Spinor3D(double scalar, double[] values) : this(scalar, values[0], values[1], values[2])
        {
        }

        /// <summary>
        /// This constructs a spinor when given a BiVector.
        /// </summary>
        /// <param name="biVector">Represents a standard bivector.</param>
        public Spinor3D( BiVector3D biVector ) : this( Exponential( 0.5 * biVector ) )
        {
        }

        /// <summary>
        /// Creates a spinor (rotor) from a scalar and biVector.
        /// </summary>
        /// <param name="scalar">Quaternian w component</param>
        /// <param name="biVector">Quaternian x, y, z components</param>
        public Spinor3D(double scalar, BiVector3D biVector) : this(scalar, biVector.f, biVector.g, biVector.h)
        {
        }

        /// <summary>
        /// Represents the <see cref="Spinor3D.Scalar"/>.
        /// </summary>
        public double Scalar { get { return this.scalar; } set { this.scalar = value; } }
        /// <summary>
        /// Represents the <see cref="BiVector3D"/> values.
        /// </summary>
        public BiVector3D BiVector
        {
            get
            {
                return new BiVector3D( this.f, this.g, this.h );
            }
        }

        /// <summary>
        /// Indicates whether this spinor is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Valid reads X, Y and Z, which map to f, g and h, so a NaN in any of the four
                // fields makes the spinor invalid.
                return !double.IsNaN( this.scalar ) && Vector3D.Valid( this );
            }
        }

        /// <summary>
        /// Returns a new instance in which the BiVector is negated.
        /// </summary>
        public Spinor3D Reverse
        {
            get
            {
                // Negating only the bivector gives the conjugate; for a unit spinor this is its
                // inverse, so RotateCCW and MatrixCCW rely on it.
                return new Spinor3D( this.scalar, -this.f, -this.g, -this.h );
            }
        }

        /// <summary>
        /// Matrix that corresponds to a field rotation this counter wise (CCW).
        /// </summary>
        /// <note>The returned value is is transpose() of MatrixCCW().</note>
        public double[,] MatrixCCW
        {
            get
            {
                // Reversing the spinor flips the rotation sense, so the CCW matrix is the CW
                // matrix of the reverse, i.e. its transpose.
                return this.Reverse.MatrixCW;
            }
        }

        /// <summary>
        /// Matrix that corresponds to a field rotation this clock wise (CW).
        /// </summary>
        /// <note>The returned value is is transpose() of MatrixCW().</note>
        public double[,] MatrixCW
        {
            get
            {
                double[,] R = new double[ 3, 3 ];

                // An invalid spinor yields the identity matrix instead of a matrix full of NaN, so
                // callers always get a usable rotation.
                if ( this.IsValid )
                {
                    double ss = this.scalar * this.scalar;
                    double ff = this.f * this.f;
                    double gg = this.g * this.g;
                    // The diagonal entries assume a unit spinor; for a non-unit spinor the matrix
                    // is scaled by the squared magnitude. For example, spinor (1, 0, 0, 0) gives
                    // ss = 1 and all diagonals equal 1.
                    double ss_mm = ss - ff + gg - this.h * this.h;
                    double ss_pp = ss + ff - gg - this.h * this.h;
                    double ss_uu = ss - ff - gg + this.h * this.h;
                    // Off-diagonal entries use twice the cross terms, the usual
                    // quaternion-to-matrix rule.
                    double v = 2.0;
                    double ws = this.scalar * this.h;
                    double wf = this.f * this.h;
                    double wg = this.g * this.h;
                    double fs = this.scalar * this.f;
                    double gs = this.scalar * this.g;
                    double fg = this.f * this.g;

                    R[ 0, 0 ] = ss_pp;
                    R[ 0, 1 ] = v * ( fg + ws );
                    R[ 0, 2 ] = v * ( wf - gs );
                    R[ 1, 0 ] = v * ( fg - ws );
                    R[ 1, 1 ] = ss_mm;
                    R[ 1, 2 ] = v * ( wg + fs );
                    R[ 2, 0 ] = v * ( wf + gs );
                    R[ 2, 1 ] = v * ( wg - fs );
                    R[ 2, 2 ] = ss_uu;
                }
                else
                {
                    R[ 0, 0 ] = (double)1.0;
                    R[ 1, 1 ] = (double)1.0;
                    R[ 2, 2 ] = (double)1.0;
                }
                return R;
            }
        }

        /// <summary>
        /// Returns the hash code.
        /// Adds together the vector, and all components, hash codes.
        /// </summary>
        /// <returns>Hashcode of the total object.</returns>
        public override int GetHashCode()
        {
            // The sum includes the base hash as well as the field hashes; Equals is not overridden
            // here, so the hash is not tied to tolerant equality.
            return base.GetHashCode() + this.scalar.GetHashCode() + this.f.GetHashCode() + this.g.GetHashCode() + this.h.GetHashCode();
        }

        /// <summary>
        /// Returns the magnitude or length of the normal vector.
        /// </summary>
        public double Magnitude
        {
            get
            {
                // This is the full spinor norm, scalar squared plus bivector squared; it is 1 for
                // a rotation spinor.
                return System.Math.Sqrt( this.scalar * this.scalar + Vector3D.InnerProduct( this, this ) );
            }
        }

        /// <summary>
        /// Returns the BiVector corresponding to the angle.
        /// </summary>
        /// <returns>
        /// biVector is this.angle()
        /// ( angle * rotationPlane ) == biVector
        /// fabs( angle ) is angle in radians.
        /// The magnitude of a BiVector is the angle in radians. 
        /// </returns>
        public BiVector3D GetAngle()
        {
            // The logarithm holds half the rotation angle, so doubling it gives the full angle.
            // For example, a spinor (cos 0.5, sin 0.5 · unit plane) gives an angle of magnitude 1
            // radian.
            return 2.0 * this.Logarithm().BiVector;
        }

        /// <summary>
        /// The spinor of a biVector.
        /// </summary>
        /// <returns>Returns the spinor.</returns>
        public static Spinor3D Exponential( BiVector3D biVector )
        {
            // Angles below the angular epsilon return the identity spinor, which avoids dividing
            // by a near-zero magnitude below.
            double magnitude = biVector.Magnitude;
            return ( magnitude < DoubleComparer.ANGULAR_UNIT_EPSILON_1E7 ) ? 
                new Spinor3D( 1.0, BiVector3D.Zero ) : 
                new Spinor3D( System.Math.Cos( magnitude ), 1.0 / magnitude * System.Math.Sin( magnitude ) * biVector );
        }

        /// <summary>
        /// The spinor logarithm.
        /// </summary>
        /// <returns>Returns the spinor logarithm.</returns>
        public Spinor3D Logarithm()
        {
            double vectorMagnitude;
            BiVector3D biVector = this.BiVector;
            // The bivector squares to a negative value, so the magnitude takes the root of its
            // negation.
            double biVectorMagnitude = System.Math.Sqrt( -biVector * biVector );
            // With no bivector part, a negative scalar is a 360-degree turn whose plane cannot be
            // recovered, so the result is NaN. A positive scalar gives the identity spinor with
            // scalar 1, not the logarithm 0.
            if ( biVectorMagnitude < DoubleComparer.MINIMUM_UNIT_EPSILON_1E9 )
            {
                return this.scalar < 0.0 ? new Spinor3D( double.NaN, BiVector3D.Invalid ) : new Spinor3D( 1.0, BiVector3D.Zero );
            }
            // Atan2 keeps the half-angle in [0, π] and stays stable when the scalar is near zero.
            vectorMagnitude = System.Math.Atan2( biVectorMagnitude, this.Scalar );
            return new Spinor3D( System.Math.Log( this.Magnitude ), biVector * ( vectorMagnitude / biVectorMagnitude ) );
        }

        /// <summary>
        /// Applies a rotation to the BiVector.
        /// </summary>
        /// <param name="vector">The 3D vector.</param>
        /// <returns>A rotated 3D vector.</returns>
        public Vector3D RotateCCW( Vector3D vector )
        {
            // The sandwich reverse · v · spinor rotates v; a NaN spinor leaves the vector
            // unchanged rather than spreading NaN.
            return this.IsValid ? ( this.Reverse & vector & this ).Vector : vector;
        }
        #region Operators

        /// <summary>
        /// Multiply a Spinor3D by a scalar on the right.
        /// </summary>
        /// <param name="lhs">The Spinor3D value.</param>
        /// <param name="rhs">The scalar value.</param>
        /// <returns>Returns a Spinor3D.</returns>
        public static Spinor3D operator* ( Spinor3D lhs, double rhs )
        {
            return new Spinor3D( lhs.scalar * rhs, lhs.BiVector * rhs );
        }

        /// <summary>
        /// Multiply a Spinor3D by a scalar on the left.
        /// </summary>
        /// <param name="lhs">The scalar value.</param>
        /// <param name="rhs">The Spinor3D value.</param>
        /// <returns>Returns a Spinor3D.</returns>
        public static Spinor3D operator* ( double lhs, Spinor3D rhs )
        {
            return new Spinor3D( rhs.scalar * lhs, rhs.BiVector * lhs );
        }

        /// <summary>
        /// Geometric product between a Spinor3D and a Vector3D.
        /// </summary>
        /// <param name="lhs">The left Rotor3D value to multiply.</param>
        /// <param name="rhs">The right Vector3D value to multiply.</param>
        /// <returns>Returns a SpinorDual3D.</returns>
        public static SpinorDual3D operator& (Spinor3D lhs, Vector3D rhs)
        {
            // The spinor is passed as IVector3D, so only f, g and h enter the outer product.
            double[] outerProduct = Vector3D.OuterProduct( lhs, rhs );
            return new SpinorDual3D( lhs.Scalar * rhs.f + outerProduct[ 0 ], lhs.Scalar * rhs.g + outerProduct[ 1 ], lhs.Scalar * rhs.h + outerProduct[ 2 ], Vector3D.InnerProduct( lhs, rhs ) );
        }

        /// <summary>
        /// Geometric product between a Spinor3D and a BiVector3D.
        /// </summary>
        /// <param name="lhs">The left Rotor3D value to multiply.</param>
        /// <param name="rhs">The right BiVector3D value to multiply.</param>
        /// <returns>Returns a Spinor3D.</returns>
        public static Spinor3D operator& (Spinor3D lhs, BiVector3D rhs)
        {
            double[] outerProduct = Vector3D.OuterProduct( lhs, rhs );
            // Bivector times bivector contributes the negated inner product to the scalar, because
            // unit planes square to -1.
            return new Spinor3D( -Vector3D.InnerProduct( lhs, rhs ), lhs.Scalar * rhs.f + outerProduct[ 0 ], lhs.Scalar * rhs.g + outerProduct[ 1 ], lhs.Scalar * rhs.h + outerProduct[ 2 ] );
        }

        /// <summary>
        /// Geometric product between a Spinor3D and a Spinor3D.
        /// </summary>
        /// <param name="lhs">The left Spinor3D value to multiply.</param>
        /// <param name="rhs">The right Spinor3D value to multiply.</param>
        /// <returns>Returns a Spinor3D.</returns>
        public static Spinor3D operator& (Spinor3D lhs, Spinor3D rhs)
        {
            double[] outerProduct = Vector3D.OuterProduct( lhs, rhs );
            // This is Hamilton quaternion multiplication in the cross-product sign convention used
            // by OuterProduct. The order of operands matters because the product does not commute.
            return new Spinor3D( lhs.Scalar * rhs.Scalar - Vector3D.InnerProduct( lhs, rhs ), lhs.Scalar * rhs.f + lhs.f * rhs.Scalar + outerProduct[ 0 ], lhs.Scalar * rhs.g + lhs.g * rhs.Scalar + outerProduct[ 1 ], lhs.Scalar * rhs.h + lhs.h * rhs.Scalar + outerProduct[ 2 ] );
        }

        /// <summary>
        /// Geometric product between a Spinor3D and a SpinorDual3D.
        /// </summary>
        /// <param name="lhs">The left Spinor3D value to multiply.</param>
        /// <param name="rhs">The right SpinorDual3D value to multiply.</param>
        /// <returns>Returns a SpinorDual3D.</returns>
        public static SpinorDual3D operator& (Spinor3D lhs, SpinorDual3D rhs)
        {
            double[] outerProduct = Vector3D.OuterProduct( lhs, rhs );
            // The trivector multiplies each plane component with a negative sign, because the
            // pseudoscalar times a bivector gives minus the vector part.
            return new SpinorDual3D( lhs.Scalar * rhs.f - lhs.f * rhs.TriVector + outerProduct[ 0 ], lhs.Scalar * rhs.g - lhs.g * rhs.TriVector + outerProduct[ 1 ], lhs.Scalar * rhs.h - lhs.h * rhs.TriVector + outerProduct[ 2 ], lhs.Scalar * rhs.TriVector + Vector3D.InnerProduct( lhs, rhs ) );
        }

        /// <summary>
        /// Adds a Spinor3D to another Spinor3D.
        /// </summary>
        /// <param name="lhs">The left value in addition.</param>
        /// <param name="rhs">The right value in addition.</param>
        /// <returns>Returns a Spinor3D.</returns>
        public static Spinor3D operator+ ( Spinor3D lhs, Spinor3D rhs )
        {
            return new Spinor3D( lhs.Scalar + rhs.Scalar, lhs.f + rhs.f, lhs.g + rhs.g, lhs.h + rhs.h );
        }

        /// <summary>
        /// Subtract a Spinor3D by another Spinor3D.
        /// </summary>
        /// <param name="lhs">The left value in subtraction.</param>
        /// <param name="rhs">The right value in subtraction.</param>
        /// <returns>Returns a Spinor3D.</returns>
        public static Spinor3D operator- ( Spinor3D lhs, Spinor3D rhs )
        {
            return new Spinor3D( lhs.Scalar - rhs.Scalar, lhs.f - rhs.f, lhs.g - rhs.g, lhs.h - rhs.h );
        }

        /// <summary>
        /// Negates the Spinor.
        /// </summary>
        /// <param name="rhs">Spinor3D value to negate.</param>
        /// <returns>Returns the negative of Spinor.</returns>
        public static Spinor3D operator- ( Spinor3D rhs )
        {
            return new Spinor3D( -rhs.scalar, -rhs.f, -rhs.g, -rhs.h );
        }

        /// <summary>
        /// Returns a string format of the object.
        /// </summary>
        /// <returns>The contents formatted in a string.</returns>
        public override string ToString()
        {
            return string.Format( "{0}, {1}", this.scalar, this.BiVector );
        }

        #endregion

        /// <summary>
        /// Represents an x plane value.
        /// </summary>
        public double X
        {
            get { return this.f; }
            // The private setters keep X, Y and Z read-only from outside; the f, g and h fields
            // stay public and writable.
            private set { this.f = value; }
        }

        /// <summary>
        /// Represents an y plane value.
        /// </summary>
        public double Y
        {
            get { return this.g; }
            private set { this.g = value; }
        }

        /// <summary>
        /// Represents an z plane value.
        /// </summary>
        public double Z
        {
            get { return this.h; }
            private set { this.h = value; }
        }
    }
}
