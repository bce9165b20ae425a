using System;

namespace Brimeto.Vce.Geometry
{
	/// <summary>
	/// Holds parameters and implements functionality of optical system.
	/// </summary>
	public partial class OpticLens
	{
		private const double epsilon = 1e-12;

		/// <summary>
		///  Defines lens behavior concerning angles of incidence and emission.
		/// </summary>
		public enum LensType
		{
			/// <summary> Lens model is not known; no angles can be projected. </summary>
			Unknown,

			/// <summary> Angles of incidence and emission are related by perspective transformation. </summary>
			Rectilinear,

			/// <summary> Angles of incidence and emission are related by linear geometric rule. </summary>
			FTheta
		}

		// Defines entire class.
		private OpticLens.LensType type;
		private double[] lensDistortion = new double[7];
		private BiVector3D decenteringAngle = new BiVector3D(0.0, 0.0, 0.0);
		private double angularMagnification = 1.0;

		/// <summary>
		/// Sets osculating parameters for non-ideal (distorted) radial projection.
		/// </summary>
		/// <param name="lensType">Identifies the lens model.</param>
		/// <param name="lensDistortion">Radial distortion parameters given constant angular magnification, and maximum entrance to 7th            degree of entrance angle.</param>
		/// <param name="decenteringAngle">Vector angle of deviation from ideal pose in bivector notation.</param>
		/// <param name="angularMagnification">Osculating magnification (ratio of effective focal length to image dimension).</param>
		public OpticLens(
				OpticLens.LensType lensType,
				double[] lensDistortion,
				BiVector3D decenteringAngle,
				double angularMagnification
				)
		{
			// The decentering must lie in the x-y plane; any nonzero Z is rejected before any
			// field is set.
			if (decenteringAngle.Z != 0.0)
				throw new ArgumentOutOfRangeException("Generalized Magnification angle must be in 2dof (x and y) plane");

			// At least 4 coefficients are required. ExitAngle only reads the even indices from 2
			// upward, so a null array throws NullReferenceException here instead.
			if (lensDistortion.Length < 4)
				throw new ArgumentOutOfRangeException("Lens Distortion requires at least 4 polynomial coefficients");

			this.type = lensType;
			// The caller's array is stored by reference, so changing it afterwards changes this
			// lens. The getter hands out a copy.
			this.lensDistortion = lensDistortion;
			this.decenteringAngle = decenteringAngle;
			this.angularMagnification = angularMagnification;
		}

		/// <summary>
		/// Stub for newly refactored class.
		/// </summary>
		public OpticLens()
		{ }
 
		/// <summary>
		/// Validates all possible parameters including:
		/// Numeric Magnification,
		/// Polynomial Distortion,
		/// and Decentering Angle.
		/// </summary>
		public bool IsValid
		{
			get
			{
				bool isValid = true;

				// Only NaN coefficients make the lens invalid; infinities pass this check.
				foreach (double distortionTerm in this.lensDistortion)
				{
					if (Double.IsNaN(distortionTerm))
					{
						isValid = false;
						break;
					}
				}
				if ((this.type == LensType.Unknown) ||
					(isValid == false) ||
					(this.decenteringAngle.IsValid == false) ||
					Double.IsNaN(this.angularMagnification))
				{
					return false;
				}

				return true;
			}
		}

		///<summary> \return The kind of lens (defining angle projection behavior). </summary>
		public LensType Type
		{ get { return this.type; } }

		///<summary> \return A multiplying scalar to use against focal lengths, and divide image dimensions. </summary>
		public double AngularMagnification
		{ get { return this.angularMagnification; } }

		/// <summary>
		/// Represents a deep copy of distortion parameters.
		/// </summary>
		public double[] LensDistortion
		{ get { return (double[])this.lensDistortion.Clone(); } }

		///<summary> \return The deviation from ideal pose in 2DOF bivector notation. </summary>
		public BiVector3D DecenteringAngle
		{ get { return this.decenteringAngle.Clone(); } }

		/// <summary>
		/// Projects the angle of incidence in the object to emission angle of the associated ray at image plane.
		/// </summary>
		/// <remarks>
		/// Angle projection occurs in two ways:
		/// Rectilinear follows the mathematics of perspective projection.
		/// FTheta variety projects angles with scalar multiplication.
		/// \warning In all circumstances, Ideal angles are x times smaller than ideal angle of incidence.
		/// </remarks>
		/// <param name="objectAngle"> a Bivector denoting the incident ray.</param>
		/// <returns> Angle of emission at image where magnification is applied.</returns>
		public BiVector3D ExitAngle(BiVector3D objectAngle)
		{
			if (this.IsValid == false || objectAngle.IsValid == false)
				return BiVector3D.Invalid;

			// Despite its name, this holds the magnitude, not its square, until it is negated and
			// squared below.
			double rSquared = objectAngle.Magnitude;
			BiVector3D ideal;
			switch (this.type)
			{
				case LensType.Unknown:
				default:
					throw new InvalidOperationException("Unknown Lens Type can not supply exit angles");
				case LensType.Rectilinear:
					ideal = this.angularMagnification * objectAngle;
					break;
				case LensType.FTheta:
					// The zero test avoids calling Direction on a zero-length angle.
					if (objectAngle.Equals(BiVector3D.Zero))
					{
						ideal = BiVector3D.Zero;
					}
					else
					{
						ideal = this.angularMagnification * System.Math.Atan(rSquared) * objectAngle.Direction;
					}
					break;
			}
			// rSquared becomes -r². The loop then sums d[2]·(-r²) + d[4]·r⁴ + d[6]·(-r⁶) and so
			// on, with alternating signs. For r = 0.1 the first term is -0.01·d[2].
			rSquared *= -rSquared;
			double arc = 0.0;
			double term = rSquared;
			for (int j = 2; j < this.lensDistortion.Length; j += 2)
			{
				arc += this.lensDistortion[j] * term;
				term *= rSquared;
			}
			BiVector3D radial = arc * objectAngle;
			BiVector3D tangential = (-9.0 * rSquared) * this.decenteringAngle;
			// The sandwich product of the angle, the decentering and the angle again should be a
			// pure bivector; any scalar part beyond 1e-12 is treated as an internal error and
			// throws.
			Spinor3D pseudoScalar = objectAngle & this.decenteringAngle & objectAngle;
			if (System.Math.Abs(pseudoScalar.Scalar) > epsilon)
				throw new InvalidOperationException("Coding Error: Lens writes pseudo-scalar (spinors real part) when transforming angles");

			BiVector3D exit = pseudoScalar.BiVector;
			return ideal + radial + tangential + exit;
		}

		/// <summary>
		/// Projects the angle of emission at the image through adjustments to the entrance angle in the object.
		/// <\remarks>
		/// Angle Projection works two ways:
		/// Rectilinear follows the mathematic rules of perspective projection (establishing pinhole camera behaviors).
		/// FTheta involves scalar multiplicaitons to emission angles equal to ray distances.
		/// </remarks>
		/// \warning In all circumstantces ideal exit angles are x-times greater in magnitude than ideal entrance angle.
		/// </summary>
		/// <param name="imageAngle"> a Bivector denoting the emitted ray.</param>
		/// <returns> Angle of incedence at the object, adjusted for image distortion.</returns>
		public BiVector3D EntranceAngle(BiVector3D imageAngle)
		{
			if (this.IsValid == false || imageAngle.IsValid == false)
				return BiVector3D.Invalid;

			// A zero image angle returns zero directly, which skips Direction on a zero vector.
			if (imageAngle.Equals(BiVector3D.Zero))
				return BiVector3D.Zero;

			BiVector3D outIdeal = imageAngle;

			BiVector3D direction = outIdeal.Direction;
			// For Rectilinear this ratio is already the ideal entrance angle; FTheta replaces it
			// with tan(rho / magnification) along the same direction.
			BiVector3D inIdeal = outIdeal / this.angularMagnification;
			switch (this.type)
			{
				case LensType.Unknown:
				default:
					throw new InvalidOperationException("UnknownLensType can not supply entrance angles");
				case LensType.Rectilinear:
					//in this case, entrance angle is exactly proportional to exit angle: no work to do.
					break;
				case LensType.FTheta:
					double rho = outIdeal.Magnitude;
					if (rho > epsilon)
					{
						inIdeal = System.Math.Tan(rho / this.angularMagnification) * direction;
					}
					else
					{
						inIdeal = BiVector3D.Zero;
					}
					break;
			}
			// The name says squared, but this is sqrt(1e-12) = 1e-6. It serves both as the
			// finite-difference step and as the relative convergence tolerance.
			double epsSquared = System.Math.Sqrt(epsilon);
			double bound = epsSquared * inIdeal.Magnitude;
			// Newton iteration refines the ideal guess so that ExitAngle matches the image angle.
			// It runs at most 25 times and returns the last estimate, even if it has not
			// converged.
			for (int i = 0; i < 25; ++i)
			{
				double[,] inverseJacobian = this.InverseJacobian(inIdeal, epsSquared);
				BiVector3D residual = outIdeal - this.ExitAngle(inIdeal);
				// Only x and y are corrected; Z stays as it was, which matches the 2D Jacobian
				// used.
				BiVector3D deltaEntrance = new BiVector3D(
					inverseJacobian[0, 0] * residual.X + inverseJacobian[0, 1] * residual.Y,
					inverseJacobian[1, 0] * residual.X + inverseJacobian[1, 1] * residual.Y,
					0);
				inIdeal += deltaEntrance;
				if (deltaEntrance.Magnitude < bound)
				{
					break;
				}
			}
			return inIdeal;
		}
		
		/// <summary>
		/// Determines optic lens similarity between objects.
		/// </summary>
		public override bool Equals(object obj)
		{
			OpticLens guess = obj as OpticLens;
			if (guess == null)
				return false;
			if (this.angularMagnification != guess.angularMagnification)
				return false;
			if (this.decenteringAngle.Equals(guess.decenteringAngle) == false)
				return false;
			if (this.lensDistortion.Length != guess.lensDistortion.Length)
				return false;
			for (int i = 0; i < this.lensDistortion.Length; ++i)
			{
				// This reads the copying getter for every element, so the other lens's array is
				// cloned on each pass.
				if (this.lensDistortion[i] != guess.LensDistortion[i])
					return false;
			}
			if (this.type != guess.type)
				return false;
			return true;
		}

		/// <summary>
		/// Sum copies of types with incomplete type knowledge.
		/// </summary>
		public override int GetHashCode()
		{
			// Only the compared values are hashed, so lenses that Equals calls equal hash alike.
			return this.angularMagnification.GetHashCode() +
					this.decenteringAngle.GetHashCode() +
					System.Collections.StructuralComparisons.StructuralEqualityComparer.GetHashCode(this.lensDistortion) +
					this.type.GetHashCode();
		}
	}
}
