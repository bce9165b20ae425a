/*
 * Root of every capture parameter, which reports its kind through Type.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameter
	{
		CaptureParameterType Type { get; }
	}
}
