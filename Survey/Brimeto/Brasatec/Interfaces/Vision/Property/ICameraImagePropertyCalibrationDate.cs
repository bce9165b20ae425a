/*
 * Calibration date, readable as both a camera property and an image property.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface ICameraImagePropertyCalibrationDate : ICameraProperty, IImageProperty
	{
		DateTime CalibrationDate { get; }
	}
}
