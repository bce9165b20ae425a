/*
 * Projector contract with property change notifications: it reports temperature, status, power
 * level, image completeness, distance and accuracy, and can restart, enable, disable, set
 * brightness and take an image placed by four grid positions.
 */
using System.ComponentModel;

namespace Brimeto.Brasatec.Interfaces.Vision.PEP
{
	public interface IBrasatecProjector : IBrasatecInterface, INotifyPropertyChanged
	{
		TemperatureStatus TemperatureStatus { get; }
		ProjectorStatus Status { get; }
		ProjectorPowerLevel PowerLevel { get; }
		bool ImageComplete { get; }
		double MetersToProjectionArea { get; }
		Accuracy Accuracy { get; }
		void Restart(RestartMode mode);
		void Enable();
		void Disable();
		void SetBrightness(int level);
		void SetImage(double distanceInMeter, byte[] imageBytes, string imageIdentifier, GridPosition p1, GridPosition p2, GridPosition p3, GridPosition p4);
	}
}
