using System;

namespace Brimeto.Vce.Geometry
{
	/// <summary>
	/// Uncacheable vector with components representing the dual-basis coefficients of x, y, z ground-space axes.
	/// </summary>
	public struct BiVector3D : IVector3D
	{
		/// <summary>
		/// Coefficient of _1g_2g dual basis
		/// </summary>
		public double f;

		/// <summary>
		/// Coefficient of _3g_1g dual basis
		/// </summary>
		public double g;

		/// <summary>
		/// Coefficient of _2g_3g dual basis
		/// </summary>
		public double h;

		/// <summary> Creates a deep copy of its parameter."/>
		public BiVector3D(BiVector3D vector)
			: this(vector.f, vector.g, vector.h)
		{ }

		/// <summary>
		/// Constructor takes three components of a dual basis [_1g_2g,_2g_3g,_3g_1g].
		/// </summary>
		public BiVector3D(double f, double g, double h)
		{
			// Components are stored as given, in f, g, h order.
			this.f = f;
			this.g = g;
			this.h = h;
		}

		/// <summary>
		/// Constructor takes vector of three ground-space components [_1g_2g,_2g_3g,_3g_1g].
		/// </summary>
		public BiVector3D(double[] values)
			: this(values[0], values[1], values[2])
		{ }

		/// <summary> Creates a deep copy. Implemented to satisfy IVector3D.Clone"/>
		public BiVector3D Clone()
		{ return new BiVector3D(f, g, h); }

		/// <summary> Returns true if vector is numerically valid. Satisfies IVector3D.IsValid"/>
		public bool IsValid
		{ get { return Vector3D.Valid(this); } }

		/// <summary>
		/// Shared instance of zero bivector.
		/// </summary>
		public static BiVector3D Zero
		{ get { return new BiVector3D(0.0, 0.0, 0.0); } }

		/// <summary>
		/// Shared instance of invalid bivector, makes comparisons easier.
		/// </summary>
		public static BiVector3D Invalid
		{ get { return new BiVector3D(double.NaN, double.NaN, double.NaN); } }

		///<summary> \return The vector dual of this bivector, up to a sign. </summary>
		public Vector3D Dual
		{
			// Each component is negated, so Dual of (1, 2, 3) is the vector (-1, -2, -3); the sign
			// flip is part of the convention every caller of Dual relies on.
			get { return new Vector3D(-f, -g, -h); }
		}

		/// <summary>
		/// \returns true if passed an equivalent bivector.
		/// </summary>
		public override bool Equals(object comparison)
		{
			// Only a boxed BiVector3D can compare equal; a Vector3D holding the same numbers
			// returns false.
			return comparison is BiVector3D ? Vector3D.Equals(this, (IVector3D)comparison) : false;
		}

		/// <summary>
		/// Used by other "cachable" vector types.
		/// </summary>
		public override int GetHashCode()
		{
			// The base struct hash is added to the component hashes, so equal bivectors only share
			// a hash when that base value is the same for both.
			return base.GetHashCode() + this.f.GetHashCode() + this.g.GetHashCode() + this.h.GetHashCode();
		}

		///<summary> \return The magnitude of the bivector, defined as maximum scalar value of spinor (&) product with unit vector. </summary>
		public double Magnitude
		{
			get { return Vector3D.GetMagnitude(this); }
		}

		///<summary> \return The general representation of a non-euclidean direction in image space, represented by this. </summary>
		public BiVector3D Direction
		{
			get { return new BiVector3D(Vector3D.GetDirection(this)); }
		}

		///<summary> Computes the rotation spinor of a Bivector via exponential. </summary>
		public Spinor3D GetRotation()
		{ return Spinor3D.Exponential(-0.5 * this); }

		///<summary> \return The product of a double and bivector. </summary>
		public static BiVector3D operator *(double lhs, BiVector3D rhs)
		{ return new BiVector3D(lhs * rhs.f, lhs * rhs.g, lhs * rhs.h); }

		///<summary> \return The product of a bivector and double. </summary>
		public static BiVector3D operator *(BiVector3D lhs, double rhs)
		{ return new BiVector3D(rhs * lhs.f, rhs * lhs.g, rhs * lhs.h); }

		///<summary> \return A bivector whose each component is the corresponding one divided by a scalar. </summary>
		public static BiVector3D operator /(BiVector3D vector, double scalar)
		{ double f = 1.0 / scalar; return new BiVector3D(vector.f * f, vector.g * f, vector.h * f); }

		///<summary> \return The product of a bivector and vector, - dual spinor. </summary>
		public static SpinorDual3D operator &(BiVector3D lhs, Vector3D rhs)
		{
			// Bivector times vector puts the outer product into the first slot and the inner
			// product into the second, matching the SpinorDual3D constructor order.
			return new SpinorDual3D(
				Vector3D.OuterProduct(lhs, rhs),
				Vector3D.InnerProduct(lhs, rhs)
			);
		}

		///<summary> \return The product of a Bivector and Bivector. </summary>
		public static Spinor3D operator &(BiVector3D lhs, BiVector3D rhs)
		{
			// The inner product is negated to form the scalar part, so a bivector times itself
			// gives a negative scalar, as unit bivectors square to -1.
			return new Spinor3D(
				-Vector3D.InnerProduct(lhs, rhs),
				Vector3D.OuterProduct(lhs, rhs)
			);
		}

		///<summary> \return The product of a bivector and spinor. </summary>
		public static Spinor3D operator &(BiVector3D lhs, Spinor3D rhs)
		{
			// The spinor's own bivector part enters through the outer product, and its scalar part
			// scales lhs component by component below.
			double[] outerProduct = Vector3D.OuterProduct(lhs, rhs);
			return new Spinor3D(
				-Vector3D.InnerProduct(lhs, rhs),
				lhs.f * rhs.Scalar + outerProduct[0],
				lhs.g * rhs.Scalar + outerProduct[1],
				lhs.h * rhs.Scalar + outerProduct[2]
			);
		}

		///<summary> Inner product of bivectors (dot product). </summary>
		public static double operator *(BiVector3D lhs, BiVector3D rhs)
		{ return -Vector3D.InnerProduct(lhs, rhs); }

		///<summary> Cross product of bivectors (commutative between themselves). </summary>
		public static BiVector3D operator ^(BiVector3D lhs, BiVector3D rhs)
		{ return new BiVector3D(Vector3D.OuterProduct(lhs, rhs)); }

		///<summary> \return The vector addition between the two, bivectors. </summary>
		public static BiVector3D operator +(BiVector3D lhs, BiVector3D rhs)
		{
			return new BiVector3D(
					lhs.f + rhs.f,
					lhs.g + rhs.g,
					lhs.h + rhs.h
				);
		}

		///<summary> \return The vector subtraction between the two, bivectors. </summary>
		public static BiVector3D operator -(BiVector3D lhs, BiVector3D rhs)
		{
			return new BiVector3D(
					lhs.f - rhs.f,
					lhs.g - rhs.g,
					lhs.h - rhs.h
				);
		}

		///<summary> \return The bivector pointing in the opposite direction. </summary>
		public static BiVector3D operator -(BiVector3D rhs)
		{ return new BiVector3D(-rhs.f, -rhs.g, -rhs.h); }

		///<summary> A string of form BiVector3D.[xaxis, yaxis, zaxis] </summary>
		public override string ToString()
		{ return string.Format("BiVector3D.[{0},{1},{2}]", f, g, h); }

		///<summary> \return The first (x axis) ground-space component. </summary>
		public double X
		{ get { return f; } }

		///<summary> \return The second (y axis) ground-space component. </summary>
		public double Y
		{ get { return g; } }

		///<summary> \return The third (z axis) ground-space component. </summary>
		public double Z
		{ get { return h; } }
	}
}
