namespace Brimeto.Ems.Bsi.Device
{
	/// <summary>
	/// Where a receiver's corrections come from; the names are handed to the receiver as text.
	/// </summary>
	public enum CorrectionDataSourceType : int
	{
		Ntrip = 0,
		Msr = 1,
		Cmr = 2,
		LocalBase = 3,
		Usb = 4,
		BT = 5,
		HXWaypoint = 6,
		Rinex = 7,
	}

	/// <summary>
	/// The receiver family: R for the R series, SP for the SP series.
	/// </summary>
	public enum InstrumentSeries : int
	{
		R = 0,
		SP = 1,
	}
}
