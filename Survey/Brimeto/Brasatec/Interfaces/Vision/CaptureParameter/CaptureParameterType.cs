/*
 * Kinds of capture parameter, numbered 0 to 16 in order; WhiteBalance is 0 and therefore the
 * default value.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public enum CaptureParameterType
	{
		WhiteBalance,
		Brightness,
		BrightnessReferenceWindow,
		Sharpness,
		DynamicRange,
		VideoDigitalZoom,
		OpticalZoom,
		ImageFormat,
		Frame,
		PanoramaResolution,
		PanoramaOverlap,
		ImageResolution,
		VideoResolution,
		VideoQuality,
		FrameRateMaximum,
		PanoramaExposureMode,
		Zoom
	}
}
