/*
 * Camera feature that reports its own type, lists and tests the capture parameter kinds it
 * supports, and creates a parameter object for a given kind.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
	public interface ICameraFeature
	{
		CameraFeatureType FeatureType { get; }
		bool IsSupported(CaptureParameterType captureParameterType);
		ICaptureParameter CreateCaptureParameter(CaptureParameterType type);
		IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
	}
}
