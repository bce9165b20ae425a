/*
 * Exposes a camera lens's distortion model: a LensType aliased from
 * Brimeto.Vce.Geometry.OpticLens, an angular magnification, four symmetric coefficients, and row
 * and column asymmetric ones.
 */
using LensType = Brimeto.Vce.Geometry.OpticLens.LensType;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	/// <summary>
	/// Lens distortion model of the camera.
	/// </summary>
	public interface IImagePropertyIntrinsicDistortion : ICameraProperty, IImageProperty
	{
		LensType Lens { get; }
		double AngularMagnification { get; }
		double Symmetric2 { get; }
		double Symmetric4 { get; }
		double Symmetric6 { get; }
		double Symmetric8 { get; }
		double AsymmetricRow { get; }
		double AsymmetricCol { get; }
	}
}
