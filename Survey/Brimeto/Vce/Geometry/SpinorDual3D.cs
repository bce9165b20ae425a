using System;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// Represents a unit quaternion(scalar + <see cref="SpinorDual3D.TriVector"/>).
    /// </summary>
    public class SpinorDual3D : IVector3D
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
        /// Represents the triVector.
        /// </summary>
        public double triVector;

        /// <summary>
        /// Constructs a <see cref="SpinorDual3D"/> given f, g, h, and triVector values.
        /// </summary>
        /// <param name="f">Represents the x-axis value.</param>
        /// <param name="g">Represents the y-axis value.</param>
        /// <param name="h">Represents the z-axis value.</param>
        /// <param name="triVector">Represnts the triVector value.</param>
        public SpinorDual3D(double f, double g, double h, double triVector)
        {
            this.f = f;
            this.g = g;
            this.h = h;
            this.triVector = triVector;
        }

        /// <summary>
        /// Constructs a SpinorDual3D given the triVector and values.
        /// </summary>
        /// <param name="triVector">Represents the triVector value.</param>
        /// <param name="values">Double array represents the f, g, and h values.</param>
        public SpinorDual3D(double[] values, double triVector) : this(values[0], values[1], values[2], triVector)
        {
        }

        /// <summary>
        /// Returns the triVector value.
        /// </summary>
        public double TriVector
        {
            get
            {
                return this.triVector;
            }
        }

        /// <summary>
        /// Returns a Vector3D.
        /// </summary>
        public Vector3D Vector
        {
            get
            {
                return new Vector3D( this.f, this.g, this.h );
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
            // Any non-SpinorDual3D or null argument compares unequal. Equality is tolerant per
            // component through DoubleComparer.
            SpinorDual3D x = comparison as SpinorDual3D;
            // Vector3D.Equals reads X, Y and Z, which map to f, g and h here, so all four parts
            // are compared.
            return x != null && Vector3D.Equals( this, x ) && DoubleComparer.Equals( this.triVector, x.triVector );
        }

        /// <summary>
        /// Returns the hash code.
        /// Adds together the vector, and all components, hash codes.
        /// </summary>
        /// <returns>Hashcode of the total object.</returns>
        public override int GetHashCode()
        {
            // The hash adds the exact component hashes, so tolerantly but not exactly equal
            // instances may hash differently and should not serve as dictionary keys.
            return this.f.GetHashCode() + this.g.GetHashCode() + this.h.GetHashCode() + this.triVector.GetHashCode();
        }

        /// <summary>
        /// Multiply a SpinorDual3D by a Spinor3D.
        /// </summary>
        /// <param name="lhs">The left SpinorDual3D value.</param>
        /// <param name="rhs">The right Spinor3D value.</param>
        /// <returns>Returns a SpinorDual3D.</returns>
        public static SpinorDual3D operator& (SpinorDual3D lhs, Spinor3D rhs)
        {
            double[] outerProduct = Vector3D.OuterProduct( lhs, rhs );
            // This mirrors Spinor3D & SpinorDual3D with operands swapped; the sign of the outer
            // product follows the operand order.
            return new SpinorDual3D( lhs.f * rhs.Scalar - lhs.TriVector * rhs.f + outerProduct[ 0 ], lhs.g * rhs.Scalar - lhs.TriVector * rhs.g + outerProduct[ 1 ], lhs.h * rhs.Scalar - lhs.TriVector * rhs.h + outerProduct[ 2 ], lhs.TriVector * rhs.Scalar + Vector3D.InnerProduct( lhs, rhs ) );
        }

        /// <summary>
        /// Returns a string representation of the object.
        /// </summary>
        /// <returns>A string holding the contents of the object.</returns>
        public override string ToString()
        {
            return string.Format( "{0}, {1}", this.Vector, this.TriVector );
        }

        #region IVector3D Members

        /// <summary>
        /// Returns the x-axis value.
        /// </summary>
        public double X
        {
            get { return this.f; }
        }

        /// <summary>
        /// Returns the y-axis value.
        /// </summary>
        public double Y
        {
            get { return this.g; }
        }

        /// <summary>
        /// Returns the z-axis value.
        /// </summary>
        public double Z
        {
            get { return this.h; }
        }

        #endregion
    }
}
