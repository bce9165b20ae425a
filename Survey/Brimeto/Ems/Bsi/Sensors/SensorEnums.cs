namespace Brimeto.Ems.Bsi.Sensors
{
	/// <summary>
	/// The instrument a manager drives. EMS and ExternalBluetooth are the names the settings keep
	/// for the user's choice.
	/// </summary>
	public enum PositionInstrumentType : int
	{
		None = 0,
		ExternalProGnss = 1,
		InternalGnss = 2,
		ExternalOptical = 3,
		Smartphone = 4,
		EMS = 5,
		ExternalBluetooth = 6,
	}

	public enum PositionMonitorType : int
	{
		None = 0,
		ExternalProGnss = 1,
		InternalGnss = 2,
		ExternalOptical = 3,
		Smartphone = 4,
	}

	public enum PositionProviderType : int
	{
		Smartphone = 0,
		GnssInternal = 1,
	}

	/// <summary>
	/// The receiver driver to load: Gnss for the R series, the Atom ones for the SP series.
	/// </summary>
	public enum DriverCategory : int
	{
		Gnss = 0,
		AtomDriver = 1,
		AtomDriverSite = 2,
	}

	public enum InstrumentConnectionType : int
	{
		Bluetooth = 0,
	}
}
