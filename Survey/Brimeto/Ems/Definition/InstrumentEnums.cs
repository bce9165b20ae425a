namespace Brimeto.Ems.Definition
{
	/// <summary>
	/// Members 0 to 4 are ordered from least to most usable, so comparisons like status &gt;=
	/// Connected depend on this order; NotInitialized and Charging came later and stand apart.
	/// The other names are the driver's and the managers' words for the same states: before a
	/// driver is loaded (NotInitialized), loaded but not connected (Disconnected), and refused
	/// by the licence service (Unlicensed).
	/// </summary>
	public enum InstrumentStatus : byte
	{
		Disabled = 0,
		Unlicensed = 1,
		Disconnected = 2,
		Connected = 3,
		Ready = 4,
		NotInitialized = 5,
		Charging = 6,
		NotLoadDriver = NotInitialized,
		Connecting = NotInitialized,
		DriverLoaded = Disconnected,
		LoadDriverFailed = Unlicensed,
	}

	public enum BatteryState : byte
	{
		Unknown = 0,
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
		Gprs = 10,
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
		Store = 2,
		Hz_VA_Distance = AnglesAndDistance,
	}

	public enum PositionProviderStatus : byte
	{
		Disabled = 0,
		Enabled = 1,
		Ready = 2,
		OutOfService = 3,
		Stopped = 4,
		DataReceived = 5,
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
		Unknown = None,
		External = ExternalPower,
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
		StaticFile = 10,
		StaticPoint = StaticSingle,
		SingleFreqGpsGnss = StaticSingle,
		StopAndGo = StaticFile,
	}

	/// <summary>
	/// The telescope face: face 1 is face left, face 2 face right.
	/// </summary>
	public enum FaceType : byte
	{
		Face1 = 0,
		Face2 = 1,
		F1 = Face1,
		F2 = Face2,
		Face_Left = Face1,
		Face_Right = Face2,
	}
}
