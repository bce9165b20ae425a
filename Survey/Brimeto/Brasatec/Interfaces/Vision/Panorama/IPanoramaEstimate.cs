/*
 * Panorama estimate with progress, a time estimate, and total and completed image counts.
 */
using System;
using Brimeto.Brasatec.Interfaces.Utilities.Time;

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
	public interface IPanoramaEstimate
	{
		int Progress { get; }
		ITimeEstimate TimeEstimate { get; }
		int ImagesTotal { get; }
		int ImagesCompleted { get; }
	}
}
