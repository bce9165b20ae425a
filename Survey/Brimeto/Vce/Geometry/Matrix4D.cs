using System;

namespace Brimeto.Vce.Geometry
{
	/// <summary>
	/// Homogenous transformation matrix.
	/// </summary>
	public class Matrix4D
	{
		/// <summary>
		/// Represents type of matrix parameters.
		/// </summary>
		public enum TransformType
		{
			/// <summary>
			/// Matrix represents the forward transformation to image coordinates from object coordinates.
			/// </summary>
			Normal,

			/// <summary>
			/// Matrix represents the inverse transformation to object coordinates from image coordinates.
			/// </summary>
			Inverse,

			/// <summary>
			/// Matrix represents the forward transformation to camera coordinates from object coordinates - constant to end of camera flash.
			/// </summary>
			ForwardFC,

			/// <summary>
			/// Matrix represents the inverse transformation to object coordinates from camera coordinates - constant to end of camera flash.
			/// </summary>
			ReverseFC
		}

		private double m11;
		private double m21;
		private double m31;
		private double m41;
		private double m12;
		private double m22;
		private double m32;
		private double m42;
		private double m13;
		private double m23;
		private double m33;
		private double m43;
		private double m14;
		private double m24;
		private double m34;
		private double m44;

		/// <summary>
		/// Initialize identity matrix.
		/// </summary>
		public Matrix4D()
		{
			m11 =
			m22 =
			m33 =
			m44 = 1.0;
		}

		/// <summary>
		/// Instantiates deep copy.
		/// </summary>
		/// <param name="a">The matrix to be copied.</param>
		public Matrix4D(Matrix4D a)
		{
			this.m11 = a.m11;
			this.m21 = a.m21;
			this.m31 = a.m31;
			this.m41 = a.m41;
			this.m12 = a.m12;
			this.m22 = a.m22;
			this.m32 = a.m32;
			this.m42 = a.m42;
			this.m13 = a.m13;
			this.m23 = a.m23;
			this.m33 = a.m33;
			this.m43 = a.m43;
			this.m14 = a.m14;
			this.m24 = a.m24;
			this.m34 = a.m34;
			this.m44 = a.m44;
		}

		/// <summary>
		/// Instantiates 4x4 matrix representing a rigid transformation.
		/// </summary>
		/// <param name="type">The physical meaning of the matrix.</param>
		/// <param name="rotationAtoB">3x3 submatrix representing rotation in first (most interior) 3 rows and 3 columns.</param>
		/// <param name="shiftAtoB">3 element vector representing shift in first 3 rows of fourth (last) column.</param>
		/// <remarks>Scale is assumed to be 1.</remarks> 
		public Matrix4D(Matrix4D.TransformType type, BiVector3D rotationAtoB, Vector3D shiftAtoB)
			: this(type, 1.0, rotationAtoB, shiftAtoB)
		{ }

		/// <summary>
		/// Instantiates 4x4 matrix representing a rigid transformation
		/// </summary>
		/// <param name="type">The physical meaning of the matrix.</param>
		/// <param name="scaleAtoB">Overall scale applied (being careful with signs for camera and ground).</param>
		/// <param name="rotationAtoB">Rotation from source to target coordinate systems encoded byt 3x3 submatrix.</param>
		/// <param name="shiftAtoB">Origin of B in A expressed in right handed A coordinates (scale*R*B apply properly).</param>
		public Matrix4D(
			Matrix4D.TransformType type,
			double scaleAtoB,
			BiVector3D rotationAtoB,
			Vector3D shiftAtoB)
			: this(type, scaleAtoB, rotationAtoB.GetRotation(), shiftAtoB)
		{ }

		/// <summary>
		/// Instantiates 4x4 matrix representing a rigid transformation
		/// </summary>
		/// <param name="type">The physical meaning of the matrix.</param>
		/// <param name="scaleAtoB">Overall scale applied (being careful with signs for camera and ground).</param>
		/// <param name="spinor">Rotation from source to target coordinate systems encoded byt 3x3 submatrix.</param>
		/// <param name="shiftAtoB">Origin of B in A expressed in right handed A coordinates (scale*R*B apply properly).</param>
		public Matrix4D(Matrix4D.TransformType type, double scaleAtoB, Spinor3D spinor, Vector3D shiftAtoB)
		{
			double[,] rotation;
			// Forward types use the counterclockwise rotation matrix and keep the scale; inverse
			// types use the clockwise matrix and the reciprocal scale. A scale of zero gives
			// infinite entries on the inverse path.
			if (type == Matrix4D.TransformType.Normal || type == Matrix4D.TransformType.ForwardFC)
			{
				rotation = spinor.MatrixCCW;
			}
			else
			{
				rotation = spinor.MatrixCW;
				scaleAtoB = 1.0 / scaleAtoB;
			}
			// Every rotation entry is scaled; for inverse types the scale is already the
			// reciprocal, so a scale of 2 becomes 0.5 here.
			this.m11 = scaleAtoB * rotation[0, 0];
			this.m21 = scaleAtoB * rotation[1, 0];
			this.m31 = scaleAtoB * rotation[2, 0];
			// The bottom row stays (0, 0, 0, 1), so the matrix remains an affine transform and
			// TransformVector can leave out the homogeneous divide.
			this.m41 = 0.0;
			this.m12 = scaleAtoB * rotation[0, 1];
			this.m22 = scaleAtoB * rotation[1, 1];
			this.m32 = scaleAtoB * rotation[2, 1];
			this.m42 = 0.0;
			this.m13 = scaleAtoB * rotation[0, 2];
			this.m23 = scaleAtoB * rotation[1, 2];
			this.m33 = scaleAtoB * rotation[2, 2];
			this.m43 = 0.0;

			// Normal and ForwardFC take the last column unchanged.
			if (type == Matrix4D.TransformType.Normal || type == Matrix4D.TransformType.ForwardFC)
			{
				this.m14 = shiftAtoB.X;
				this.m24 = shiftAtoB.Y;
				this.m34 = shiftAtoB.Z;
				this.m44 = 1.0;
				return;
			}
			this.m14 = -scaleAtoB * (rotation[0, 0] * shiftAtoB.X + rotation[0, 1] * shiftAtoB.Y + rotation[0, 2] * shiftAtoB.Z);
			this.m24 = -scaleAtoB * (rotation[1, 0] * shiftAtoB.X + rotation[1, 1] * shiftAtoB.Y + rotation[1, 2] * shiftAtoB.Z);
			this.m34 = -scaleAtoB * (rotation[2, 0] * shiftAtoB.X + rotation[2, 1] * shiftAtoB.Y + rotation[2, 2] * shiftAtoB.Z);
			this.m44 = 1.0;
		}

		/// <summary> \returns The matrix product of the two matrices as this. </summary>
		public static Matrix4D Multiply(Matrix4D a, Matrix4D b)
		{
			// result starts as an identity matrix, but every element is overwritten below.
			Matrix4D result = new Matrix4D();
			// Each sum takes a row index from b and a column index from a in the field names. Keep
			// the same index pattern in all sixteen lines, or the product order changes.
			result.m11 = a.m11 * b.m11 + a.m21 * b.m12 + a.m31 * b.m13 + a.m41 * b.m14;
			result.m21 = a.m11 * b.m21 + a.m21 * b.m22 + a.m31 * b.m23 + a.m41 * b.m24;
			result.m31 = a.m11 * b.m31 + a.m21 * b.m32 + a.m31 * b.m33 + a.m41 * b.m34;
			result.m41 = a.m11 * b.m41 + a.m21 * b.m42 + a.m31 * b.m43 + a.m41 * b.m44;
			result.m12 = a.m12 * b.m11 + a.m22 * b.m12 + a.m32 * b.m13 + a.m42 * b.m14;
			result.m22 = a.m12 * b.m21 + a.m22 * b.m22 + a.m32 * b.m23 + a.m42 * b.m24;
			result.m32 = a.m12 * b.m31 + a.m22 * b.m32 + a.m32 * b.m33 + a.m42 * b.m34;
			result.m42 = a.m12 * b.m41 + a.m22 * b.m42 + a.m32 * b.m43 + a.m42 * b.m44;
			result.m13 = a.m13 * b.m11 + a.m23 * b.m12 + a.m33 * b.m13 + a.m43 * b.m14;
			result.m23 = a.m13 * b.m21 + a.m23 * b.m22 + a.m33 * b.m23 + a.m43 * b.m24;
			result.m33 = a.m13 * b.m31 + a.m23 * b.m32 + a.m33 * b.m33 + a.m43 * b.m34;
			result.m43 = a.m13 * b.m41 + a.m23 * b.m42 + a.m33 * b.m43 + a.m43 * b.m44;
			result.m14 = a.m14 * b.m11 + a.m24 * b.m12 + a.m34 * b.m13 + a.m44 * b.m14;
			result.m24 = a.m14 * b.m21 + a.m24 * b.m22 + a.m34 * b.m23 + a.m44 * b.m24;
			result.m34 = a.m14 * b.m31 + a.m24 * b.m32 + a.m34 * b.m33 + a.m44 * b.m34;
			result.m44 = a.m14 * b.m41 + a.m24 * b.m42 + a.m34 * b.m43 + a.m44 * b.m44;
			return result;
		}

		/// <summary> Sets the x component of the translation part of the matrix.</summary>
		public double TranslateX
		{
			set { this.m14 = value; }
		}
		/// <summary> Sets the y component of the translation part of the matrix.</summary>
		public double TranslateY
		{
			set { this.m24 = value; }
		}
		/// <summary> Sets the z component of the translation part of the matrix.</summary>
		public double TranslateZ
		{
			set { this.m34 = value; }
		}

		/// <summary>
		/// Transforms a vector geometrically, just as Matrix4D.TransformVector, though this method is provided for completeness.
		/// </summary>
		/// <param name="vector">The Vector3D to be multiplied by transformation matrix.</param>
		/// <returns>The result of the multiplication (applying the transformation to the vector).</returns>
		public Vector3D TransformVector(Vector3D vector)
		{
			// The point is treated as homogeneous with w = 1, so the translation is always added.
			// The bottom row is ignored, so results are only correct for affine matrices.
			return new Vector3D(
				vector.f * this.m11 + vector.g * this.m12 + vector.h * this.m13 + this.m14,
				vector.f * this.m21 + vector.g * this.m22 + vector.h * this.m23 + this.m24,
				vector.f * this.m31 + vector.g * this.m32 + vector.h * this.m33 + this.m34
				);
		}

		/// <summary> \return true if all transformation parameters are within a nominal tolerance.</summary>
		public static bool operator ==(Matrix4D lhs, Matrix4D rhs)
		{
			// Elements match when they differ by less than 1e-12 in absolute terms, with no
			// relative scaling, so large translations must match just as closely as rotations. Any
			// NaN element makes the matrices unequal.
			const double EPSILON = 1e-12;
			// The reference check comes first so that two nulls count as equal; the casts to
			// object stop this operator from calling itself.
			if ((object)lhs == (object)rhs)
			{
				return true;
			}
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}
			if (Math.Abs(lhs.m11 - rhs.m11) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m21 - rhs.m21) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m31 - rhs.m31) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m41 - rhs.m41) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m12 - rhs.m12) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m22 - rhs.m22) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m32 - rhs.m32) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m42 - rhs.m42) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m13 - rhs.m13) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m23 - rhs.m23) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m33 - rhs.m33) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m43 - rhs.m43) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m14 - rhs.m14) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m24 - rhs.m24) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m34 - rhs.m34) >= EPSILON)
				return false;
			if (Math.Abs(lhs.m44 - rhs.m44) >= EPSILON)
				return false;
			return true;
		}

		/// <summary> \return true if any transformation parameter differs by a nominal tolerance.</summary>
		public static bool operator !=(Matrix4D lhs, Matrix4D rhs)
		{ return (lhs == rhs) == false; }

		/// <summary> \return The result of product. </summary>
		public static Matrix4D operator *(Matrix4D lhs, Matrix4D rhs)
		{ return Matrix4D.Multiply(lhs, rhs); }

		///<summary> Implemented for sanity of programmer. </summary>
		public override bool Equals(object rhs)
		{
			// The exact type must match, so a derived class never equals a Matrix4D.
			if (rhs == null || GetType() != rhs.GetType())
			{
				return false;
			}
			return this == (Matrix4D)rhs;
		}

		///<summary> Implemented for sanity of programmer. </summary>
		public override int GetHashCode()
		{
			// m42, m43 and m44 are left out of the hash. Exact hashing also sits alongside the
			// tolerance-based ==, so two matrices that compare equal can still hash differently.
			return this.m11.GetHashCode() ^
					this.m21.GetHashCode() ^
					this.m31.GetHashCode() ^
						this.m41.GetHashCode() ^
						this.m12.GetHashCode() ^
						this.m22.GetHashCode() ^
						this.m32.GetHashCode() ^
						this.m13.GetHashCode() ^
						this.m23.GetHashCode() ^
						this.m33.GetHashCode() ^
						this.m14.GetHashCode() ^
						this.m24.GetHashCode() ^
						this.m34.GetHashCode();
		}
	}
}
