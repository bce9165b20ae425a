namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
	/// <summary>
	/// The type of a camera features.
	/// </summary>
	/// <typeparam name="TCameraFeature">The type of camera feature this CameraFeatureType represents.</typeparam>
	/// <remarks>
	/// Camera features can be found by calling <see cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.GetFeature{TCameraFeature}"/> and passing in a CameraFeatureType.
	/// </remarks>
	/// <example>
	/// <para>
	/// The <c>var image = camera.GetFeature(CameraFeatureType.Image);</c> returns a camera feature of type <see cref="ICameraFeatureImage"/>.
	/// </para>
	/// <para>
	/// The <c>ICameraFeaturePanorama panorama = camera.GetFeature(CameraFeatureType.Panoramic);</c> returns a camera feature of type <see cref="ICameraFeaturePanorama"/>.
	/// </para>
	/// </example>
	public class CameraFeatureType<TCameraFeature> : CameraFeatureType
		where TCameraFeature : ICameraFeature
	{
		/// <summary>
		/// The name of this camera feature type.
		/// </summary>
		private readonly string name;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">The name of this camera feature type.</param>
		public CameraFeatureType(string name)
		{
			// The name is the only state; two feature types with the same name are still different
			// objects unless the base type defines equality.
			this.name = name;
		}

		/// <summary>
		/// Returns the name of this camera feature type.
		/// </summary>
		/// <returns>The name of this camera feature type.</returns>
		public override string ToString()
		{
			// The bare name is returned, so for example CameraFeatureType.Video prints as
			// "CameraFeatureVideo".
			return this.name;
		}
	}
}
