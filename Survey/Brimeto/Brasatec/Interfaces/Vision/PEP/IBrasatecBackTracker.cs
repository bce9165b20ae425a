/*
 * Back tracker contract with property change notifications: it reports master visibility, grid
 * position, roll, pitch and yaw, and accepts a station setup or a position with standard
 * deviations.
 */
using System.ComponentModel;

namespace Brimeto.Brasatec.Interfaces.Vision.PEP
{
	public interface IBrasatecBackTracker : IBrasatecInterface, INotifyPropertyChanged
	{
		bool IsMasterVisible { get; }
		bool AreMultipleMastersVisible { get; }
		GridPosition Position { get; }
		double Roll { get; }
		double Pitch { get; }
		double Yaw { get; }
		void SetStationSetup(InstrumentType instrumentType, GridPosition position, double orientation, GridPosition stdDevGridPosition, double stdDevOrientation);
		void SetPosition(GridPosition position, GridPosition stdDevPosition);
	}
}
