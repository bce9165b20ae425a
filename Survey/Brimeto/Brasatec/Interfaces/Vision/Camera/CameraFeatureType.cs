namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
	/// <summary>
	/// A camera feature type
	/// </summary>
	public class CameraFeatureType
	{
		/// <summary>
		/// Specifies that a camera has the image camera feature.
		/// </summary>
		public static readonly CameraFeatureType<ICameraFeatureImage> Image =
			new CameraFeatureType<ICameraFeatureImage>("CameraFeatureImage");

		/// <summary>
		/// Specifies that a camera has the panoramic camera feature.
		/// </summary>
		public static readonly CameraFeatureType<ICameraFeaturePanorama> Panoramic =
			new CameraFeatureType<ICameraFeaturePanorama>("CameraFeaturePanoramic");

        /// <summary>
        /// Specifies that a camera has the video camera feature.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeatureVideo> Video =
            new CameraFeatureType<ICameraFeatureVideo>("CameraFeatureVideo");

        /// <summary>
        /// Specifies that a camera has the focus camera feature.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeatureFocus> Focus =
            new CameraFeatureType<ICameraFeatureFocus>("CameraFeatureFocus");
    }
}
