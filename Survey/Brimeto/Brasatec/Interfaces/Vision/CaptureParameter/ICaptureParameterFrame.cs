/*
 * Panorama-only frame setting: lists the frame types, creates an IFrame for one type, and holds
 * the chosen frame.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterFrame : ICaptureParameter, IPanoramicCaptureParameter
	{
		IEnumerable<FrameType> ListAllFrameTypes();
		IFrame CreateFrame(FrameType frameType);
		IFrame Frame { get; set; }
	}
}
