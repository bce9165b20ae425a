namespace Brimeto.Ems.Bsi.Communication
{
	/// <summary>
	/// Each value is the rate in bits per second, as it is sent to the receiver; Auto and
	/// Baudrate_NONE are not rates.
	/// </summary>
	public enum BaudRate : int
	{
		Baudrate_NONE = -1,
		Auto = 0,
		Baud38400 = 38400,
	}

	/// <summary>
	/// Each value is the number of data bits.
	/// </summary>
	public enum CharSize : int
	{
		Auto = 0,
		Bits4 = 4,
		Seven = 7,
		Eight = 8,
	}

	public enum Parity : int
	{
		None = 0,
		Odd = 1,
		Even = 2,
	}

	/// <summary>
	/// Each value is the number of stop bits.
	/// </summary>
	public enum StopBits : int
	{
		Zero = 0,
		One = 1,
		None = Zero,
	}
}
