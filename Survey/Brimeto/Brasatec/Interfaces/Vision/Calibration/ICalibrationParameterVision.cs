/*
 * Vision calibration parameter that exposes its kind as a read-only Type value.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
	public interface ICalibrationParameterVision
	{
		CalibrationParameterTypeVision Type { get; }
	}
}
