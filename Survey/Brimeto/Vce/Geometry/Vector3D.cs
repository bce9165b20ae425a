using System;

using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// Class representing a 3 dimensional Euclidean Vector
    /// </summary>
    public partial struct Vector3D : IVector3D
    {
        /// <summary>
        /// Represents the x-axis value.
        /// </summary>
        public double f;
        /// <summary>
        /// Represents the y-axis value.
        /// </summary>
        public double g;
        /// <summary>
        /// Represents the z-axis value.
        /// </summary>
        public double h;

        /// <summary>
        /// Crossproduct computation of VectorX by VectorY.
        /// The crossproduct results in a VectorZ.
        /// </summary>
        /// <param name="vector1">VectorX A 3 Dimensional Vector.</param>
        /// <param name="vector2">VectorY A 3 Dimensional Vector.</param>
        /// <note>I.E. VectorX * VectorY = VectorZ </note>
        public static Vector3D CrossProduct( ref Vector3D vector1, ref Vector3D vector2 )
        {
            Vector3D outputVector = new Vector3D( vector1.g * vector2.h - vector1.h * vector2.g, vector1.h * vector2.f - vector1.f * vector2.h, vector1.f * vector2.g - vector1.g * vector2.f );
            return outputVector;
        }

        /// <summary>
        /// Dotproduct computation of VectorX and VectorY.
        /// The dotproduct result in a double.
        /// I.E. VectorX * VectorY = double.
        /// </summary>
        /// <param name="vector1">VectorX A 3 Dimensional Vector.</param>
        /// <param name="vector2">VectorY A 3 Dimensional Vector.</param>
        public static double DotProduct( ref Vector3D vector1, ref Vector3D vector2 )
        {
            return vector1.f * vector2.f + vector1.g * vector2.g + vector1.h * vector2.h;
        }

        #region Properties

        /// <summary>
        /// Checks if x, y, and z values are NaN.
        /// </summary>
        public bool Is3D
        {
            get
            {
                return !double.IsNaN( this.f ) && !double.IsNaN( this.g ) && ( double.IsNaN( this.h ) == false );
            }
        }

        /// <summary>
        /// Type conversion to Vector.
        /// </summary>
        public Vector Vector
        {
            get
            {
                double[] values = new double[ 3 ];
                values[ 0 ] = this.f;
                values[ 1 ] = this.g;
                values[ 2 ] = this.h;
                return new Vector( values );
            }
        }

        #endregion

        #region Operators

        /// <summary>
        /// Negates a Vector3D.
        /// </summary>
        /// <param name="vector">The vector to negate.</param>
        /// <returns>Returns the negative Vector3D Value.</returns>
        public static Vector3D operator- ( Vector3D vector )
        {
            return new Vector3D( -vector.f, -vector.g, -vector.h );
        }

        /// <summary>
        /// Subtracts a Vector3D from another Vector3D.
        /// </summary>
        /// <param name="lhs">The left Vector3D value in subtraction.</param>
        /// <param name="rhs">The right Vector3D value in subtraction.</param>
        /// <returns>Returns a Vector3D.</returns>
        public static Vector3D operator- ( Vector3D lhs, Vector3D rhs )
        {
            return new Vector3D( lhs.f - rhs.f, lhs.g - rhs.g, lhs.h - rhs.h );
        }

        /// <summary>
        /// Adds a Vector3D to another Vector3D.
        /// </summary>
        /// <param name="lhs">The left Vector3D value in addition.</param>
        /// <param name="rhs">The right Vector3D value in addition</param>
        /// <returns>Returns a Vector3D.</returns>
        public static Vector3D operator+ ( Vector3D lhs, Vector3D rhs )
        {
            return new Vector3D( lhs.f + rhs.f, lhs.g + rhs.g, lhs.h + rhs.h );
        }

        /// <summary>
        /// Multiplies a Vector3D by another Vector3D.
        /// Returns <see cref="Vector3D.DotProduct(ref Vector3D, ref Vector3D)"/>.
        /// </summary>
        /// <param name="lhs">The left Vector3D value in multiplication.</param>
        /// <param name="rhs">The right Vector3D value in multiplication.</param>
        /// <returns>Returns a double.</returns>
        public static double operator* ( Vector3D lhs, Vector3D rhs )
        {
            // When either vector has a NaN component, the z term is dropped and only the
            // horizontal f and g product is returned.
            return ( lhs.Is3D && rhs.Is3D ) ? Vector3D.DotProduct( ref lhs, ref rhs ) : lhs.f * rhs.f + lhs.g * rhs.g;
        }

        /// <summary>
        /// Cross products a Vector3D by another Vector3D.
        /// Returns <see cref="Vector3D.CrossProduct(ref Vector3D, ref Vector3D)"/>
        /// </summary>
        /// <param name="lhs">The left Vector3D value to cross multiply.</param>
        /// <param name="rhs">The right Vector3D value to cross multiply.</param>
        /// <returns>Returns a Vector3D.</returns>
        public static Vector3D operator^ ( Vector3D lhs, Vector3D rhs )
        {
            return Vector3D.CrossProduct( ref lhs, ref rhs );
        }

        /// <summary>
        /// Multiplies the Transpose of a Vector3D by another Vector3D and returns a Matrix.
        /// </summary>
        /// <param name="lhs">The left Vector3D value to transpose and multiply.</param>
        /// <param name="rhs">The right Vector3D value to multiply.</param>
        /// <returns>Returns a Matrix.</returns>
        public static Matrix operator% ( Vector3D lhs, Vector3D rhs )
        {
            return lhs.Vector % rhs.Vector;
        }

        /// <summary>
        /// Multiplies a scalar with a Vector3D.
        /// </summary>
        /// <param name="lhs">the scalar value.</param>
        /// <param name="rhs">The Vector3D value</param>
        /// <returns>Returns a Vector3D.</returns>
        public static Vector3D operator* ( double lhs, Vector3D rhs )
        {
            return new Vector3D( lhs * rhs.f, lhs * rhs.g, lhs * rhs.h );
        }

        /// <summary>
        /// Multiplies a scalar with a Vector3D.
        /// </summary>
        /// <param name="lhs">The Vector3D value.</param>
        /// <param name="rhs">The scalar value.</param>
        /// <returns>Returns a Vector3D.</returns>
        public static Vector3D operator* ( Vector3D lhs, double rhs )
        {
            return new Vector3D( lhs.f * rhs, lhs.g * rhs, lhs.h * rhs );
        }

        /// <summary>
        /// Divides a Vector3D by a scalar.
        /// </summary>
        /// <param name="vector">The Vector3D value.</param>
        /// <param name="scalar">The scalar value.</param>
        /// <returns>Returns a Vector3D.</returns>
        public static Vector3D operator/ ( Vector3D vector, double scalar )
        {
            // Division by zero gives infinities or NaN instead of throwing, because this is
            // floating-point arithmetic.
            double invScalar = 1.0 / scalar;
            return new Vector3D( vector.f * invScalar, vector.g * invScalar, vector.h * invScalar );
        }

        /// <summary>
        /// Wdege Product: 
        /// Geometric product between w Vector3D and a Vector3D.
        /// </summary>
        /// <param name="lhs">The left Vector3D value to geometric multiply.</param>
        /// <param name="rhs">The right Vector3D value to geometric multiple.</param>
        /// <returns>Return a Spinor3D.</returns>
        public static Spinor3D operator& (Vector3D lhs, Vector3D rhs)
        {
            // The operands are deliberately swapped in OuterProduct, because its sign convention
            // is the reverse of CrossProduct. Spinor3D.RotateCCW depends on this.
            return new Spinor3D( lhs * rhs, Vector3D.OuterProduct( rhs, lhs ) );
        }

        /// <summary>
        /// Geometric product between a Vector3D and a BiVector3D.
        /// </summary>
        /// <param name="lhs">The left Vector3D value to geometric multiply.</param>
        /// <param name="rhs">The right BiVector3D value to geometric multiple.</param>
        /// <returns>Return a SpinorDual3D.</returns>
        public static SpinorDual3D operator& (Vector3D lhs, BiVector3D rhs)
        {
            // The bivector components become the vector part and their inner product becomes the
            // trivector.
            return new SpinorDual3D( Vector3D.OuterProduct( lhs, rhs ), Vector3D.InnerProduct( lhs, rhs ) );
        }

        /// <summary>
        /// Geometric product between a Vector3D and a Spinor3D.
        /// </summary>
        /// <param name="lhs">The left Vector3D value to geometric multiply.</param>
        /// <param name="rhs">The right Spinor3D value to geometric multiple.</param>
        /// <returns>Return a SpinorDual3D.</returns>
        public static SpinorDual3D operator& (Vector3D lhs, Spinor3D rhs)
        {
            double[] outerProduct = Vector3D.OuterProduct( lhs, rhs );
            // The spinor's bivector enters the outer product through its IVector3D components.
            return new SpinorDual3D( lhs.f * rhs.scalar + outerProduct[ 0 ], lhs.g * rhs.scalar + outerProduct[ 1 ], lhs.h * rhs.scalar + outerProduct[ 2 ], Vector3D.InnerProduct( lhs, rhs ) );
        }

        #endregion
        #region Constructors

        /// <summary>
        /// This constructs a Vector3D from x, y, and z values.
        /// </summary>
        /// <param name="f">x-axis value.</param>
        /// <param name="g">y-axis value.</param>
        /// <param name="h">z-axis value.</param>
        public Vector3D(double f, double g, double h)
        {
            this.f = f;
            this.g = g;
            this.h = h;
        }

        /// <summary>
        /// This constructs a Vector3D.
        /// </summary>
        /// <param name="values">Double array representing the x, y, and z values.</param>
        public Vector3D(double[] values) : this(values[0], values[1], values[2])
        {
        }
        #endregion
        #region Properties

        /// <summary>
        /// Returns the x value of the Vector3D.
        /// </summary>
        public double X
        {
            get
            {
                return this.f;
            }
        }

        /// <summary>
        /// Returns the y value of the Vector3D.
        /// </summary>
        public double Y
        {
            get
            {
                return this.g;
            }
        }

        /// <summary>
        /// Returns the z value of the Vector3D.
        /// </summary>
        public double Z
        {
            get
            {
                return this.h;
            }
        }

        /// <summary>
        /// Indicates whether this vector is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return Vector3D.Valid( this );
            }
        }

        /// <summary>
        /// Returns the magnitude or length of the Vector3D.
        /// </summary>
        public double Magnitude
        {
            get
            {
                return Vector3D.GetMagnitude( this );
            }
        }

        /// <summary>
        /// Returns a unitized Vector3D.
        /// </summary>
        public Vector3D Direction
        {
            get
            {
                return new Vector3D( Vector3D.GetDirection( this ) );
            }
        }

        /// <summary>
        /// Returns a BiVector3D of the elements.
        /// </summary>
        public BiVector3D Dual
        {
            get
            {
                return new BiVector3D( this.f, this.g, this.h );
            }
        }

        /// <summary>
        /// Compares this to another object to see if they are membervise equal.
        /// Overrides Object.Equals(comparison).
        /// </summary>
        /// <param name="comparison">The other object to compare.</param>
        /// <returns>True if they are the same object, False if not, using near equality.</returns>
        public override bool Equals( object comparison )
        {
            // A boxed Vector3D compares tolerantly; any other type, including other IVector3D
            // structs, is unequal.
            return comparison is Vector3D ? Vector3D.Equals( this, (Vector3D)comparison ) : false;
        }

        /// <summary>
        /// Returns the hash code.
        /// Adds together the vector, and all components, hash codes.
        /// </summary>
        /// <returns>Hashcode of the total object.</returns>
        public override int GetHashCode()
        {
            // Because of the tolerant Equals, equal vectors may still produce different hashes.
            return base.GetHashCode() + this.f.GetHashCode() + this.g.GetHashCode() + this.h.GetHashCode();
        }

        /// <summary>
        /// Calculates the angle between two vectors.
        /// </summary>
        /// <param name="fromVec">from vector.</param>
        /// <param name="intoVec">into vector.</param>
        /// <returns>BiVector3D.</returns>
        public static BiVector3D AngleBetween( Vector3D fromVec, Vector3D intoVec )
        {
            Vector3D fromDir = fromVec.Direction;
            Vector3D intoDir = intoVec.Direction;
            // Both directions are unit vectors, so dp is the cosine and the cross-product
            // magnitude is the sine of the angle.
            double dp = fromDir * intoDir;
            Vector3D product = fromDir ^ intoDir;
            double productMagnitude = product.Magnitude;

            // Aligned vectors have no angle between them.
            if ( System.Math.Abs( dp - 1.0 ) < DoubleComparer.MAX_ANGULAR_DOT_PRODUCT_DISTANCE_1E10 && System.Math.Abs( productMagnitude ) < DoubleComparer.MAX_ANGULAR_DOT_PRODUCT_DISTANCE_1E10 )
            { return BiVector3D.Zero; }

            // Atan2 of sine and cosine gives an angle in [0, π] that stays accurate near 0 and π,
            // where Acos loses precision.
            double magnitude = System.Math.Atan2( productMagnitude, dp );
            // Opposite vectors give a near-zero cross product, so the plane direction cannot be
            // determined there.
            BiVector3D b = product.Dual;
            BiVector3D c = b.Direction;
            // The result's magnitude is the angle in radians and its direction is the rotation
            // plane. For example, x to y gives a magnitude of π/2 in the xy plane.
            return magnitude * c;
        }

        /// <summary>
        /// Returns a string representation of the object.
        /// </summary>
        /// <returns>A string holding the contents of the object.</returns>
        public override string ToString()
        {
            return string.Format( "x:[{0}] y:[{1}] z:[{2}]", this.f, this.g, this.h );
        }

        /// <summary>
        /// Whether the vector has been set.
        /// </summary>
        /// <param name="vector">The IVector3D.</param>
        /// <returns>Returns false if any value is NaN.</returns>
        public static bool Valid( IVector3D vector )
        {
            // A value counts as unset when any component is NaN; infinities still count as valid.
            return ( double.IsNaN( vector.X ) || double.IsNaN( vector.Y ) || double.IsNaN( vector.Z ) ) == false;
        }

        /// <summary>
        /// Compares two IVector3D to see if they are equal with some using <see cref="Brimeto.Geodetic.Math.DoubleComparer.Equals(double, double, DoubleComparer.SignificantDigits, double)"/>.
        /// </summary>
        /// <param name="vec1">The first IVector3D to be compared.</param>
        /// <param name="vec2">The second IVector3D to be compared.</param>
        /// <returns>Whether or not the two vectors are equal.</returns>
        public static bool Equals( IVector3D vec1, IVector3D vec2 )
        {
            return DoubleComparer.Equals( vec1.X, vec2.X ) && DoubleComparer.Equals( vec1.Y, vec2.Y ) && DoubleComparer.Equals( vec1.Z, vec2.Z );
        }

        /// <summary>
        /// Represents the zero value of a Vector3D.
        /// </summary>
        public static Vector3D Zero
        {
            get
            {
                return new Vector3D( 0f, 0f, 0f );
            }
        }

        /// <summary>
        /// Represents an invalid Vector3D value.
        /// </summary>
        public static Vector3D Invalid
        {
            get
            {
                return new Vector3D( double.NaN, double.NaN, double.NaN );
            }
        }

        /// <summary>
        /// Scales the first IVector3D by the second IVector3D.
        /// </summary>
        /// <param name="vector1">The IVector3D to be scaled.</param>
        /// <param name="vector2">The vector by which to scale vector1.</param>
        /// <returns>The magnitude of the scaled vector.</returns>
        public static double InnerProduct(IVector3D vector1, IVector3D vector2)
        {
            return vector1.X * vector2.X + vector1.Y * vector2.Y + vector1.Z * vector2.Z;
        }

        /// <summary>
        /// Returns the cross multiplication of the IVector3D by the IVector3D.
        /// </summary>
        /// <param name="vector1">The IVector3D to be scaled.</param>
        /// <param name="vector2">The vector by which to scale vector1.</param>
        /// <returns>The scale vector as a double[]. </returns>
        public static double[] OuterProduct( IVector3D vector1, IVector3D vector2 )
        {
            double[] output = new double[ 3 ];
            // The signs are the negated cross product, v2 × v1, which the geometric products rely
            // on. For example, x and y give (0, 0, -1).
            output[ 0 ] = vector1.Z * vector2.Y - vector1.Y * vector2.Z;
            output[ 1 ] = vector1.X * vector2.Z - vector1.Z * vector2.X;
            output[ 2 ] = vector1.Y * vector2.X - vector1.X * vector2.Y;
            return output;
        }
        /// <summary>
        /// Determines the magnitude of a vector, i.e., its square root.
        /// </summary>
        /// <param name="vector">The vector for which to find the magnitude.</param>
        /// <returns>The square root of a vector scaled against itself.</returns>
        public static double GetMagnitude( IVector3D vector )
        {
            // A NaN component yields a NaN magnitude.
            return System.Math.Sqrt( Vector3D.InnerProduct( vector, vector ) );
        }

        #endregion
    }
}
