namespace Brimeto.Ems.Definition
{
	/// <summary>
	/// Members are ordered from least to most usable, so comparisons like status &gt;= Connected
	/// depend on this order.
	/// </summary>
	public enum InstrumentStatus : byte
	{
		Disabled = 0,
		Unlicensed = 1,
		Disconnected = 2,
		Connected = 3,
		Ready = 4,
	}

	public enum InternalOrExternal : byte
	{
		Unknown = 0,
		Internal = 1,
		External = 2,
	}

	public enum LinkParameterType : byte
	{
		InternalInternet = 0,
		ControllerInternet = 1,
		InternalModem = 2,
		ControllerModem = 3,
		BluetoothModem = 4,
		InternalRadio = 5,
		InternalBluetooth = 6,
		ExternalRadio = 7,
		RTXSatellite = 8,
		SBASSatellite = 9,
	}

	public enum MeasurementMode : int
	{
		Fine = 0,
		Coarse = 1,
	}

	public enum MeasurementType : int
	{
		Angles = 0,
		AnglesAndDistance = 1,
	}

	public enum PositionProviderStatus : byte
	{
		Disabled = 0,
		Enabled = 1,
		Ready = 2,
		OutOfService = 3,
	}

	/// <summary>
	/// Each value equals its rate in hertz, so casting to an integer gives the update frequency.
	/// </summary>
	public enum PositioningRate : byte
	{
		OneHz = 1,
		FiveHz = 5,
		TenHz = 10,
	}

	public enum PowerSource : byte
	{
		Internal = 0,
		External = 1,
	}

	public enum PowerSourceType : byte
	{
		None = 0,
		Battery = 1,
		ExternalPower = 2,
	}

	/// <summary>
	/// Values start at 100, which keeps them apart from the SharedCacheKeys values 0 to 3 if both
	/// are used as keys in one cache.
	/// </summary>
	internal enum ProtectedCacheKeys : byte
	{
		ResetCoordinateSystemDaos_Short = 100,
		CurrentPosition_Ever = 101,
		CurrentInstrumentConfig_Ever = 102,
	}

	internal enum SharedCacheKeys : int
	{
		ActiveJobPoco_Ever = 0,
		ActiveJobDao_Ever = 1,
		ActiveCoordinateSystems_Ever = 2,
		ActiveCoordinateTransforms_Ever = 3,
	}

	/// <summary>
	/// Members follow the order of initialization, so the numeric order can be used to tell
	/// progress.
	/// </summary>
	public enum RtxInitializationState : int
	{
		NotInitializable = 0,
		Initializable = 1,
		Initializing = 2,
		Initialized = 3,
	}

	public enum SatelliteDifferential : byte
	{
		Off = 0,
		SBAS = 1,
	}

	public enum SurveyType : byte
	{
		QuickStart = 0,
		SinglePointPositioning = 1,
		RTKRadio = 2,
		VRS = 3,
		OmniSTAR = 4,
		RTX = 5,
		StaticSingle = 6,
		FastStatic = 7,
		Continue = 8,
		Check = 9,
	}
}
