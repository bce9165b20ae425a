/*
 * Declares the managed entry points into the one native library named in every DllImport here,
 * which the total-station proxy wrappers call through. Each method is an extern whose EntryPoint
 * string selects the native symbol, so the C# name need not match it. Native objects come back as
 * IntPtr and go in as HandleRef, and a HandleRef keeps its managed wrapper reachable until the
 * call returns. The recurring shapes are new_ creators, delete_ destructors, _SWIGUpcast pointer
 * conversions, vector getitem/size pairs, and director_connect registrations for native-to-managed
 * callbacks.
 */
namespace TotalStationBridge {
	internal partial class NativeCallbacks {
		/// <summary>
		/// Binds the upcast export for the green high-power laser target proxy. Given a raw pointer
		/// to the derived object, it returns the base-type pointer, whose address can differ from
		/// the input.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr agt(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast export for the distance precision observation proxy; both ends are bare IntPtr,
		/// so nothing here keeps a managed wrapper alive during the call.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDistancePrecisionObservationProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ahl(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast export for the green high-power laser collimation error proxy, turning a
		/// derived-object pointer into its base-type pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IGreenHighPowerLaserCollimationErrorProxy_SWIGUpcast")]
		public static extern global::System.IntPtr aip(global::System.IntPtr jarg1);

		/// <summary>
		/// Binds the IdleAnglesChangedEventProxy constructor export: it takes one handle and
		/// returns a raw pointer to a new native event, which the delete export below releases.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IdleAnglesChangedEventProxy")]
		public static extern global::System.IntPtr bb(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds the IdleAnglesChangedEventProxy destructor export; after it returns, the pointer
		/// inside the handle no longer refers to a live object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IdleAnglesChangedEventProxy")]
		public static extern void bc(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds the IdleAnglesChangedEventProxy getAngles export and returns a raw pointer to the
		/// angles; whoever wraps that pointer decides whether the wrapper owns the native memory.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IdleAnglesChangedEventProxy_getAngles")]
		public static extern global::System.IntPtr bd(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads one check-ID mode, as an int, from the native Brimeto360 check-ID-mode vector at
		/// the given signed index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_Brimeto360CheckIdModeVector_getitem")]
		public static extern int Brimeto360CheckIdModeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Count of that vector as uint; an empty vector gives 0, and then no index is valid for
		/// the getitem above.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_Brimeto360CheckIdModeVector_size")]
		public static extern uint Brimeto360CheckIdModeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Multi-track counterpart of the check-ID-mode getitem; the returned int is a mode value
		/// whose numbering must match the managed enumeration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_BrimetoMultiTrackCheckIdModeVector_getitem")]
		public static extern int BrimetoMultiTrackCheckIdModeVectorGetItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Element count of the multi-track check-ID-mode vector, returned unsigned.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_BrimetoMultiTrackCheckIdModeVector_size")]
		public static extern uint BrimetoMultiTrackCheckIdModeVectorSize(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds the TSObservationContainerProxy constructor overload that takes an existing
		/// container handle. The result is a newly constructed native object that needs its own
		/// delete.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TSObservationContainerProxy__SWIG_2")]
		public static extern global::System.IntPtr CopyObservationContainerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a correction value type, as an int, from the native correction-value-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_CorrectionValueTypeVector_getitem")]
		public static extern int CorrectionValueTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Size of the correction-value-type vector as an unsigned count.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_CorrectionValueTypeVector_size")]
		public static extern uint CorrectionValueTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds the no-argument TSObservationContainerProxy constructor overload and returns a raw
		/// pointer to an empty native container.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TSObservationContainerProxy__SWIG_1")]
		public static extern global::System.IntPtr CreateEmptyObservationContainerProxy();

		/// <summary>
		/// Binds the other one-handle TSObservationContainerProxy constructor overload; it shares
		/// the argument shape, but not the native symbol, with the overload that
		/// CopyObservationContainerProxy binds.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TSObservationContainerProxy__SWIG_0")]
		public static extern global::System.IntPtr CreateObservationContainerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates a native TurningStateChangedEventProxy from a turning state passed as an int,
		/// which must use the native enumeration's numbering.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TurningStateChangedEventProxy")]
		public static extern global::System.IntPtr CreateTurningStateChangedEventProxy(int jarg1);

		/// <summary>
		/// Destroys a native ITurningStateChangedListenerProxy. A listener still added to a
		/// joystick proxy should be removed first, so that native code does not call back into
		/// freed memory.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITurningStateChangedListenerProxy")]
		public static extern void CSharp_delete_ITurningStateChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the angle part of a TS observation; the observation handle is
		/// kept alive only for this call, not for as long as the returned pointer is used.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITSObservationProxy_getAngleObservation")]
		public static extern global::System.IntPtr CSharp_ITSObservationProxy_getAngleObservation(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Angle precision part of a TS observation, returned as a raw pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITSObservationProxy_getAnglePrecisionObservation")]
		public static extern global::System.IntPtr CSharp_ITSObservationProxy_getAnglePrecisionObservation(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Distance accuracy part of a TS observation, as a raw pointer; it reads through
		/// IDistanceAccuracyObservationProxy_getSlopeDistanceAccuracy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITSObservationProxy_getDistanceAccuracyObservation")]
		public static extern global::System.IntPtr CSharp_ITSObservationProxy_getDistanceAccuracyObservation(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Distance part of a TS observation, as a raw pointer to an IDistanceObservationProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITSObservationProxy_getDistanceObservation")]
		public static extern global::System.IntPtr CSharp_ITSObservationProxy_getDistanceObservation(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Distance precision part of a TS observation, returned as a raw pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITSObservationProxy_getDistancePrecisionObservation")]
		public static extern global::System.IntPtr CSharp_ITSObservationProxy_getDistancePrecisionObservation(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Tilt part of a TS observation, as a raw pointer whose values read through
		/// ITiltObservationProxy_getSighting and getTrunnion.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITSObservationProxy_getTiltObservation")]
		public static extern global::System.IntPtr CSharp_ITSObservationProxy_getTiltObservation(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Time part of a TS observation; its value reads through ITimeObservationProxy_getTimeUtc.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITSObservationProxy_getTimeObservation")]
		public static extern global::System.IntPtr CSharp_ITSObservationProxy_getTimeObservation(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Invokes the native onTurningStateChanged of the listener in the first handle, passing it
		/// the event in the second handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurningStateChangedListenerProxy_onTurningStateChanged")]
		public static extern void CSharp_ITurningStateChangedListenerProxy_onTurningStateChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Creates the native side of a turning-state listener and returns its raw pointer;
		/// callbacks reach managed code only after a delegate is installed through the entry below.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_ITurningStateChangedListenerProxy")]
		public static extern global::System.IntPtr CSharp_new_ITurningStateChangedListenerProxy();

		/// <summary>
		/// Installs the managed onTurningStateChanged delegate on the native listener. The
		/// marshaler passes a function pointer, so the delegate must stay referenced on the managed
		/// side for as long as native code may call it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_org_swig_SwigDirector_ITurningStateChangedListenerProxy_onTurningStateChanged_set")]
		public static extern void CSharp_org_swig_SwigDirector_ITurningStateChangedListenerProxy_onTurningStateChanged_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurningStateChangedListenerProxy.SwigDelegateITurningStateChangedListenerProxy_0 jarg2);

		/// <summary>
		/// Frees the native Brimeto360 check-ID-mode vector; items read earlier came out as plain
		/// ints and stay valid after this.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_Brimeto360CheckIdModeVector")]
		public static extern void delete_Brimeto360CheckIdModeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Frees the correction-value-type vector; values already read through getitem are ints and
		/// outlive it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_CorrectionValueTypeVector")]
		public static extern void delete_CorrectionValueTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Frees the native display-element-type vector behind the handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_DisplayElementTypeVector")]
		public static extern void delete_DisplayElementTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Frees the native green high-power laser mode vector; the handle's pointer must not be
		/// used again.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_GreenHighPowerLaserModeVector")]
		public static extern void delete_GreenHighPowerLaserModeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Frees the native green high-power laser state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_GreenHighPowerLaserStateVector")]
		public static extern void delete_GreenHighPowerLaserStateVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native IAngleAccuracyObservationProxy; only the code that owns that object
		/// should call this, and only once.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IAngleAccuracyObservationProxy")]
		public static extern void delete_IAngleAccuracyObservationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native IAngleObservationProxy; pointers obtained from it, such as its angles,
		/// may no longer be valid afterwards.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IAngleObservationProxy")]
		public static extern void delete_IAngleObservationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native IAnglePrecisionObservationProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IAnglePrecisionObservationProxy")]
		public static extern void delete_IAnglePrecisionObservationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native IAutolockAutomaticCalibrationProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IAutolockAutomaticCalibrationProxy")]
		public static extern void delete_IAutolockAutomaticCalibrationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native IAutolockCalibrationProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IAutolockCalibrationProxy")]
		public static extern void delete_IAutolockCalibrationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native IBoolServiceInfo; a value read earlier through getValue is a copied
		/// bool and stays valid.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBoolServiceInfo")]
		public static extern void delete_IBoolServiceInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native communication-quality interface; remove any link-quality listener
		/// added to it first.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecCommunicationQualityBetaProxy")]
		public static extern void delete_IBrasatecCommunicationQualityBetaProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native correction-values interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecCorrectionValuesProxy")]
		public static extern void delete_IBrasatecCorrectionValuesProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native display interface; display elements it created are separate objects
		/// with their own delete exports.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecDisplayBetaProxy")]
		public static extern void delete_IBrasatecDisplayBetaProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native face interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecFaceProxy")]
		public static extern void delete_IBrasatecFaceProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native horizontal-angle-adjustment interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecHorizontalAngleAdjustmentProxy")]
		public static extern void delete_IBrasatecHorizontalAngleAdjustmentProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native idle-angles interface; listeners added through it should be removed
		/// before this runs.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecIdleAnglesProxy")]
		public static extern void delete_IBrasatecIdleAnglesProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native joystick interface, the kind of object JoystickInterface keeps in
		/// its proxy field.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecJoystickProxy")]
		public static extern void delete_IBrasatecJoystickProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native measurement interface; remove its measurement-state listeners
		/// beforehand.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecMeasurementProxy")]
		public static extern void delete_IBrasatecMeasurementProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native multi-target search interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecMultiTargetSearchProxy")]
		public static extern void delete_IBrasatecMultiTargetSearchProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native PPM correction parameter interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecPpmCorrectionParameterProxy")]
		public static extern void delete_IBrasatecPpmCorrectionParameterProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native pressure interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecPressureProxy")]
		public static extern void delete_IBrasatecPressureProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native reticle interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecReticleProxy")]
		public static extern void delete_IBrasatecReticleProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native search interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecSearchProxy")]
		public static extern void delete_IBrasatecSearchProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native service-info interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecServiceInfoProxy")]
		public static extern void delete_IBrasatecServiceInfoProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native servo interface; turn-to listeners added to it should be removed
		/// first.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecServo")]
		public static extern void delete_IBrasatecServo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native servo-focus interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecServoFocusProxy")]
		public static extern void delete_IBrasatecServoFocusProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native status-light interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecStatusLight")]
		public static extern void delete_IBrasatecStatusLight(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native target-aiming interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecTargetAiming")]
		public static extern void delete_IBrasatecTargetAiming(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native targets interface; target-changed listeners should be removed before
		/// this.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecTargetsProxy")]
		public static extern void delete_IBrasatecTargetsProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native temperature interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecTemperatureProxy")]
		public static extern void delete_IBrasatecTemperatureProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native tilt interface along with nothing else; its listeners are separate
		/// objects.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecTiltProxy")]
		public static extern void delete_IBrasatecTiltProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native tracking interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecTrackingProxy")]
		public static extern void delete_IBrasatecTrackingProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys the native track-light interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecTrackLightProxy")]
		public static extern void delete_IBrasatecTrackLightProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native Brimeto360 mini target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrimeto360MiniTargetProxy")]
		public static extern void delete_IBrimeto360MiniTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native Brimeto360 passive target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrimeto360PassiveTargetProxy")]
		public static extern void delete_IBrimeto360PassiveTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native Brimeto360 target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrimeto360TargetProxy")]
		public static extern void delete_IBrimeto360TargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native active-track 360 target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrimetoActiveTrack360TargetProxy")]
		public static extern void delete_IBrimetoActiveTrack360TargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native multi-track machine-control target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrimetoMultiTrackMachineControlTargetProxy")]
		public static extern void delete_IBrimetoMultiTrackMachineControlTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native multi-track passive target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrimetoMultiTrackPassiveTargetProxy")]
		public static extern void delete_IBrimetoMultiTrackPassiveTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native multi-track target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrimetoMultiTrackTargetProxy")]
		public static extern void delete_IBrimetoMultiTrackTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native collimation-error calibration result.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ICalibrationResultCollimationErrorProxy")]
		public static extern void delete_ICalibrationResultCollimationErrorProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native cat-eye 360-degree target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ICateye360DegreeTarget")]
		public static extern void delete_ICateye360DegreeTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native cat-eye sticker target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ICateyeStickerTarget")]
		public static extern void delete_ICateyeStickerTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native ICollimationError; its two angles should be read before this.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ICollimationError")]
		public static extern void delete_ICollimationError(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native direct-reflex advanced target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IDirectReflexAdvancedTarget")]
		public static extern void delete_IDirectReflexAdvancedTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native direct-reflex high-power laser target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IDirectReflexHighPowerLaserTarget")]
		public static extern void delete_IDirectReflexHighPowerLaserTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native direct-reflex target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IDirectReflexTarget")]
		public static extern void delete_IDirectReflexTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native IDisplayElementVector; element pointers taken from it with getitem may
		/// dangle afterwards.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IDisplayElementVector")]
		public static extern void delete_IDisplayElementVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native distance accuracy observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IDistanceAccuracyObservationProxy")]
		public static extern void delete_IDistanceAccuracyObservationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native distance observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IDistanceObservationProxy")]
		public static extern void delete_IDistanceObservationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native idle-angles listener; it should be removed from the idle-angles proxy
		/// first so that no callback arrives afterwards.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IIdleAnglesChangedListenerProxy")]
		public static extern void delete_IIdleAnglesChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native IInstrumentErrorProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IInstrumentErrorProxy")]
		public static extern void delete_IInstrumentErrorProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native instrument-error vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IInstrumentErrorVector")]
		public static extern void delete_IInstrumentErrorVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native preset-direction joystick turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IJoystickTurnPresetDirectionProxy")]
		public static extern void delete_IJoystickTurnPresetDirectionProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native 64-bit service-info value object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ILongLongServiceInfo")]
		public static extern void delete_ILongLongServiceInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native 32-bit service-info value object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ILongServiceInfo")]
		public static extern void delete_ILongServiceInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native distance-precision measurement parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IMeasurementParameterDistancePrecisionProxy")]
		public static extern void delete_IMeasurementParameterDistancePrecisionProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native mode measurement parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IMeasurementParameterModeProxy")]
		public static extern void delete_IMeasurementParameterModeProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native measurement parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IMeasurementParameterProxy")]
		public static extern void delete_IMeasurementParameterProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native measurement-state listener; remove it from the measurement proxy
		/// beforehand.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IMeasurementStateChangedListenerProxy")]
		public static extern void delete_IMeasurementStateChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native next-service-date info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_INextServiceDateInfoProxy")]
		public static extern void delete_INextServiceDateInfoProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native instrument-face vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_InstrumentFaceVector")]
		public static extern void delete_InstrumentFaceVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native int vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IntVectorTS")]
		public static extern void delete_IntVectorTS(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native invalid-tracking-observations exception object; its three flags should
		/// be read before this.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_InvalidTrackingObservationsExceptionProxy")]
		public static extern void delete_InvalidTrackingObservationsExceptionProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native observation vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IObservationVector")]
		public static extern void delete_IObservationVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native optical collimation error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IOpticalCollimationErrorProxy")]
		public static extern void delete_IOpticalCollimationErrorProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native 360-degree prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IPrism360DegreeTargetProxy")]
		public static extern void delete_IPrism360DegreeTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native advanced prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IPrismAdvancedTargetProxy")]
		public static extern void delete_IPrismAdvancedTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native finelock long-range prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IPrismFinelockLongRangeTargetProxy")]
		public static extern void delete_IPrismFinelockLongRangeTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native finelock prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IPrismFinelockTargetProxy")]
		public static extern void delete_IPrismFinelockTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native prism-ID target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IPrismIdTargetProxy")]
		public static extern void delete_IPrismIdTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native long-range prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IPrismLongRangeTargetProxy")]
		public static extern void delete_IPrismLongRangeTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IPrismTargetProxy")]
		public static extern void delete_IPrismTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native prism-with-size target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IPrismWithSizeTargetProxy")]
		public static extern void delete_IPrismWithSizeTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native reflective-foil sticker target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IReflectiveFoilStickerTargetProxy")]
		public static extern void delete_IReflectiveFoilStickerTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native runtime info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IRuntimeInfoProxy")]
		public static extern void delete_IRuntimeInfoProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native runtime-left info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IRuntimeLeftInfoProxy")]
		public static extern void delete_IRuntimeLeftInfoProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native search-observations listener; detach it from the multi-target search
		/// first.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ISearchObservationsListenerProxy")]
		public static extern void delete_ISearchObservationsListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native absolute-angles search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ISearchParameterAbsoluteAnglesProxy")]
		public static extern void delete_ISearchParameterAbsoluteAnglesProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native horizontal-angle search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ISearchParameterHorizontalAngleProxy")]
		public static extern void delete_ISearchParameterHorizontalAngleProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native search-mode parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ISearchParameterModeProxy")]
		public static extern void delete_ISearchParameterModeProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ISearchParameterProxy")]
		public static extern void delete_ISearchParameterProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native relative-angles search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ISearchParameterRelativeAnglesProxy")]
		public static extern void delete_ISearchParameterRelativeAnglesProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native target-mode search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ISearchParameterTargetModeProxy")]
		public static extern void delete_ISearchParameterTargetModeProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native search-view parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ISearchParameterViewProxy")]
		public static extern void delete_ISearchParameterViewProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native search-progress listener; detach it from its search proxy first.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ISearchProgressListenerProxy")]
		public static extern void delete_ISearchProgressListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native search-state listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ISearchStateChangedListenerProxy")]
		public static extern void delete_ISearchStateChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native IServiceInfoProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IServiceInfoProxy")]
		public static extern void delete_IServiceInfoProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native service-required info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IServiceRequiredInfoProxy")]
		public static extern void delete_IServiceRequiredInfoProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native status-light configuration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IStatusLightConfigurationProxy")]
		public static extern void delete_IStatusLightConfigurationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native lost-target-follow-time aiming parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITargetAimingParameterLostTargetFollowTimeProxy")]
		public static extern void delete_ITargetAimingParameterLostTargetFollowTimeProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native target-aiming parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITargetAimingParameterProxy")]
		public static extern void delete_ITargetAimingParameterProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native target-changed listener; remove it from the targets proxy first.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITargetChangedListenerProxy")]
		public static extern void delete_ITargetChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tilt-changed listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITiltChangedListenerProxy")]
		public static extern void delete_ITiltChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tilt-compensator calibration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITiltCompensatorCalibrationProxy")]
		public static extern void delete_ITiltCompensatorCalibrationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tilt observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITiltObservationProxy")]
		public static extern void delete_ITiltObservationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tilt offset.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITiltOffsetProxy")]
		public static extern void delete_ITiltOffsetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tilt-state listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITiltStateChangedListenerProxy")]
		public static extern void delete_ITiltStateChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native time observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITimeObservationProxy")]
		public static extern void delete_ITimeObservationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tracker collimation error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITrackerCollimationErrorProxy")]
		public static extern void delete_ITrackerCollimationErrorProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tracking-observations listener; it must not stay added to the tracking
		/// proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITrackingObservationsListenerProxy")]
		public static extern void delete_ITrackingObservationsListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tracking-state listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITrackingStateChangedListenerProxy")]
		public static extern void delete_ITrackingStateChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native trunnion-axis error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITrunnionAxisErrorProxy")]
		public static extern void delete_ITrunnionAxisErrorProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native dual-speed turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITurnToFeatureDualSpeedProxy")]
		public static extern void delete_ITurnToFeatureDualSpeedProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITurnToFeatureProxy")]
		public static extern void delete_ITurnToFeatureProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native servo-focus turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITurnToFeatureServoFocusProxy")]
		public static extern void delete_ITurnToFeatureServoFocusProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native speed turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITurnToFeatureSpeedProxy")]
		public static extern void delete_ITurnToFeatureSpeedProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native angle turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITurnToParameterAngleProxy")]
		public static extern void delete_ITurnToParameterAngleProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native horizontal-angle turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITurnToParameterHorizontalAngleProxy")]
		public static extern void delete_ITurnToParameterHorizontalAngleProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITurnToParameterProxy")]
		public static extern void delete_ITurnToParameterProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native vertical-angle turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITurnToParameterVerticalAngleProxy")]
		public static extern void delete_ITurnToParameterVerticalAngleProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native turn-to-state listener; remove it from the servo first.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITurnToStateChangedListenerProxy")]
		public static extern void delete_ITurnToStateChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native joystick-turn-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_JoystickTurnTypeVector")]
		public static extern void delete_JoystickTurnTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native measurement-state event.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_MeasurementStateChangedEventProxy")]
		public static extern void delete_MeasurementStateChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native measurement-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_MeasurementTypeVector")]
		public static extern void delete_MeasurementTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native MLevelTilt.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_MLevelTilt")]
		public static extern void delete_MLevelTilt(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native MLinkQualityEvent.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_MLinkQualityEvent")]
		public static extern void delete_MLinkQualityEvent(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native measurement-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_MMeasurementModeVector")]
		public static extern void delete_MMeasurementModeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native measurement-parameter-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_MMeasurementParameterTypeVector")]
		public static extern void delete_MMeasurementParameterTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native MMeasurementSettings; the parameter pointer read from it may dangle
		/// afterwards.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_MMeasurementSettings")]
		public static extern void delete_MMeasurementSettings(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native PointProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_PointProxy")]
		public static extern void delete_PointProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native 360-degree prism lock-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_Prism360DegreeTargetLockModeVector")]
		public static extern void delete_Prism360DegreeTargetLockModeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native search-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_SearchParameterVector")]
		public static extern void delete_SearchParameterVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native search-progress event.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_SearchProgressEventProxy")]
		public static extern void delete_SearchProgressEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native target-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TargetStateVector")]
		public static extern void delete_TargetStateVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native target-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TargetTypeVector")]
		public static extern void delete_TargetTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tilt-changed event.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TiltChangedEventProxy")]
		public static extern void delete_TiltChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tilt-state-changed event.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TiltStateChangedEventProxy")]
		public static extern void delete_TiltStateChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tilt-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TiltStateVector")]
		public static extern void delete_TiltStateVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tracking-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TrackingModeVector")]
		public static extern void delete_TrackingModeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tracking-observations event; the container and exception pointers
		/// taken from it may dangle afterwards.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TrackingObservationsEventProxy")]
		public static extern void delete_TrackingObservationsEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native tracking-state-changed event.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TrackingStateChangedEventProxy")]
		public static extern void delete_TrackingStateChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native track-light-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TrackLightStateVector")]
		public static extern void delete_TrackLightStateVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native turn-to-feature-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TurnToFeatureTypeVector")]
		public static extern void delete_TurnToFeatureTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native turn-to-feature vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TurnToFeatureVector")]
		public static extern void delete_TurnToFeatureVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native turn-to-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TurnToParameterVector")]
		public static extern void delete_TurnToParameterVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native TurnToSettingsProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TurnToSettingsProxy")]
		public static extern void delete_TurnToSettingsProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native turn-to-state-changed event.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TurnToStateChangedEventProxy")]
		public static extern void delete_TurnToStateChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native working-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_WorkingModeVector")]
		public static extern void delete_WorkingModeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native multi-track check-ID-mode vector, the counterpart of
		/// NewBrimetoMultiTrackCheckIdModeVector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_BrimetoMultiTrackCheckIdModeVector")]
		public static extern void DeleteBrimetoMultiTrackCheckIdModeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native IDisplayElementProxy; if it is still held in a display-element vector,
		/// that vector's entry may dangle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IDisplayElementProxy")]
		public static extern void DeleteIDisplayElementProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native text display element.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IDisplayElementTextProxy")]
		public static extern void DeleteIDisplayElementTextProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds the IJoystickTurnProxy destructor export; the preset and variable-direction views
		/// taken from it are separate pointers.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IJoystickTurnProxy")]
		public static extern void DeleteJoystickTurn(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native variable-direction joystick turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IJoystickTurnVariableDirectionProxy")]
		public static extern void DeleteJoystickTurnVariableDirection(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native high-power laser runtime info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ILaserHighPowerRuntimeInfoProxy")]
		public static extern void DeleteLaserHighPowerRuntimeInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native low-power laser runtime info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ILaserLowPowerRuntimeInfoProxy")]
		public static extern void DeleteLaserLowPowerRuntimeInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native laser-needs-service info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ILaserNeedsServiceInfoProxy")]
		public static extern void DeleteLaserNeedsServiceInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native TSObservationContainerProxy, whether it came from the empty, handle or
		/// copy constructor above.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TSObservationContainerProxy")]
		public static extern void DeleteObservationContainerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native RectangleProxy from either NewRectangleProxy overload.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_RectangleProxy")]
		public static extern void DeleteRectangleProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native search-observations event.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_SearchObservationsEventProxy")]
		public static extern void DeleteSearchObservationsEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native search-parameter-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_SearchParameterTypeVector")]
		public static extern void DeleteSearchParameterTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native search-state-changed event.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_SearchStateChangedEventProxy")]
		public static extern void DeleteSearchStateChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native status-light-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_StatusLightStateVector")]
		public static extern void DeleteStatusLightStateVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native status-light-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_StatusLightTypeVector")]
		public static extern void DeleteStatusLightTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native target-aiming-parameter-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TargetAimingParameterTypeVector")]
		public static extern void DeleteTargetAimingParameterTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native target-changed event; a target pointer read from it may dangle
		/// afterwards.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TargetChangedEventProxy")]
		public static extern void DeleteTargetChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds the ITargetProxy destructor export; views taken from the target, such as its prism
		/// view, may be invalid afterwards.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITargetProxy")]
		public static extern void DeleteTargetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Destroys a native turning-state-changed event built by
		/// CreateTurningStateChangedEventProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_TurningStateChangedEventProxy")]
		public static extern void DeleteTurningStateChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a display element type, as an int, at a signed index of the native
		/// display-element-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_DisplayElementTypeVector_getitem")]
		public static extern int DisplayElementTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned element count of the display-element-type vector; 0 means getitem has no valid
		/// index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_DisplayElementTypeVector_size")]
		public static extern uint DisplayElementTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds the destructor export of the green high-power laser target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IGreenHighPowerLaserTargetProxy")]
		public static extern void fg(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds setLaserMode on the green high-power laser target, passing the mode as an int in
		/// the native numbering.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_setLaserMode")]
		public static extern void fh(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Binds getLaserMode on the green high-power laser target; the int must be mapped to the
		/// managed enumeration by the caller.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_getLaserMode")]
		public static extern int fi(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds setDistance on the green high-power laser target with a double whose unit is set
		/// on the native side.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_setDistance")]
		public static extern void fj(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Binds getDistance on the green high-power laser target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_getDistance")]
		public static extern double fk(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds getState on the green high-power laser target; the state arrives as a plain int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_getState")]
		public static extern int fl(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Fetches the servo interface from the handle it is given and returns it as a raw pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_getBrasatecServo")]
		public static extern global::System.IntPtr getBrasatecServo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Fetches the status-light interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecStatusLight_getBrasatecStatusLight")]
		public static extern global::System.IntPtr getBrasatecStatusLight(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks an ITargetProxy for its Brimeto360 mini target view and returns a raw pointer to
		/// it; what comes back for a target of another type is decided natively.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getBrimeto360MiniTarget")]
		public static extern global::System.IntPtr GetBrimeto360MiniTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Brimeto360 target view of an ITargetProxy, as a raw pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getBrimeto360Target")]
		public static extern global::System.IntPtr GetBrimeto360Target(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Active-track 360 view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getBrimetoActiveTrack360Target")]
		public static extern global::System.IntPtr GetBrimetoActiveTrack360Target(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Multi-track machine-control view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getBrimetoMultiTrackMachineControlTarget")]
		public static extern global::System.IntPtr GetBrimetoMultiTrackMachineControlTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Multi-track passive view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getBrimetoMultiTrackPassiveTarget")]
		public static extern global::System.IntPtr GetBrimetoMultiTrackPassiveTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Multi-track view of an ITargetProxy, whose check-ID mode is read through the
		/// IBrimetoMultiTrackTargetProxy entries.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getBrimetoMultiTrackTarget")]
		public static extern global::System.IntPtr GetBrimetoMultiTrackTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Cat-eye 360-degree view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getCateye360DegreeTarget")]
		public static extern global::System.IntPtr GetCateye360DegreeTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Cat-eye sticker view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getCateyeStickerTarget")]
		public static extern global::System.IntPtr GetCateyeStickerTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Direct-reflex advanced view of an ITargetProxy, whose search range and weak-signal
		/// entries appear further down.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getDirectReflexAdvancedTarget")]
		public static extern global::System.IntPtr GetDirectReflexAdvancedTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Direct-reflex high-power laser view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getDirectReflexHighPowerLaserTarget")]
		public static extern global::System.IntPtr GetDirectReflexHighPowerLaserTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Direct-reflex view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getDirectReflexTarget")]
		public static extern global::System.IntPtr GetDirectReflexTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Green high-power laser view of an ITargetProxy, read through the laser mode, distance
		/// and state entries above.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getGreenHighPowerLaserTarget")]
		public static extern global::System.IntPtr GetGreenHighPowerLaserTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the observation vector held by a TSObservationContainerProxy;
		/// its items read through IObservationVector_getitem and size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TSObservationContainerProxy_getObservations")]
		public static extern global::System.IntPtr GetObservations(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// 360-degree prism view of an ITargetProxy, whose lock mode entries appear further down.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getPrism360DegreeTarget")]
		public static extern global::System.IntPtr GetPrism360DegreeTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Advanced prism view of an ITargetProxy, carrying working mode and state.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getPrismAdvancedTarget")]
		public static extern global::System.IntPtr GetPrismAdvancedTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Finelock long-range prism view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getPrismFinelockLongRangeTarget")]
		public static extern global::System.IntPtr GetPrismFinelockLongRangeTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Finelock prism view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getPrismFinelockTarget")]
		public static extern global::System.IntPtr GetPrismFinelockTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Prism-ID view of an ITargetProxy, carrying the target ID entries.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getPrismIdTarget")]
		public static extern global::System.IntPtr GetPrismIdTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Long-range prism view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getPrismLongRangeTarget")]
		public static extern global::System.IntPtr GetPrismLongRangeTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Plain prism view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getPrismTarget")]
		public static extern global::System.IntPtr GetPrismTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Prism-with-size view of an ITargetProxy, whose size is a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getPrismWithSizeTarget")]
		public static extern global::System.IntPtr GetPrismWithSizeTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Height field of a native RectangleProxy, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_RectangleProxy_Height_get")]
		public static extern int GetRectangleProxyHeight(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Width field of a native RectangleProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_RectangleProxy_Width_get")]
		public static extern int GetRectangleProxyWidth(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// X field of a native RectangleProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_RectangleProxy_X_get")]
		public static extern int GetRectangleProxyX(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Y field of a native RectangleProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_RectangleProxy_Y_get")]
		public static extern int GetRectangleProxyY(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reflective-foil sticker view of an ITargetProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getReflectiveFoilStickerTarget")]
		public static extern global::System.IntPtr GetReflectiveFoilStickerTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the observation carried by a search-observations event; it may
		/// dangle once that event is deleted.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_SearchObservationsEventProxy_getObservation")]
		public static extern global::System.IntPtr GetSearchObservationsEventObservation(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a search parameter type, as an int, at a signed index of the native
		/// search-parameter-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_SearchParameterTypeVector_getitem")]
		public static extern int GetSearchParameterTypeVectorItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Element count of that vector, bound to the export named with GetSize rather than size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_SearchParameterTypeVector_GetSize")]
		public static extern uint GetSearchParameterTypeVectorSize(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Search state carried by a search-state-changed event, as a plain int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_SearchStateChangedEventProxy_getSearchState")]
		public static extern int GetSearchStateChangedEventSearchState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Fetches the target-aiming interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetAiming_getTargetAiming")]
		public static extern global::System.IntPtr getTargetAiming(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the target carried by a target-changed event.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TargetChangedEventProxy_getTarget")]
		public static extern global::System.IntPtr GetTargetChangedEventTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a target's type as an int; the target classes in this assembly take a TargetType,
		/// and the two numberings must agree for a cast to be correct.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getTargetType")]
		public static extern int GetTargetType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Fetches the tilt-compensator calibration object from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltCompensatorCalibrationProxy_getTiltCompensatorCalibration")]
		public static extern global::System.IntPtr getTiltCompensatorCalibration(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Turning state carried by a turning-state-changed event, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TurningStateChangedEventProxy_getTurningState")]
		public static extern int GetTurningState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns the angle view of a turn-to parameter, or whatever the native side yields for a
		/// parameter of another kind.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterProxy_getTurnToParameterAngle")]
		public static extern global::System.IntPtr getTurnToParameterAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Horizontal-angle view of a turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterProxy_getTurnToParameterHorizontalAngle")]
		public static extern global::System.IntPtr getTurnToParameterHorizontalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Vertical-angle view of a turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterProxy_getTurnToParameterVerticalAngle")]
		public static extern global::System.IntPtr getTurnToParameterVerticalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a green high-power laser mode, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_GreenHighPowerLaserModeVector_getitem")]
		public static extern int GreenHighPowerLaserModeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the laser-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_GreenHighPowerLaserModeVector_size")]
		public static extern uint GreenHighPowerLaserModeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a green high-power laser state, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_GreenHighPowerLaserStateVector_getitem")]
		public static extern int GreenHighPowerLaserStateVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the laser-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_GreenHighPowerLaserStateVector_size")]
		public static extern uint GreenHighPowerLaserStateVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds the destructor export of IDistancePrecisionObservationProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IDistancePrecisionObservationProxy")]
		public static extern void hr(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds getSlopeDistancePrecision on a distance precision observation and returns it as a
		/// double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDistancePrecisionObservationProxy_getSlopeDistancePrecision")]
		public static extern double hs(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Horizontal angle accuracy of an angle accuracy observation, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAngleAccuracyObservationProxy_getHorizontalAngleAccuracy")]
		public static extern double IAngleAccuracyObservationProxy_getHorizontalAngleAccuracy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Vertical angle accuracy of an angle accuracy observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAngleAccuracyObservationProxy_getVerticalAngleAccuracy")]
		public static extern double IAngleAccuracyObservationProxy_getVerticalAngleAccuracy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the angle accuracy observation; it takes and returns bare IntPtr, so no
		/// wrapper is kept alive by this call.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAngleAccuracyObservationProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IAngleAccuracyObservationProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Returns a raw pointer to the angles held by an angle observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAngleObservationProxy_getAngles")]
		public static extern global::System.IntPtr IAngleObservationProxy_getAngles(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the angle observation proxy to its base-type pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAngleObservationProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IAngleObservationProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Horizontal angle precision of an angle precision observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAnglePrecisionObservationProxy_getHorizontalAnglePrecision")]
		public static extern double IAnglePrecisionObservationProxy_getHorizontalAnglePrecision(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Vertical angle precision of an angle precision observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAnglePrecisionObservationProxy_getVerticalAnglePrecision")]
		public static extern double IAnglePrecisionObservationProxy_getVerticalAnglePrecision(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the angle precision observation proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAnglePrecisionObservationProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IAnglePrecisionObservationProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Fetches the autolock automatic-calibration object from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAutolockAutomaticCalibrationProxy_getAutolockAutomaticCalibration")]
		public static extern global::System.IntPtr IAutolockAutomaticCalibrationProxy_getAutolockAutomaticCalibration(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the autolock automatic-calibration proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAutolockAutomaticCalibrationProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IAutolockAutomaticCalibrationProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Fetches the autolock calibration object from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAutolockCalibrationProxy_getAutolockCalibration")]
		public static extern global::System.IntPtr IAutolockCalibrationProxy_getAutolockCalibration(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the autolock calibration proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IAutolockCalibrationProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IAutolockCalibrationProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Reads a boolean service value; by the default DllImport marshaling for bool, any
		/// non-zero 4-byte native value reads as true.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBoolServiceInfo_getValue")]
		public static extern bool IBoolServiceInfo_getValue(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for IBoolServiceInfo to its base service-info pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBoolServiceInfo_SWIGUpcast")]
		public static extern global::System.IntPtr IBoolServiceInfo_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Adds the listener in the second handle to the communication-quality interface in the
		/// first; the listener's native object must stay alive while it is added, and the HandleRef
		/// covers only this call.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecCommunicationQualityBetaProxy_addLinkQualityListener")]
		public static extern void IBrasatecCommunicationQualityBetaProxy_addLinkQualityListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Starts a communication-quality check with one double argument, whose meaning and unit
		/// are set natively.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecCommunicationQualityBetaProxy_checkCommunicationQuality")]
		public static extern void IBrasatecCommunicationQualityBetaProxy_checkCommunicationQuality(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Fetches the communication-quality interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecCommunicationQualityBetaProxy_getBrasatecCommunicationQualityBeta")]
		public static extern global::System.IntPtr IBrasatecCommunicationQualityBetaProxy_getBrasatecCommunicationQualityBeta(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Removes a link-quality listener; pass the same listener handle that was added.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecCommunicationQualityBetaProxy_removeLinkQualityListener")]
		public static extern void IBrasatecCommunicationQualityBetaProxy_removeLinkQualityListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Upcast for the communication-quality interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecCommunicationQualityBetaProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecCommunicationQualityBetaProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Fetches the correction-values interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecCorrectionValuesProxy_getBrasatecCorrectionValues")]
		public static extern global::System.IntPtr IBrasatecCorrectionValuesProxy_getBrasatecCorrectionValues(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the correction error selected by an int type code.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecCorrectionValuesProxy_getError")]
		public static extern global::System.IntPtr IBrasatecCorrectionValuesProxy_getError(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Upcast for the correction-values interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecCorrectionValuesProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecCorrectionValuesProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Clears the instrument display through the display interface handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_ClearDisplay")]
		public static extern void IBrasatecDisplayBetaProxy_ClearDisplay(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates a display element of the int-coded type and returns a raw pointer that is freed
		/// with DeleteIDisplayElementProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_CreateDisplayElement")]
		public static extern global::System.IntPtr IBrasatecDisplayBetaProxy_CreateDisplayElement(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Fetches the display interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_getBrasatecDisplayBeta")]
		public static extern global::System.IntPtr IBrasatecDisplayBetaProxy_getBrasatecDisplayBeta(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads the display illumination flag; a non-zero native value marshals as true.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_GetIllumination")]
		public static extern bool IBrasatecDisplayBetaProxy_GetIllumination(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether a display element type, given as an int, is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_IsSupported")]
		public static extern bool IBrasatecDisplayBetaProxy_IsSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a native display-element-type vector, read with
		/// DisplayElementTypeVector_getitem and size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_ListSupportedElementTypes")]
		public static extern global::System.IntPtr IBrasatecDisplayBetaProxy_ListSupportedElementTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets display illumination; the bool is marshaled as a 4-byte BOOL, 1 for true and 0 for
		/// false.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_SetIllumination")]
		public static extern void IBrasatecDisplayBetaProxy_SetIllumination(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

		/// <summary>
		/// Upcast for the display interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecDisplayBetaProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Pushes the elements in the second handle to the display in the first; native code may
		/// use the vector only during the call.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_UpdateDisplay")]
		public static extern void IBrasatecDisplayBetaProxy_UpdateDisplay(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Changes the instrument face through the face interface handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecFaceProxy_changeFace")]
		public static extern void IBrasatecFaceProxy_changeFace(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Fetches the face interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecFaceProxy_getBrasatecFace")]
		public static extern global::System.IntPtr IBrasatecFaceProxy_getBrasatecFace(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Current instrument face as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecFaceProxy_getFace")]
		public static extern int IBrasatecFaceProxy_getFace(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded instrument face is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecFaceProxy_isInstrumentFaceSupported")]
		public static extern bool IBrasatecFaceProxy_isInstrumentFaceSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a native instrument-face vector listing supported faces.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecFaceProxy_listSupportedInstrumentFaces")]
		public static extern global::System.IntPtr IBrasatecFaceProxy_listSupportedInstrumentFaces(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the face interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecFaceProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecFaceProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Fetches the horizontal-angle-adjustment interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecHorizontalAngleAdjustmentProxy_getBrasatecHorizontalAngleAdjustment")]
		public static extern global::System.IntPtr IBrasatecHorizontalAngleAdjustmentProxy_getBrasatecHorizontalAngleAdjustment(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads the horizontal angle offset as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecHorizontalAngleAdjustmentProxy_getHorizontalAngleOffset")]
		public static extern double IBrasatecHorizontalAngleAdjustmentProxy_getHorizontalAngleOffset(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the horizontal angle offset; the unit of the double is set natively.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecHorizontalAngleAdjustmentProxy_setHorizontalAngleOffset")]
		public static extern void IBrasatecHorizontalAngleAdjustmentProxy_setHorizontalAngleOffset(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the horizontal-angle-adjustment interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecHorizontalAngleAdjustmentProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecHorizontalAngleAdjustmentProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Adds an idle-angles listener; IdleAnglesInterface passes a method of the same name to
		/// its listener container as the add callback.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_addIdleAnglesChangedListener")]
		public static extern void IBrasatecIdleAnglesProxy_addIdleAnglesChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Adds a streaming-state listener to the idle-angles interface; the listener must outlive
		/// its registration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_addStreamingStateChangedListener")]
		public static extern void IBrasatecIdleAnglesProxy_addStreamingStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Fetches the idle-angles interface from the given handle; IdleAnglesInterface gets its
		/// proxy through a method of the same name from the interface proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_getBrasatecIdleAngles")]
		public static extern global::System.IntPtr IBrasatecIdleAnglesProxy_getBrasatecIdleAngles(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads the current idle angles as a raw pointer; IdleAnglesInterface calls a
		/// getIdleAngles of the same name before converting to SphericalAngles.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_getIdleAngles")]
		public static extern global::System.IntPtr IBrasatecIdleAnglesProxy_getIdleAngles(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Streaming state of the idle-angles interface, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_getStreamingState")]
		public static extern int IBrasatecIdleAnglesProxy_getStreamingState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Removes an idle-angles listener; the same listener handle that was added must be passed.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_removeIdleAnglesChangedListener")]
		public static extern void IBrasatecIdleAnglesProxy_removeIdleAnglesChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes a streaming-state listener from the idle-angles interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_removeStreamingStateChangedListener")]
		public static extern void IBrasatecIdleAnglesProxy_removeStreamingStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Starts streaming idle angles; IdleAnglesInterface sets its state to Starting before a
		/// call of this name and to Streaming after it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_startStreamingIdleAngles")]
		public static extern void IBrasatecIdleAnglesProxy_startStreamingIdleAngles(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Stops streaming idle angles; in IdleAnglesInterface the state moves to Stopped only
		/// after a call of this name returns.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_stopStreamingIdleAngles")]
		public static extern void IBrasatecIdleAnglesProxy_stopStreamingIdleAngles(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the idle-angles interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecIdleAnglesProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Adds a turning-state listener to the joystick interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecJoystickProxy_addTurningStateChangedListener")]
		public static extern void IBrasatecJoystickProxy_addTurningStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Fetches the joystick interface from the given handle; JoystickInterface calls a
		/// getBrasatecJoystick of the same name in its constructor.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecJoystickProxy_getBrasatecJoystick")]
		public static extern global::System.IntPtr IBrasatecJoystickProxy_getBrasatecJoystick(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the joystick turn of an int-coded turn type.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecJoystickProxy_getTurn")]
		public static extern global::System.IntPtr IBrasatecJoystickProxy_getTurn(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Current turning state of the joystick, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecJoystickProxy_getTurningState")]
		public static extern int IBrasatecJoystickProxy_getTurningState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded turn type is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecJoystickProxy_isTurnTypeSupported")]
		public static extern bool IBrasatecJoystickProxy_isTurnTypeSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a native joystick-turn-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecJoystickProxy_listSupportedTurnTypes")]
		public static extern global::System.IntPtr IBrasatecJoystickProxy_listSupportedTurnTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Removes a turning-state listener from the joystick interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecJoystickProxy_removeTurningStateChangedListener")]
		public static extern void IBrasatecJoystickProxy_removeTurningStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Starts the joystick with the turn in the second handle; that turn object need not
		/// outlive the call on the managed side, unless the native side keeps it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecJoystickProxy_startJoystick")]
		public static extern void IBrasatecJoystickProxy_startJoystick(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Stops the joystick.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecJoystickProxy_stopJoystick")]
		public static extern void IBrasatecJoystickProxy_stopJoystick(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the joystick interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecJoystickProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecJoystickProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Adds a measurement-state listener to the measurement interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_addMeasurementStateChangedListener")]
		public static extern void IBrasatecMeasurementProxy_addMeasurementStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Cancels a running measurement.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_cancelMeasure")]
		public static extern void IBrasatecMeasurementProxy_cancelMeasure(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Fetches the measurement interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_getBrasatecMeasurement")]
		public static extern global::System.IntPtr IBrasatecMeasurementProxy_getBrasatecMeasurement(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the measurement parameter of an int-coded type.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_getMeasurementParameter")]
		public static extern global::System.IntPtr IBrasatecMeasurementProxy_getMeasurementParameter(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Current measurement state as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_getMeasurementState")]
		public static extern int IBrasatecMeasurementProxy_getMeasurementState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether a parameter type is supported for a measurement type, both int-coded.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_isMeasurementParameterSupported")]
		public static extern bool IBrasatecMeasurementProxy_isMeasurementParameterSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

		/// <summary>
		/// Asks whether an int-coded measurement type is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_isMeasurementTypeSupported")]
		public static extern bool IBrasatecMeasurementProxy_isMeasurementTypeSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to the parameter types supported for one int-coded measurement
		/// type.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_listSupportedMeasurementParameters")]
		public static extern global::System.IntPtr IBrasatecMeasurementProxy_listSupportedMeasurementParameters(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a native measurement-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_listSupportedMeasurementTypes")]
		public static extern global::System.IntPtr IBrasatecMeasurementProxy_listSupportedMeasurementTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Measures with the settings in the second handle and returns a raw pointer to the result;
		/// native failures are not turned into managed exceptions by this declaration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_measure")]
		public static extern global::System.IntPtr IBrasatecMeasurementProxy_measure(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes a measurement-state listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_removeMeasurementStateChangedListener")]
		public static extern void IBrasatecMeasurementProxy_removeMeasurementStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Adds a search-observations listener to the multi-target search.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_addSearchObservationsListener")]
		public static extern void IBrasatecMultiTargetSearchProxy_addSearchObservationsListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Adds a search-progress listener to the multi-target search.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_addSearchProgressListener")]
		public static extern void IBrasatecMultiTargetSearchProxy_addSearchProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Adds a search-state listener to the multi-target search.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_addSearchStateChangedListener")]
		public static extern void IBrasatecMultiTargetSearchProxy_addSearchStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Cancels a running multi-target search.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_cancelSearch")]
		public static extern void IBrasatecMultiTargetSearchProxy_cancelSearch(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Fetches the multi-target search interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_getBrasatecMultiTargetSearch")]
		public static extern global::System.IntPtr IBrasatecMultiTargetSearchProxy_getBrasatecMultiTargetSearch(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the search parameter of an int-coded type.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_getParameter")]
		public static extern global::System.IntPtr IBrasatecMultiTargetSearchProxy_getParameter(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Current multi-target search state as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_getSearchState")]
		public static extern int IBrasatecMultiTargetSearchProxy_getSearchState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded search parameter type is supported for multi-target search.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_isSearchParameterSupported")]
		public static extern bool IBrasatecMultiTargetSearchProxy_isSearchParameterSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a native search-parameter-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_listSupportedSearchParameterTypes")]
		public static extern global::System.IntPtr IBrasatecMultiTargetSearchProxy_listSupportedSearchParameterTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Removes a search-observations listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_removeSearchObservationsListener")]
		public static extern void IBrasatecMultiTargetSearchProxy_removeSearchObservationsListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes a search-progress listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_removeSearchProgressListener")]
		public static extern void IBrasatecMultiTargetSearchProxy_removeSearchProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes a search-state listener from the multi-target search.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_removeSearchStateChangedListener")]
		public static extern void IBrasatecMultiTargetSearchProxy_removeSearchStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Starts a multi-target search with the parameters in the second handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_search")]
		public static extern void IBrasatecMultiTargetSearchProxy_search(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Fetches the PPM correction parameter interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecPpmCorrectionParameterProxy_getBrasatecPpmCorrectionParameter")]
		public static extern global::System.IntPtr IBrasatecPpmCorrectionParameterProxy_getBrasatecPpmCorrectionParameter(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Carrier wavelength used for the PPM correction, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecPpmCorrectionParameterProxy_getCarrierWaveLength")]
		public static extern double IBrasatecPpmCorrectionParameterProxy_getCarrierWaveLength(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Refractive index used for the PPM correction, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecPpmCorrectionParameterProxy_getRefractiveIndex")]
		public static extern double IBrasatecPpmCorrectionParameterProxy_getRefractiveIndex(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Fetches the pressure interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecPressureProxy_getBrasatecPressure")]
		public static extern global::System.IntPtr IBrasatecPressureProxy_getBrasatecPressure(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Current pressure as a double whose unit is set natively.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecPressureProxy_getPressure")]
		public static extern double IBrasatecPressureProxy_getPressure(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Fetches the reticle interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecReticleProxy_getBrasatecReticle")]
		public static extern global::System.IntPtr IBrasatecReticleProxy_getBrasatecReticle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reticle brightness as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecReticleProxy_getReticleBrightness")]
		public static extern int IBrasatecReticleProxy_getReticleBrightness(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets reticle brightness; the accepted range is enforced, if at all, on the native side.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecReticleProxy_setReticleBrightness")]
		public static extern void IBrasatecReticleProxy_setReticleBrightness(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Adds a search-state listener to the single-target search.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecSearchProxy_addSearchStateChangedListener")]
		public static extern void IBrasatecSearchProxy_addSearchStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Cancels a running single-target search.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecSearchProxy_cancelSearch")]
		public static extern void IBrasatecSearchProxy_cancelSearch(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Fetches the single-target search interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecSearchProxy_getBrasatecSearch")]
		public static extern global::System.IntPtr IBrasatecSearchProxy_getBrasatecSearch(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to a search parameter of an int-coded type.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecSearchProxy_getParameter")]
		public static extern global::System.IntPtr IBrasatecSearchProxy_getParameter(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Current search state as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecSearchProxy_getSearchState")]
		public static extern int IBrasatecSearchProxy_getSearchState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded search parameter is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecSearchProxy_isParameterSupported")]
		public static extern bool IBrasatecSearchProxy_isParameterSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Asks whether the target in the second handle is supported for search.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecSearchProxy_isTargetSupported")]
		public static extern bool IBrasatecSearchProxy_isTargetSupported(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Returns a raw pointer to a vector of supported search parameters.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecSearchProxy_listSupportedParameters")]
		public static extern global::System.IntPtr IBrasatecSearchProxy_listSupportedParameters(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Removes a search-state listener from the single-target search.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecSearchProxy_removeSearchStateChangedListener")]
		public static extern void IBrasatecSearchProxy_removeSearchStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Starts a single-target search with the parameters in the second handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecSearchProxy_search")]
		public static extern void IBrasatecSearchProxy_search(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Fetches the service-info interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServiceInfoProxy_getBrasatecServiceInfo")]
		public static extern global::System.IntPtr IBrasatecServiceInfoProxy_getBrasatecServiceInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the service info of an int-coded kind.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServiceInfoProxy_getInfo")]
		public static extern global::System.IntPtr IBrasatecServiceInfoProxy_getInfo(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Adds a turn-to-state listener to the servo.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_addTurnToStateChangedListener")]
		public static extern void IBrasatecServo_addTurnToStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Cancels a running turn-to.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_cancelTurnTo")]
		public static extern void IBrasatecServo_cancelTurnTo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns the turn-to feature of a given int-coded type as a raw pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_getTurnToFeature")]
		public static extern global::System.IntPtr IBrasatecServo_getTurnToFeature(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns the turn-to parameter of a given int-coded type as a raw pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_getTurnToParameter")]
		public static extern global::System.IntPtr IBrasatecServo_getTurnToParameter(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Current turn-to state as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_getTurnToState")]
		public static extern int IBrasatecServo_getTurnToState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether a feature type is supported for a parameter type, both int-coded.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_isTurnToFeatureSupported")]
		public static extern bool IBrasatecServo_isTurnToFeatureSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

		/// <summary>
		/// Asks whether an int-coded turn-to parameter is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_isTurnToParameterSupported")]
		public static extern bool IBrasatecServo_isTurnToParameterSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to the feature types supported for one int-coded parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_listSupportedTurnToFeatureTypes")]
		public static extern global::System.IntPtr IBrasatecServo_listSupportedTurnToFeatureTypes(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a vector of supported turn-to parameters.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_listSupportedTurnToParameters")]
		public static extern global::System.IntPtr IBrasatecServo_listSupportedTurnToParameters(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Removes a turn-to-state listener from the servo.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_removeTurnToStateChangedListener")]
		public static extern void IBrasatecServo_removeTurnToStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Upcast for the servo interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecServo_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// First turnTo overload; it takes two handles like the next entry, so the managed method
		/// name alone picks which native overload runs.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_turnTo__SWIG_0")]
		public static extern void IBrasatecServo_turnTo__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Second turnTo overload, with the same argument shape as the one above but a different
		/// native symbol.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServo_turnTo__SWIG_1")]
		public static extern void IBrasatecServo_turnTo__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Fetches the servo-focus interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServoFocusProxy_getBrasatecServoFocus")]
		public static extern global::System.IntPtr IBrasatecServoFocusProxy_getBrasatecServoFocus(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the focus distance as a double whose unit is set natively.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServoFocusProxy_SetFocusDistance")]
		public static extern void IBrasatecServoFocusProxy_SetFocusDistance(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Creates a status-light configuration for an int-coded light type; the result is a new
		/// native object with its own delete.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecStatusLight_CreateStatusLightConfiguration__SWIG_0")]
		public static extern global::System.IntPtr IBrasatecStatusLight_CreateStatusLightConfiguration__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Creates a status-light configuration without a type argument, under a separate native
		/// symbol from the typed overload.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecStatusLight_CreateStatusLightConfiguration__SWIG_1")]
		public static extern global::System.IntPtr IBrasatecStatusLight_CreateStatusLightConfiguration__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns the current configuration of an int-coded status light.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecStatusLight_getStatusLightConfiguration")]
		public static extern global::System.IntPtr IBrasatecStatusLight_getStatusLightConfiguration(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Asks whether an int-coded status-light type is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecStatusLight_IsSupported")]
		public static extern bool IBrasatecStatusLight_IsSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a native status-light-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecStatusLight_ListSupportedStatusLightTypes")]
		public static extern global::System.IntPtr IBrasatecStatusLight_ListSupportedStatusLightTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Applies the configuration in the second handle to the status light.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecStatusLight_setStatusLightConfiguration")]
		public static extern void IBrasatecStatusLight_setStatusLightConfiguration(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Upcast for the status-light interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecStatusLight_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecStatusLight_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Returns the target-aiming parameter of an int-coded type.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetAiming_getTargetAimingParameter")]
		public static extern global::System.IntPtr IBrasatecTargetAiming_getTargetAimingParameter(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Asks whether an int-coded target-aiming parameter type is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetAiming_isSupported")]
		public static extern bool IBrasatecTargetAiming_isSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a target-aiming-parameter-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetAiming_listSupportedParameterTypes")]
		public static extern global::System.IntPtr IBrasatecTargetAiming_listSupportedParameterTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Applies the aiming parameter in the second handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetAiming_setTargetAimingParameter")]
		public static extern void IBrasatecTargetAiming_setTargetAimingParameter(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Upcast for the target-aiming interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetAiming_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecTargetAiming_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Adds a target-changed listener to the targets interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetsProxy_addTargetChangedListener")]
		public static extern void IBrasatecTargetsProxy_addTargetChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Fetches the targets interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetsProxy_getBrasatecTargets")]
		public static extern global::System.IntPtr IBrasatecTargetsProxy_getBrasatecTargets(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the current target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetsProxy_getCurrentTarget")]
		public static extern global::System.IntPtr IBrasatecTargetsProxy_getCurrentTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the target of an int-coded type.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetsProxy_getTarget")]
		public static extern global::System.IntPtr IBrasatecTargetsProxy_getTarget(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Asks whether an int-coded target type is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetsProxy_isTargetSupported")]
		public static extern bool IBrasatecTargetsProxy_isTargetSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a target-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetsProxy_listSupportedTargetTypes")]
		public static extern global::System.IntPtr IBrasatecTargetsProxy_listSupportedTargetTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Removes a target-changed listener from the targets interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetsProxy_removeTargetChangedListener")]
		public static extern void IBrasatecTargetsProxy_removeTargetChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Makes the target in the second handle the current one.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetsProxy_setTarget")]
		public static extern void IBrasatecTargetsProxy_setTarget(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Upcast for the targets interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTargetsProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecTargetsProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Fetches the temperature interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTemperatureProxy_getBrasatecTemperature")]
		public static extern global::System.IntPtr IBrasatecTemperatureProxy_getBrasatecTemperature(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Current temperature as a double whose unit is set natively.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTemperatureProxy_getTemperature")]
		public static extern double IBrasatecTemperatureProxy_getTemperature(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the temperature interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTemperatureProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecTemperatureProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Fetches the tilt-compensator interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltCompensatorProxy_getBrasatecTiltCompensator")]
		public static extern global::System.IntPtr IBrasatecTiltCompensatorProxy_getBrasatecTiltCompensator(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads whether the tilt compensator is enabled; a non-zero native value marshals as true.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltCompensatorProxy_getEnabled")]
		public static extern bool IBrasatecTiltCompensatorProxy_getEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the tilt-compensator interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltCompensatorProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecTiltCompensatorProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Adds a streaming-state listener to the tilt interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_addStreamingStateChangedListener")]
		public static extern void IBrasatecTiltProxy_addStreamingStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Adds a tilt-changed listener to the tilt interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_addTiltChangedListener")]
		public static extern void IBrasatecTiltProxy_addTiltChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Adds a tilt-state listener to the tilt interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_addTiltStateChangedListener")]
		public static extern void IBrasatecTiltProxy_addTiltStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Fetches the tilt interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_getBrasatecTilt")]
		public static extern global::System.IntPtr IBrasatecTiltProxy_getBrasatecTilt(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Tilt streaming state as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_getStreamingState")]
		public static extern int IBrasatecTiltProxy_getStreamingState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the current tilt.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_getTilt")]
		public static extern global::System.IntPtr IBrasatecTiltProxy_getTilt(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded tilt state is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_isTiltStateSupported")]
		public static extern bool IBrasatecTiltProxy_isTiltStateSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a tilt-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_listSupportedTiltStates")]
		public static extern global::System.IntPtr IBrasatecTiltProxy_listSupportedTiltStates(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Removes a streaming-state listener from the tilt interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_removeStreamingStateChangedListener")]
		public static extern void IBrasatecTiltProxy_removeStreamingStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes a tilt-changed listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_removeTiltChangedListener")]
		public static extern void IBrasatecTiltProxy_removeTiltChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes a tilt-state listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_removeTiltStateChangedListener")]
		public static extern void IBrasatecTiltProxy_removeTiltStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Starts streaming tilt values.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_startStreamingTiltValues")]
		public static extern void IBrasatecTiltProxy_startStreamingTiltValues(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Stops streaming tilt values.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_stopStreamingTiltValues")]
		public static extern void IBrasatecTiltProxy_stopStreamingTiltValues(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the tilt interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrasatecTiltProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Adds a tracking-observations listener to the tracking interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_addTrackingObservationsListener")]
		public static extern void IBrasatecTrackingProxy_addTrackingObservationsListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Adds a tracking-state listener to the tracking interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_addTrackingStateChangedListener")]
		public static extern void IBrasatecTrackingProxy_addTrackingStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Fetches the tracking interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_getBrasatecTracking")]
		public static extern global::System.IntPtr IBrasatecTrackingProxy_getBrasatecTracking(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Current tracking state as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_getTrackingState")]
		public static extern int IBrasatecTrackingProxy_getTrackingState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Two-handle isTargetSupported overload; the managed name is overloaded, and the argument
		/// list picks the native symbol.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_isTargetSupported__SWIG_0")]
		public static extern bool IBrasatecTrackingProxy_isTargetSupported(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Three-argument isTargetSupported overload, which adds an int-coded mode to the target
		/// handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_isTargetSupported__SWIG_1")]
		public static extern bool IBrasatecTrackingProxy_isTargetSupported(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

		/// <summary>
		/// Asks whether an int-coded tracking mode is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_isTrackingModeSupported")]
		public static extern bool IBrasatecTrackingProxy_isTrackingModeSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a tracking-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_listSupportedTrackingModes")]
		public static extern global::System.IntPtr IBrasatecTrackingProxy_listSupportedTrackingModes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Removes a tracking-observations listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_removeTrackingObservationsListener")]
		public static extern void IBrasatecTrackingProxy_removeTrackingObservationsListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes a tracking-state listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_removeTrackingStateChangedListener")]
		public static extern void IBrasatecTrackingProxy_removeTrackingStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Starts tracking with no mode argument.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_startTracking")]
		public static extern void IBrasatecTrackingProxy_startTracking(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Starts tracking with an int-coded mode, through a separate native overload from the one
		/// above.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_startTracking__SWIG_1")]
		public static extern void IBrasatecTrackingProxy_startTracking__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Stops tracking.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_stopTracking")]
		public static extern void IBrasatecTrackingProxy_stopTracking(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Fetches the track-light interface from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackLightProxy_getBrasatecTrackLight")]
		public static extern global::System.IntPtr IBrasatecTrackLightProxy_getBrasatecTrackLight(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Current track-light state as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackLightProxy_getTrackLightState")]
		public static extern int IBrasatecTrackLightProxy_getTrackLightState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded track-light state is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackLightProxy_isTrackLightStateSupported")]
		public static extern bool IBrasatecTrackLightProxy_isTrackLightStateSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a track-light-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackLightProxy_listSupportedTrackLightStates")]
		public static extern global::System.IntPtr IBrasatecTrackLightProxy_listSupportedTrackLightStates(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the track-light state from an int in the native numbering.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackLightProxy_setTrackLightState")]
		public static extern void IBrasatecTrackLightProxy_setTrackLightState(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Upcast for the Brimeto360 mini target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimeto360MiniTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrimeto360MiniTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the Brimeto360 passive target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimeto360PassiveTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrimeto360PassiveTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Current check-ID mode of a Brimeto360 target, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimeto360TargetProxy_getCheckIdMode")]
		public static extern int IBrimeto360TargetProxy_getCheckIdMode(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded check-ID mode is supported by a Brimeto360 target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimeto360TargetProxy_isCheckIdModeSupported")]
		public static extern bool IBrimeto360TargetProxy_isCheckIdModeSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a check-ID-mode vector, read with
		/// Brimeto360CheckIdModeVector_getitem and size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimeto360TargetProxy_listSupportedCheckIdModes")]
		public static extern global::System.IntPtr IBrimeto360TargetProxy_listSupportedCheckIdModes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the check-ID mode of a Brimeto360 target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimeto360TargetProxy_setCheckIdMode")]
		public static extern void IBrimeto360TargetProxy_setCheckIdMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Upcast for the Brimeto360 target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimeto360TargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrimeto360TargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the active-track 360 target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimetoActiveTrack360TargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrimetoActiveTrack360TargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the multi-track machine-control target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimetoMultiTrackMachineControlTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrimetoMultiTrackMachineControlTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the multi-track passive target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimetoMultiTrackPassiveTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrimetoMultiTrackPassiveTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Current check-ID mode of a multi-track target, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimetoMultiTrackTargetProxy_getCheckIdMode")]
		public static extern int IBrimetoMultiTrackTargetProxy_getCheckIdMode(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded check-ID mode is supported by a multi-track target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimetoMultiTrackTargetProxy_isCheckIdModeSupported")]
		public static extern bool IBrimetoMultiTrackTargetProxy_isCheckIdModeSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to the multi-track check-ID-mode vector, read with
		/// BrimetoMultiTrackCheckIdModeVectorGetItem and Size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimetoMultiTrackTargetProxy_listSupportedCheckIdModes")]
		public static extern global::System.IntPtr IBrimetoMultiTrackTargetProxy_listSupportedCheckIdModes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the check-ID mode of a multi-track target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimetoMultiTrackTargetProxy_setCheckIdMode")]
		public static extern void IBrimetoMultiTrackTargetProxy_setCheckIdMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Upcast for the multi-track target proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrimetoMultiTrackTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IBrimetoMultiTrackTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Fetches the collimation-error calibration result from the given handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ICalibrationResultCollimationErrorProxy_getCalibrationResultCollimationError")]
		public static extern global::System.IntPtr ICalibrationResultCollimationErrorProxy_getCalibrationResultCollimationError(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the collimation error held by the calibration result.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ICalibrationResultCollimationErrorProxy_getCollimationError")]
		public static extern global::System.IntPtr ICalibrationResultCollimationErrorProxy_getCollimationError(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the collimation-error calibration result.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ICalibrationResultCollimationErrorProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ICalibrationResultCollimationErrorProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the cat-eye 360-degree target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ICateye360DegreeTarget_SWIGUpcast")]
		public static extern global::System.IntPtr ICateye360DegreeTarget_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the cat-eye sticker target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ICateyeStickerTarget_SWIGUpcast")]
		public static extern global::System.IntPtr ICateyeStickerTarget_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Horizontal angle of a collimation error, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ICollimationError_getHorizontalAngle")]
		public static extern double ICollimationError_getHorizontalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Vertical angle of a collimation error, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ICollimationError_getVerticalAngle")]
		public static extern double ICollimationError_getVerticalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for ICollimationError.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ICollimationError_SWIGUpcast")]
		public static extern global::System.IntPtr ICollimationError_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Current maximum of the direct-reflex search range.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexAdvancedTarget_getDRSearchRangeMax")]
		public static extern double IDirectReflexAdvancedTarget_getDRSearchRangeMax(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upper limit the direct-reflex search range maximum may take.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexAdvancedTarget_getDRSearchRangeMaxLimit")]
		public static extern double IDirectReflexAdvancedTarget_getDRSearchRangeMaxLimit(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Current minimum of the direct-reflex search range.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexAdvancedTarget_getDRSearchRangeMin")]
		public static extern double IDirectReflexAdvancedTarget_getDRSearchRangeMin(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Lower limit the direct-reflex search range minimum may take.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexAdvancedTarget_getDRSearchRangeMinLimit")]
		public static extern double IDirectReflexAdvancedTarget_getDRSearchRangeMinLimit(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads whether the weak-signal option is in use; non-zero marshals as true.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexAdvancedTarget_isUsingWeakSignal")]
		public static extern bool IDirectReflexAdvancedTarget_isUsingWeakSignal(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the direct-reflex search range maximum; range checks against the limit above
		/// happen, if at all, natively.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexAdvancedTarget_setDRSearchRangeMax")]
		public static extern void IDirectReflexAdvancedTarget_setDRSearchRangeMax(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Sets the direct-reflex search range minimum.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexAdvancedTarget_setDRSearchRangeMin")]
		public static extern void IDirectReflexAdvancedTarget_setDRSearchRangeMin(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the direct-reflex advanced target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexAdvancedTarget_SWIGUpcast")]
		public static extern global::System.IntPtr IDirectReflexAdvancedTarget_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Turns the weak-signal option on or off; the bool goes over as a 4-byte BOOL.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexAdvancedTarget_useWeakSignal")]
		public static extern void IDirectReflexAdvancedTarget_useWeakSignal(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

		/// <summary>
		/// Laser offset of the direct-reflex high-power laser target, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexHighPowerLaserTarget_getLaserOffset")]
		public static extern double IDirectReflexHighPowerLaserTarget_getLaserOffset(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the direct-reflex high-power laser target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexHighPowerLaserTarget_SWIGUpcast")]
		public static extern global::System.IntPtr IDirectReflexHighPowerLaserTarget_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Reads whether the laser pointer is active; non-zero marshals as true.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexTarget_getLaserPointerActive")]
		public static extern bool IDirectReflexTarget_getLaserPointerActive(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Switches the laser pointer on or off.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexTarget_setLaserPointerActive")]
		public static extern void IDirectReflexTarget_setLaserPointerActive(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

		/// <summary>
		/// Upcast for the direct-reflex target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDirectReflexTarget_SWIGUpcast")]
		public static extern global::System.IntPtr IDirectReflexTarget_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Returns a raw pointer to a display element's bounds, a rectangle read through the
		/// GetRectangleProxy entries.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementProxy_getBounds")]
		public static extern global::System.IntPtr IDisplayElementProxyGetBounds(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns the text view of a display element.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementProxy_getDisplayElementText")]
		public static extern global::System.IntPtr IDisplayElementProxyGetDisplayElementText(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Display element type as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementProxy_getDisplayElementType")]
		public static extern int IDisplayElementProxyGetDisplayElementType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to a text element's start point, read through PointProxy_X_get and
		/// Y_get.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementTextProxy_getStartPoint")]
		public static extern global::System.IntPtr IDisplayElementTextProxyGetStartPoint(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a text element's text; the marshaler copies the returned native string into a
		/// managed one and frees the native buffer with CoTaskMemFree.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementTextProxy_getText")]
		public static extern string IDisplayElementTextProxyGetText(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets a text element's start point from the point in the second handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementTextProxy_setStartPoint")]
		public static extern void IDisplayElementTextProxySetStartPoint(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Sets a text element's text; the managed string is marshaled to a temporary
		/// null-terminated native copy for the call only.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementTextProxy_setText")]
		public static extern void IDisplayElementTextProxySetText(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

		/// <summary>
		/// Upcast for the text display element.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementTextProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IDisplayElementTextProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Appends the element in the second handle to the display-element vector in the first.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_Add")]
		public static extern void IDisplayElementVector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Appends every element of the vector in the second handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_AddRange")]
		public static extern void IDisplayElementVector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Allocated capacity of the display-element vector, which can exceed its size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_capacity")]
		public static extern uint IDisplayElementVector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Removes all elements from the display-element vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_Clear")]
		public static extern void IDisplayElementVector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether the vector holds the given element.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_Contains")]
		public static extern bool IDisplayElementVector_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Returns a raw pointer to the element at a signed index; per its symbol this is the
		/// non-copying accessor, so the pointer depends on the vector staying unchanged.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_getitem")]
		public static extern global::System.IntPtr IDisplayElementVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer through the getitemcopy symbol, the copying counterpart of
		/// getitem.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_getitemcopy")]
		public static extern global::System.IntPtr IDisplayElementVector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a new native vector for a range, described by two int arguments, of this one.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_GetRange")]
		public static extern global::System.IntPtr IDisplayElementVector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

		/// <summary>
		/// Index of the first match for the given element, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_IndexOf")]
		public static extern int IDisplayElementVector_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Inserts the element in the third handle at an int index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_Insert")]
		public static extern void IDisplayElementVector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Inserts every element of another vector at an int index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_InsertRange")]
		public static extern void IDisplayElementVector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Index of the last match for the given element.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_LastIndexOf")]
		public static extern int IDisplayElementVector_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes the given element and reports whether one was found; non-zero marshals as true.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_Remove")]
		public static extern bool IDisplayElementVector_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes the element at an int index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_RemoveAt")]
		public static extern void IDisplayElementVector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Removes a range described by two int arguments.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_RemoveRange")]
		public static extern void IDisplayElementVector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

		/// <summary>
		/// Returns a new native vector that repeats the given element an int number of times; it
		/// needs its own delete.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_Repeat")]
		public static extern global::System.IntPtr IDisplayElementVector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Reserves capacity for at least the given unsigned count.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_reserve")]
		public static extern void IDisplayElementVector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

		/// <summary>
		/// Reverses the whole display-element vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_Reverse__SWIG_0")]
		public static extern void IDisplayElementVector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reverses a sub-range described by two int arguments.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_Reverse__SWIG_1")]
		public static extern void IDisplayElementVector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

		/// <summary>
		/// Replaces the element at an int index with the one in the third handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_setitem")]
		public static extern void IDisplayElementVector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Overwrites elements from an int index with those of another vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_SetRange")]
		public static extern void IDisplayElementVector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Unsigned element count of the display-element vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDisplayElementVector_size")]
		public static extern uint IDisplayElementVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Slope distance accuracy of a distance accuracy observation, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDistanceAccuracyObservationProxy_getSlopeDistanceAccuracy")]
		public static extern double IDistanceAccuracyObservationProxy_getSlopeDistanceAccuracy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the distance accuracy observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDistanceAccuracyObservationProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IDistanceAccuracyObservationProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Slope distance of a distance observation, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDistanceObservationProxy_getSlopeDistance")]
		public static extern double IDistanceObservationProxy_getSlopeDistance(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the distance observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IDistanceObservationProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IDistanceObservationProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Connects the managed idle-angles delegate to the native listener. The delegate must stay
		/// referenced from managed code while the listener can fire, because the collector does not
		/// see the native copy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IIdleAnglesChangedListenerProxy_director_connect")]
		public static extern void IIdleAnglesChangedListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IIdleAnglesChangedListenerProxy.SwigDelegateIIdleAnglesChangedListenerProxy_0 jarg2);

		/// <summary>
		/// Invokes the native onIdleAnglesChanged of a listener; the nested listener in
		/// IdleAnglesInterface overrides a method of the same name.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IIdleAnglesChangedListenerProxy_onIdleAnglesChanged")]
		public static extern void IIdleAnglesChangedListenerProxy_onIdleAnglesChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Connects the managed link-quality delegate to the native listener; the delegate must
		/// stay alive while native code may call it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IILinkQualityListenerProxy_director_connect")]
		public static extern void IILinkQualityListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ILinkQualityListenerProxy.SwigDelegateILinkQualityListenerProxy_0 jarg2);

		/// <summary>
		/// Binds the Dispose export of the link-quality listener, which takes the listener handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IILinkQualityListenerProxy_Dispose")]
		public static extern void IILinkQualityListenerProxy_Dispose(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Invokes the native linkQuality of the listener in the first handle with the event in the
		/// second.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IILinkQualityListenerProxy_linkQuality")]
		public static extern void IILinkQualityListenerProxy_linkQuality(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Green high-power laser collimation error of an instrument error, as a raw pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorProxy_getGreenHighPowerLaserCollimationError")]
		public static extern global::System.IntPtr IInstrumentErrorProxy_getGreenHighPowerLaserCollimationError(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Collimation error of an instrument error, as a raw pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorProxy_getICollimationError")]
		public static extern global::System.IntPtr IInstrumentErrorProxy_getICollimationError(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Optical collimation error of an instrument error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorProxy_getOpticalCollimationError")]
		public static extern global::System.IntPtr IInstrumentErrorProxy_getOpticalCollimationError(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Tilt offset of an instrument error, read through the ITiltOffsetProxy entries.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorProxy_getTiltOffset")]
		public static extern global::System.IntPtr IInstrumentErrorProxy_getTiltOffset(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Tracker collimation error of an instrument error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorProxy_getTrackerCollimationError")]
		public static extern global::System.IntPtr IInstrumentErrorProxy_getTrackerCollimationError(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Trunnion-axis error of an instrument error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorProxy_getTrunnionAxisError")]
		public static extern global::System.IntPtr IInstrumentErrorProxy_getTrunnionAxisError(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Appends an instrument error to the native instrument-error vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_Add")]
		public static extern void IInstrumentErrorVector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Appends every element of another instrument-error vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_AddRange")]
		public static extern void IInstrumentErrorVector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Allocated capacity of the instrument-error vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_capacity")]
		public static extern uint IInstrumentErrorVector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Empties the instrument-error vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_Clear")]
		public static extern void IInstrumentErrorVector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether the vector holds the given instrument error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_Contains")]
		public static extern bool IInstrumentErrorVector_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Returns a raw pointer to the element at a signed index, through the non-copying getitem
		/// symbol.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_getitem")]
		public static extern global::System.IntPtr IInstrumentErrorVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer through the getitemcopy symbol, the copying counterpart.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_getitemcopy")]
		public static extern global::System.IntPtr IInstrumentErrorVector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a new native vector for a range given by two ints; it must be deleted
		/// separately.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_GetRange")]
		public static extern global::System.IntPtr IInstrumentErrorVector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

		/// <summary>
		/// Index of the first match for the given error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_IndexOf")]
		public static extern int IInstrumentErrorVector_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Inserts an error at an int index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_Insert")]
		public static extern void IInstrumentErrorVector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Inserts another vector's elements at an int index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_InsertRange")]
		public static extern void IInstrumentErrorVector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Index of the last match for the given error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_LastIndexOf")]
		public static extern int IInstrumentErrorVector_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes the given error and reports whether it was present.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_Remove")]
		public static extern bool IInstrumentErrorVector_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes the element at an int index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_RemoveAt")]
		public static extern void IInstrumentErrorVector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Removes a range given by two ints.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_RemoveRange")]
		public static extern void IInstrumentErrorVector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

		/// <summary>
		/// Returns a new native vector repeating one error an int number of times.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_Repeat")]
		public static extern global::System.IntPtr IInstrumentErrorVector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Reserves capacity for at least the given unsigned count.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_reserve")]
		public static extern void IInstrumentErrorVector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

		/// <summary>
		/// Reverses the whole instrument-error vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_Reverse__SWIG_0")]
		public static extern void IInstrumentErrorVector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reverses a sub-range given by two ints.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_Reverse__SWIG_1")]
		public static extern void IInstrumentErrorVector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

		/// <summary>
		/// Replaces the element at an int index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_setitem")]
		public static extern void IInstrumentErrorVector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Overwrites elements from an int index with another vector's.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_SetRange")]
		public static extern void IInstrumentErrorVector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Unsigned element count of the instrument-error vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IInstrumentErrorVector_size")]
		public static extern uint IInstrumentErrorVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Direction preset of a preset-direction joystick turn, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxy_getDirectionPreset")]
		public static extern int IJoystickTurnPresetDirectionProxy_getDirectionPreset(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Maximum speed allowed for a preset-direction turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxy_getMaximumSpeed")]
		public static extern double IJoystickTurnPresetDirectionProxy_getMaximumSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Current speed of a preset-direction turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxy_getSpeed")]
		public static extern double IJoystickTurnPresetDirectionProxy_getSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the direction preset from an int in the native numbering.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxy_setDirectionPreset")]
		public static extern void IJoystickTurnPresetDirectionProxy_setDirectionPreset(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Sets the speed; checks against the maximum above happen, if at all, natively.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxy_setSpeed")]
		public static extern void IJoystickTurnPresetDirectionProxy_setSpeed(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the preset-direction joystick turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IJoystickTurnPresetDirectionProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Reads a 64-bit service value as a long.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ILongLongServiceInfo_getValue")]
		public static extern long ILongLongServiceInfo_getValue(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the 64-bit service info.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ILongLongServiceInfo_SWIGUpcast")]
		public static extern global::System.IntPtr ILongLongServiceInfo_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Reads a service value as a 32-bit int, unlike the 64-bit long returned by the entry two
		/// above.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ILongServiceInfo_getValue")]
		public static extern int ILongServiceInfo_getValue(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the 32-bit service info.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ILongServiceInfo_SWIGUpcast")]
		public static extern global::System.IntPtr ILongServiceInfo_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Standard deviation of the distance-precision parameter, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterDistancePrecisionProxy_getStandardDeviation")]
		public static extern double IMeasurementParameterDistancePrecisionProxy_getStandardDeviation(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upper limit for that standard deviation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMaxLimit")]
		public static extern double IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMaxLimit(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Lower limit for that standard deviation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMinLimit")]
		public static extern double IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMinLimit(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the standard deviation; staying within the two limits above is not checked by this
		/// declaration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterDistancePrecisionProxy_setStandardDeviation")]
		public static extern void IMeasurementParameterDistancePrecisionProxy_setStandardDeviation(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the distance-precision parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterDistancePrecisionProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IMeasurementParameterDistancePrecisionProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Measurement mode of the mode parameter, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterModeProxy_getMode")]
		public static extern int IMeasurementParameterModeProxy_getMode(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded measurement mode is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterModeProxy_isMeasurementModeSupported")]
		public static extern bool IMeasurementParameterModeProxy_isMeasurementModeSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a measurement-mode vector, read with
		/// MMeasurementModeVector_getitem and size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterModeProxy_listSupportedMeasurementModes")]
		public static extern global::System.IntPtr IMeasurementParameterModeProxy_listSupportedMeasurementModes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the measurement mode from an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterModeProxy_setMode")]
		public static extern void IMeasurementParameterModeProxy_setMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Upcast for the mode parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterModeProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IMeasurementParameterModeProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Distance-precision view of a measurement parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterProxy_getMeasurementParameterDistancePrecision")]
		public static extern global::System.IntPtr IMeasurementParameterProxy_getMeasurementParameterDistancePrecision(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Mode view of a measurement parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterProxy_getMeasurementParameterMode")]
		public static extern global::System.IntPtr IMeasurementParameterProxy_getMeasurementParameterMode(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Type of a measurement parameter, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterProxy_getMeasurementParameterType")]
		public static extern int IMeasurementParameterProxy_getMeasurementParameterType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Appends a parameter to the native measurement-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_Add")]
		public static extern void IMeasurementParameterVector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Appends every element of another measurement-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_AddRange")]
		public static extern void IMeasurementParameterVector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Allocated capacity of the measurement-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_Capacity")]
		public static extern uint IMeasurementParameterVector_Capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Empties the measurement-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_Clear")]
		public static extern void IMeasurementParameterVector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether the vector holds the given parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_Contains")]
		public static extern bool IMeasurementParameterVector_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Destroys a native measurement-parameter vector made by one of the New entries below.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_Delete")]
		public static extern void IMeasurementParameterVector_Delete(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the element at a signed index through the non-copying symbol.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_GetItem")]
		public static extern global::System.IntPtr IMeasurementParameterVector_GetItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to the element at a signed index through the copying symbol.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_GetItemCopy")]
		public static extern global::System.IntPtr IMeasurementParameterVector_GetItemCopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a new native vector for a range given by two ints.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_GetRange")]
		public static extern global::System.IntPtr IMeasurementParameterVector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

		/// <summary>
		/// Index of the first match for the given parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_IndexOf")]
		public static extern int IMeasurementParameterVector_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Inserts a parameter at an int index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_Insert")]
		public static extern void IMeasurementParameterVector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Inserts another vector's elements at an int index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_InsertRange")]
		public static extern void IMeasurementParameterVector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Index of the last match for the given parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_LastIndexOf")]
		public static extern int IMeasurementParameterVector_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Creates an empty native measurement-parameter vector, freed with
		/// IMeasurementParameterVector_Delete.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_New")]
		public static extern global::System.IntPtr IMeasurementParameterVector_New();

		/// <summary>
		/// Creates a native copy of an existing measurement-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_NewCopy")]
		public static extern global::System.IntPtr IMeasurementParameterVector_NewCopy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates a native measurement-parameter vector from an int argument, the capacity by the
		/// symbol's name.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_NewWithCapacity")]
		public static extern global::System.IntPtr IMeasurementParameterVector_NewWithCapacity(int jarg1);

		/// <summary>
		/// Removes the given parameter and reports whether it was present.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_Remove")]
		public static extern bool IMeasurementParameterVector_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Removes the element at an int index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_RemoveAt")]
		public static extern void IMeasurementParameterVector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Removes a range given by two ints.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_RemoveRange")]
		public static extern void IMeasurementParameterVector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

		/// <summary>
		/// Returns a new native vector repeating one parameter an int number of times.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_Repeat")]
		public static extern global::System.IntPtr IMeasurementParameterVector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Reserves capacity for at least the given unsigned count.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_Reserve")]
		public static extern void IMeasurementParameterVector_Reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

		/// <summary>
		/// Reverses the whole measurement-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_Reverse")]
		public static extern void IMeasurementParameterVector_Reverse(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reverses a sub-range given by two ints.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_ReverseRange")]
		public static extern void IMeasurementParameterVector_ReverseRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

		/// <summary>
		/// Replaces the element at an int index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_SetItem")]
		public static extern void IMeasurementParameterVector_SetItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Overwrites elements from an int index with another vector's.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_SetRange")]
		public static extern void IMeasurementParameterVector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

		/// <summary>
		/// Unsigned element count of the measurement-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementParameterVector_Size")]
		public static extern uint IMeasurementParameterVector_Size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Connects the managed measurement-state delegate to its native listener; keep the
		/// delegate referenced while the listener is added.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementStateChangedListenerProxy_director_connect")]
		public static extern void IMeasurementStateChangedListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IMeasurementStateChangedListenerProxy.SwigDelegateIMeasurementStateChangedListenerProxy_0 jarg2);

		/// <summary>
		/// Invokes the native measurementStateChanged of a listener with the event in the second
		/// handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IMeasurementStateChangedListenerProxy_measurementStateChanged")]
		public static extern void IMeasurementStateChangedListenerProxy_measurementStateChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Upcast for the next-service-date info.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_INextServiceDateInfoProxy_SWIGUpcast")]
		public static extern global::System.IntPtr INextServiceDateInfoProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Reads an instrument face, as an int, from the native face vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_InstrumentFaceVector_getitem")]
		public static extern int InstrumentFaceVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the instrument-face vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_InstrumentFaceVector_size")]
		public static extern uint InstrumentFaceVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads one int from the native int vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IntVectorTS_getitem")]
		public static extern int IntVectorTS_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the int vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IntVectorTS_size")]
		public static extern uint IntVectorTS_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads the target-lost flag of an invalid-tracking-observations exception object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_InvalidTrackingObservationsExceptionProxy_isTargetLostOnMeasurement")]
		public static extern bool InvalidTrackingObservationsExceptionProxy_isTargetLostOnMeasurement(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads the tilt-out-of-range flag of that exception object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_InvalidTrackingObservationsExceptionProxy_isTiltOutOfRange")]
		public static extern bool InvalidTrackingObservationsExceptionProxy_isTiltOutOfRange(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads the wrong-target-distance flag of that exception object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_InvalidTrackingObservationsExceptionProxy_isWrongTargetDistance")]
		public static extern bool InvalidTrackingObservationsExceptionProxy_isWrongTargetDistance(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the invalid-tracking-observations exception object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_InvalidTrackingObservationsExceptionProxy_SWIGUpcast")]
		public static extern global::System.IntPtr InvalidTrackingObservationsExceptionProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Returns a raw pointer to the observation at a signed index of the native observation
		/// vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IObservationVector_getitem")]
		public static extern global::System.IntPtr IObservationVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the observation vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IObservationVector_size")]
		public static extern uint IObservationVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the optical collimation error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IOpticalCollimationErrorProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IOpticalCollimationErrorProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Lock mode of a 360-degree prism target, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrism360DegreeTargetProxy_getTargetLockMode")]
		public static extern int IPrism360DegreeTargetProxy_getTargetLockMode(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded lock mode is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrism360DegreeTargetProxy_isTargetLockModeSupported")]
		public static extern bool IPrism360DegreeTargetProxy_isTargetLockModeSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a lock-mode vector, read with
		/// Prism360DegreeTargetLockModeVector_getitem and size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrism360DegreeTargetProxy_listSupportedTargetLockModes")]
		public static extern global::System.IntPtr IPrism360DegreeTargetProxy_listSupportedTargetLockModes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the lock mode from an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrism360DegreeTargetProxy_setTargetLockMode")]
		public static extern void IPrism360DegreeTargetProxy_setTargetLockMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Upcast for the 360-degree prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrism360DegreeTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IPrism360DegreeTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// State of an advanced prism target, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismAdvancedTargetProxy_getState")]
		public static extern int IPrismAdvancedTargetProxy_getState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Working mode of an advanced prism target, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismAdvancedTargetProxy_getWorkingMode")]
		public static extern int IPrismAdvancedTargetProxy_getWorkingMode(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded working mode is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismAdvancedTargetProxy_isWorkingModeSupported")]
		public static extern bool IPrismAdvancedTargetProxy_isWorkingModeSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a working-mode vector, read with WorkingModeVector_getitem and
		/// size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismAdvancedTargetProxy_listSupportedWorkingModes")]
		public static extern global::System.IntPtr IPrismAdvancedTargetProxy_listSupportedWorkingModes(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the working mode from an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismAdvancedTargetProxy_setWorkingMode")]
		public static extern void IPrismAdvancedTargetProxy_setWorkingMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Upcast for the advanced prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismAdvancedTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IPrismAdvancedTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the finelock long-range prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismFinelockLongRangeTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IPrismFinelockLongRangeTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the finelock prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismFinelockTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IPrismFinelockTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Target ID of a prism-ID target, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismIdTargetProxy_getTargetId")]
		public static extern int IPrismIdTargetProxy_getTargetId(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int target ID is supported.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismIdTargetProxy_isTargetIdSupported")]
		public static extern bool IPrismIdTargetProxy_isTargetIdSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a vector of supported target IDs.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismIdTargetProxy_listSupportedTargetIds")]
		public static extern global::System.IntPtr IPrismIdTargetProxy_listSupportedTargetIds(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the target ID.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismIdTargetProxy_setTargetId")]
		public static extern void IPrismIdTargetProxy_setTargetId(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Upcast for the prism-ID target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismIdTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IPrismIdTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the long-range prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismLongRangeTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IPrismLongRangeTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the prism target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IPrismTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Size of a prism-with-size target, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismWithSizeTargetProxy_getTargetSize")]
		public static extern double IPrismWithSizeTargetProxy_getTargetSize(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the prism size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismWithSizeTargetProxy_setTargetSize")]
		public static extern void IPrismWithSizeTargetProxy_setTargetSize(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the prism-with-size target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IPrismWithSizeTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IPrismWithSizeTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the reflective-foil sticker target.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IReflectiveFoilStickerTargetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IReflectiveFoilStickerTargetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for runtime info.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IRuntimeInfoProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IRuntimeInfoProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for runtime-left info.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IRuntimeLeftInfoProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IRuntimeLeftInfoProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Connects the managed search-observations delegate to its native listener; the delegate
		/// must stay reachable while native code can call it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchObservationsListenerProxy_director_connect")]
		public static extern void ISearchObservationsListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchObservationsListenerProxy.SwigDelegateISearchObservationsListenerProxy_0 jarg2);

		/// <summary>
		/// Invokes the native observationSearch of a listener with the event in the second handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchObservationsListenerProxy_observationSearch")]
		public static extern void ISearchObservationsListenerProxy_observationSearch(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Horizontal start angle of the absolute-angles search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_getHorizontalStartAngle")]
		public static extern double ISearchParameterAbsoluteAnglesProxy_getHorizontalStartAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Horizontal stop angle of the absolute-angles search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_getHorizontalStopAngle")]
		public static extern double ISearchParameterAbsoluteAnglesProxy_getHorizontalStopAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Vertical angle of the absolute-angles search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_getVerticalAngle")]
		public static extern double ISearchParameterAbsoluteAnglesProxy_getVerticalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the horizontal start angle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_setHorizontalStartAngle")]
		public static extern void ISearchParameterAbsoluteAnglesProxy_setHorizontalStartAngle(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Sets the horizontal stop angle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_setHorizontalStopAngle")]
		public static extern void ISearchParameterAbsoluteAnglesProxy_setHorizontalStopAngle(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Sets the vertical angle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_setVerticalAngle")]
		public static extern void ISearchParameterAbsoluteAnglesProxy_setVerticalAngle(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the absolute-angles search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ISearchParameterAbsoluteAnglesProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Horizontal angle of the horizontal-angle search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterHorizontalAngleProxy_getHorizontalAngle")]
		public static extern double ISearchParameterHorizontalAngleProxy_getHorizontalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Largest horizontal angle that parameter accepts.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterHorizontalAngleProxy_getHorizontalAngleMaximum")]
		public static extern double ISearchParameterHorizontalAngleProxy_getHorizontalAngleMaximum(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Smallest horizontal angle that parameter accepts.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterHorizontalAngleProxy_getHorizontalAngleMinimum")]
		public static extern double ISearchParameterHorizontalAngleProxy_getHorizontalAngleMinimum(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the horizontal angle; the bounds above are not applied by this declaration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterHorizontalAngleProxy_setHorizontalAngle")]
		public static extern void ISearchParameterHorizontalAngleProxy_setHorizontalAngle(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the horizontal-angle search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterHorizontalAngleProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ISearchParameterHorizontalAngleProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Search mode as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterModeProxy_getSearchMode")]
		public static extern int ISearchParameterModeProxy_getSearchMode(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the search mode from an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterModeProxy_setSearchMode")]
		public static extern void ISearchParameterModeProxy_setSearchMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Upcast for the search-mode parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterModeProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ISearchParameterModeSWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Absolute-angles view of a search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterProxy_getSearchParameterAbsoluteAngles")]
		public static extern global::System.IntPtr ISearchParameterProxy_getSearchParameterAbsoluteAngles(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Horizontal-angle view of a search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterProxy_getSearchParameterHorizontalAngle")]
		public static extern global::System.IntPtr ISearchParameterProxy_getSearchParameterHorizontalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Mode view of a search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterProxy_getSearchParameterMode")]
		public static extern global::System.IntPtr ISearchParameterProxy_getSearchParameterMode(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Relative-angles view of a search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterProxy_getSearchParameterRelativeAngles")]
		public static extern global::System.IntPtr ISearchParameterProxy_getSearchParameterRelativeAngles(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Target-mode view of a search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterProxy_getSearchParameterTargetMode")]
		public static extern global::System.IntPtr ISearchParameterProxy_getSearchParameterTargetMode(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Type of a search parameter, as an int, which tells which of the views above applies.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterProxy_getSearchParameterType")]
		public static extern int ISearchParameterProxy_getSearchParameterType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// View view of a search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterProxy_getSearchParameterView")]
		public static extern global::System.IntPtr ISearchParameterProxy_getSearchParameterView(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Horizontal angle of the relative-angles search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getHorizontalAngle")]
		public static extern double ISearchParameterRelativeAnglesProxy_getHorizontalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Largest horizontal angle of the relative-angles parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getHorizontalAngleMaximum")]
		public static extern double ISearchParameterRelativeAnglesProxy_getHorizontalAngleMaximum(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Smallest horizontal angle of the relative-angles parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getHorizontalAngleMinimum")]
		public static extern double ISearchParameterRelativeAnglesProxy_getHorizontalAngleMinimum(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Vertical angle of the relative-angles parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getVerticalAngle")]
		public static extern double ISearchParameterRelativeAnglesProxy_getVerticalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Largest vertical angle of the relative-angles parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getVerticalAngleMaximum")]
		public static extern double ISearchParameterRelativeAnglesProxy_getVerticalAngleMaximum(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Smallest vertical angle of the relative-angles parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getVerticalAngleMinimum")]
		public static extern double ISearchParameterRelativeAnglesProxy_getVerticalAngleMinimum(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the relative horizontal angle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_setHorizontalAngle")]
		public static extern void ISearchParameterRelativeAnglesProxy_setHorizontalAngle(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Sets the relative vertical angle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_setVerticalAngle")]
		public static extern void ISearchParameterRelativeAnglesProxy_setVerticalAngle(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the relative-angles search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ISearchParameterRelativeAnglesSWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Target mode of the search, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterTargetModeProxy_getTargetMode")]
		public static extern int ISearchParameterTargetModeProxy_getTargetMode(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the target mode.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterTargetModeProxy_setTargetMode")]
		public static extern void ISearchParameterTargetModeProxy_setTargetMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Upcast for the target-mode search parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterTargetModeProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ISearchParameterTargetModeSWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Search view as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterViewProxy_getSearchView")]
		public static extern int ISearchParameterViewProxy_getSearchView(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the search view.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterViewProxy_setSearchView")]
		public static extern void ISearchParameterViewProxy_setSearchView(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Upcast for the search-view parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchParameterViewProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ISearchParameterViewSWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Connects the managed search-progress delegate to its native listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchProgressListenerProxy_director_connect")]
		public static extern void ISearchProgressListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchProgressListenerProxy.SwigDelegateISearchProgressListenerProxy_0 jarg2);

		/// <summary>
		/// Invokes the native searchProgressChanged of a listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchProgressListenerProxy_searchProgressChanged")]
		public static extern void ISearchProgressListenerProxy_searchProgressChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Connects the managed search-state delegate to its native listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchStateChangedListenerProxy_director_connect")]
		public static extern void ISearchStateChangedListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchStateChangedListenerProxy.SwigDelegateISearchStateChangedListenerProxy_0 jarg2);

		/// <summary>
		/// Invokes the native searchStateChanged of a listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ISearchStateChangedListenerProxy_searchStateChanged")]
		public static extern void ISearchStateChangedListenerProxy_searchStateChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// High-power laser runtime info from a service-info object, as a raw pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IServiceInfoProxy_getLaserHighPowerRuntimeInfo")]
		public static extern global::System.IntPtr IServiceInfoProxy_getLaserHighPowerRuntimeInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Low-power laser runtime info from a service-info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IServiceInfoProxy_getLaserLowPowerRuntimeInfo")]
		public static extern global::System.IntPtr IServiceInfoProxy_getLaserLowPowerRuntimeInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Laser-needs-service info from a service-info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IServiceInfoProxy_getLaserNeedsServiceInfo")]
		public static extern global::System.IntPtr IServiceInfoProxy_getLaserNeedsServiceInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Next-service-date info from a service-info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IServiceInfoProxy_getNextServiceDateInfo")]
		public static extern global::System.IntPtr IServiceInfoProxy_getNextServiceDateInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Runtime info from a service-info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IServiceInfoProxy_getRuntimeInfo")]
		public static extern global::System.IntPtr IServiceInfoProxy_getRuntimeInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Runtime-left info from a service-info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IServiceInfoProxy_getRuntimeLeftInfo")]
		public static extern global::System.IntPtr IServiceInfoProxy_getRuntimeLeftInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Service-required info from a service-info object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IServiceInfoProxy_getServiceRequiredInfo")]
		public static extern global::System.IntPtr IServiceInfoProxy_getServiceRequiredInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for service-required info.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IServiceRequiredInfoProxy_SWIGUpcast")]
		public static extern global::System.IntPtr IServiceRequiredInfoProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Brightness of a status-light configuration, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IStatusLightConfigurationProxy_getBrightness")]
		public static extern int IStatusLightConfigurationProxy_getBrightness(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Light state of a status-light configuration, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IStatusLightConfigurationProxy_getLightState")]
		public static extern int IStatusLightConfigurationProxy_getLightState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Light type of a status-light configuration, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IStatusLightConfigurationProxy_getLightType")]
		public static extern int IStatusLightConfigurationProxy_getLightType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Asks whether an int-coded light state is supported by this configuration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IStatusLightConfigurationProxy_IsSupported")]
		public static extern bool IStatusLightConfigurationProxy_IsSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Returns a raw pointer to a status-light-state vector, read with
		/// StatusLightStateVectorGetItem and Size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IStatusLightConfigurationProxy_ListSupportedStatusLightStates")]
		public static extern global::System.IntPtr IStatusLightConfigurationProxy_ListSupportedStatusLightStates(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets brightness; the configuration takes effect only once passed to
		/// setStatusLightConfiguration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IStatusLightConfigurationProxy_setBrightness")]
		public static extern void IStatusLightConfigurationProxy_setBrightness(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Sets the light state; it, too, is applied by setStatusLightConfiguration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IStatusLightConfigurationProxy_setLightState")]
		public static extern void IStatusLightConfigurationProxy_setLightState(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Lost-target follow time, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_getLostTargetFollowTime")]
		public static extern double ITargetAimingParameterLostTargetFollowTimeProxy_getLostTargetFollowTime(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Aiming parameter type of the follow-time parameter, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_getTargetAimingParameterType")]
		public static extern int ITargetAimingParameterLostTargetFollowTimeProxy_getTargetAimingParameterType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the lost-target follow time; the value reaches the instrument through
		/// setTargetAimingParameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_setLostTargetFollowTime")]
		public static extern void ITargetAimingParameterLostTargetFollowTimeProxy_setLostTargetFollowTime(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Follow-time view of a target-aiming parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetAimingParameterProxy_getTargetAimingParameterLostTargetFollowTime")]
		public static extern global::System.IntPtr ITargetAimingParameterProxy_getTargetAimingParameterLostTargetFollowTime(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Type of a target-aiming parameter, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetAimingParameterProxy_Type")]
		public static extern int ITargetAimingParameterProxy_Type(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Connects the managed target-changed delegate to its native listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetChangedListenerProxy_director_connect")]
		public static extern void ITargetChangedListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITargetChangedListenerProxy.SwigDelegateITargetChangedListenerProxy_0 jarg2);

		/// <summary>
		/// Invokes the native targetChanged of a listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetChangedListenerProxy_targetChanged")]
		public static extern void ITargetChangedListenerProxy_targetChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Queries product-specific features of a target with an int argument and returns an int
		/// whose meaning is set natively.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_productSpecificFeatures")]
		public static extern int ITargetProxy_productSpecificFeatures(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Connects the managed tilt-changed delegate to its native listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltChangedListenerProxy_director_connect")]
		public static extern void ITiltChangedListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITiltChangedListenerProxy.SwigDelegateITiltChangedListenerProxy_0 jarg2);

		/// <summary>
		/// Calls the tilt-changed base implementation explicitly, by its SwigExplicit symbol,
		/// rather than dispatching to a managed override.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltChangedListenerProxy_tiltChangedSwigExplicitITiltChangedListenerProxy")]
		public static extern void ITiltChangedListenerProxy_tiltChangedSwigExplicitITiltChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Upcast for the tilt-compensator calibration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltCompensatorCalibrationProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITiltCompensatorCalibrationProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Sighting-axis tilt of a tilt observation, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltObservationProxy_getSighting")]
		public static extern double ITiltObservationProxy_getSighting(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Trunnion-axis tilt of a tilt observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltObservationProxy_getTrunnion")]
		public static extern double ITiltObservationProxy_getTrunnion(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the tilt observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltObservationProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITiltObservationProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Sighting component of a tilt offset.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltOffsetProxy_getSighting")]
		public static extern double ITiltOffsetProxy_getSighting(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Trunnion component of a tilt offset.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltOffsetProxy_getTrunnion")]
		public static extern double ITiltOffsetProxy_getTrunnion(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the tilt offset.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltOffsetProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITiltOffsetProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Connects the managed tilt-state delegate to its native listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltStateChangedListenerProxy_director_connect")]
		public static extern void ITiltStateChangedListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITiltStateChangedListenerProxy.SwigDelegateITiltStateChangedListenerProxy_0 jarg2);

		/// <summary>
		/// Invokes the native tiltStateChanged of a listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITiltStateChangedListenerProxy_tiltStateChanged")]
		public static extern void ITiltStateChangedListenerProxy_tiltStateChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Time of a time observation as a 64-bit value; its epoch and unit are set natively and
		/// are not fixed by this declaration.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITimeObservationProxy_getTimeUtc")]
		public static extern long ITimeObservationProxy_getTimeUtc(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the time observation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITimeObservationProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITimeObservationProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the tracker collimation error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITrackerCollimationErrorProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITrackerCollimationErrorProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Connects the managed tracking-observations delegate to its native listener; the delegate
		/// must outlive any tracking that can call it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITrackingObservationsListenerProxy_director_connect")]
		public static extern void ITrackingObservationsListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITrackingObservationsListenerProxy.SwigDelegateITrackingObservationsListenerProxy_0 jarg2);

		/// <summary>
		/// Invokes the native observationTracked of a listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITrackingObservationsListenerProxy_observationTracked")]
		public static extern void ITrackingObservationsListenerProxy_observationTracked(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Connects the managed tracking-state delegate to its native listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITrackingStateChangedListenerProxy_director_connect")]
		public static extern void ITrackingStateChangedListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITrackingStateChangedListenerProxy.SwigDelegateITrackingStateChangedListenerProxy_0 jarg2);

		/// <summary>
		/// Invokes the native trackingStateChanged of a listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITrackingStateChangedListenerProxy_trackingStateChanged")]
		public static extern void ITrackingStateChangedListenerProxy_trackingStateChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Angle of a trunnion-axis error, as a double.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITrunnionAxisErrorProxy_getAngle")]
		public static extern double ITrunnionAxisErrorProxy_getAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the trunnion-axis error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITrunnionAxisErrorProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITrunnionAxisErrorProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Horizontal speed of a dual-speed turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_getHorizontalAngleSpeed")]
		public static extern double ITurnToFeatureDualSpeedProxy_getHorizontalAngleSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Maximum speed for a dual-speed turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_getMaximumSpeed")]
		public static extern double ITurnToFeatureDualSpeedProxy_getMaximumSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Vertical speed of a dual-speed turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_getVerticalAngleSpeed")]
		public static extern double ITurnToFeatureDualSpeedProxy_getVerticalAngleSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the horizontal speed; the maximum above is not applied here.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_setHorizontalAngleSpeed")]
		public static extern void ITurnToFeatureDualSpeedProxy_setHorizontalAngleSpeed(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Sets the vertical speed.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_setVerticalAngleSpeed")]
		public static extern void ITurnToFeatureDualSpeedProxy_setVerticalAngleSpeed(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the dual-speed turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITurnToFeatureDualSpeedProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Dual-speed view of a turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureProxy_getTurnToFeatureDualSpeed")]
		public static extern global::System.IntPtr ITurnToFeatureProxy_getTurnToFeatureDualSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Servo-focus view of a turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureProxy_getTurnToFeatureServoFocus")]
		public static extern global::System.IntPtr ITurnToFeatureProxy_getTurnToFeatureServoFocus(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Speed view of a turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureProxy_getTurnToFeatureSpeed")]
		public static extern global::System.IntPtr ITurnToFeatureProxy_getTurnToFeatureSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Feature type as an int, which tells which view above applies.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureProxy_getType")]
		public static extern int ITurnToFeatureProxy_getType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Slope distance of a servo-focus turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureServoFocusProxy_getSlopeDistance")]
		public static extern double ITurnToFeatureServoFocusProxy_getSlopeDistance(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets that slope distance.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureServoFocusProxy_setSlopeDistance")]
		public static extern void ITurnToFeatureServoFocusProxy_setSlopeDistance(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the servo-focus turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureServoFocusProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITurnToFeatureServoFocusProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Maximum speed of a speed turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureSpeedProxy_getMaximumSpeed")]
		public static extern double ITurnToFeatureSpeedProxy_getMaximumSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Current speed of a speed turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureSpeedProxy_getSpeed")]
		public static extern double ITurnToFeatureSpeedProxy_getSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the speed of a speed turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureSpeedProxy_setSpeed")]
		public static extern void ITurnToFeatureSpeedProxy_setSpeed(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the speed turn-to feature.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToFeatureSpeedProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITurnToFeatureSpeedProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Returns a raw pointer to the angles of an angle turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterAngleProxy_getAngles")]
		public static extern global::System.IntPtr ITurnToParameterAngleProxy_getAngles(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Parameter type of an angle turn-to parameter, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterAngleProxy_getTurnToParameterType")]
		public static extern int ITurnToParameterAngleProxy_getTurnToParameterType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the angles from the object in the second handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterAngleProxy_setAngles")]
		public static extern void ITurnToParameterAngleProxy_setAngles(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Upcast for the angle turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterAngleProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITurnToParameterAngleProxy_SWIGUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Horizontal angle of a horizontal-angle turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterHorizontalAngleProxy_getHorizontalAngle")]
		public static extern double ITurnToParameterHorizontalAngleProxy_getHorizontalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Parameter type of a horizontal-angle turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterHorizontalAngleProxy_getTurnToParameterType")]
		public static extern int ITurnToParameterHorizontalAngleProxy_getTurnToParameterType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the horizontal angle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterHorizontalAngleProxy_setHorizontalAngle")]
		public static extern void ITurnToParameterHorizontalAngleProxy_setHorizontalAngle(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the horizontal-angle turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterHorizontalAngleProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITurnToParameterHorizontalAngleUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Type of a turn-to parameter, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterProxy_getTurnToParameterType")]
		public static extern int ITurnToParameterProxy_getTurnToParameterType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Parameter type of a vertical-angle turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterVerticalAngleProxy_getTurnToParameterType")]
		public static extern int ITurnToParameterVerticalAngleProxy_getTurnToParameterType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Vertical angle of a vertical-angle turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterVerticalAngleProxy_getVerticalAngle")]
		public static extern double ITurnToParameterVerticalAngleProxy_getVerticalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the vertical angle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterVerticalAngleProxy_setVerticalAngle")]
		public static extern void ITurnToParameterVerticalAngleProxy_setVerticalAngle(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the vertical-angle turn-to parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToParameterVerticalAngleProxy_SWIGUpcast")]
		public static extern global::System.IntPtr ITurnToParameterVerticalAngleUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Connects the managed turn-to-state callback to its native listener; the callback must
		/// stay referenced while a turn-to can report.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToStateChangedListenerProxy_director_connect")]
		public static extern void ITurnToStateChangedListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToStateChangedListenerProxy.TurnToStateChangedCallback jarg2);

		/// <summary>
		/// Invokes the native turnToStateChanged of a listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITurnToStateChangedListenerProxy_turnToStateChanged")]
		public static extern void ITurnToStateChangedListenerProxy_turnToStateChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Preset-direction view of a joystick turn, as a raw pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnProxy_getJoystickTurnPresetDirection")]
		public static extern global::System.IntPtr JoystickTurnGetJoystickTurnPresetDirection(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Joystick turn type as an int, which tells whether the preset or the variable view
		/// applies.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnProxy_getJoystickTurnType")]
		public static extern int JoystickTurnGetJoystickTurnType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Variable-direction view of a joystick turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnProxy_getJoystickTurnVariableDirection")]
		public static extern global::System.IntPtr JoystickTurnGetJoystickTurnVariableDirection(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a joystick turn type, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_JoystickTurnTypeVector_getitem")]
		public static extern int JoystickTurnTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the joystick-turn-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_JoystickTurnTypeVector_size")]
		public static extern uint JoystickTurnTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Horizontal speed of a variable-direction turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxy_getHorizontalSpeed")]
		public static extern double JoystickTurnVariableDirectionGetHorizontalSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Maximum speed of a variable-direction turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxy_getMaximumSpeed")]
		public static extern double JoystickTurnVariableDirectionGetMaximumSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Vertical speed of a variable-direction turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxy_getVerticalSpeed")]
		public static extern double JoystickTurnVariableDirectionGetVerticalSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the horizontal speed of a variable-direction turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxy_setHorizontalSpeed")]
		public static extern void JoystickTurnVariableDirectionSetHorizontalSpeed(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Sets the vertical speed of a variable-direction turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxy_setVerticalSpeed")]
		public static extern void JoystickTurnVariableDirectionSetVerticalSpeed(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Upcast for the variable-direction turn.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxy_SWIGUpcast")]
		public static extern global::System.IntPtr JoystickTurnVariableDirectionUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for high-power laser runtime info.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ILaserHighPowerRuntimeInfoProxy_SWIGUpcast")]
		public static extern global::System.IntPtr LaserHighPowerRuntimeInfoUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for low-power laser runtime info.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ILaserLowPowerRuntimeInfoProxy_SWIGUpcast")]
		public static extern global::System.IntPtr LaserLowPowerRuntimeInfoUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for laser-needs-service info.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ILaserNeedsServiceInfoProxy_SWIGUpcast")]
		public static extern global::System.IntPtr LaserNeedsServiceInfoUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Measurement state carried by a measurement-state event, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MeasurementStateChangedEventProxy_getMeasurementState")]
		public static extern int MeasurementStateChangedEventProxy_getMeasurementState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a measurement type, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MeasurementTypeVector_getitem")]
		public static extern int MeasurementTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the measurement-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MeasurementTypeVector_size")]
		public static extern uint MeasurementTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sighting value of an MLevelTilt.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MLevelTilt_getSighting")]
		public static extern double MLevelTilt_getSighting(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Tilt state of an MLevelTilt, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MLevelTilt_getTiltState")]
		public static extern int MLevelTilt_getTiltState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Trunnion value of an MLevelTilt.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MLevelTilt_getTrunnion")]
		public static extern double MLevelTilt_getTrunnion(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the sighting value of an MLevelTilt.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MLevelTilt_setSighting")]
		public static extern void MLevelTilt_setSighting(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Sets the tilt state of an MLevelTilt from an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MLevelTilt_setTiltState")]
		public static extern void MLevelTilt_setTiltState(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Sets the trunnion value of an MLevelTilt.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MLevelTilt_setTrunnion")]
		public static extern void MLevelTilt_setTrunnion(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

		/// <summary>
		/// Quality carried by a link-quality event, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MLinkQualityEvent_getQuality")]
		public static extern int MLinkQualityEvent_getQuality(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a measurement mode from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MMeasurementModeVector_getitem")]
		public static extern int MMeasurementModeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the measurement-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MMeasurementModeVector_size")]
		public static extern uint MMeasurementModeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a measurement parameter type from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MMeasurementParameterTypeVector_getitem")]
		public static extern int MMeasurementParameterTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the measurement-parameter-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MMeasurementParameterTypeVector_size")]
		public static extern uint MMeasurementParameterTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the measurement parameter of an MMeasurementSettings.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MMeasurementSettings_getMeasurementParameter")]
		public static extern global::System.IntPtr MMeasurementSettings_getMeasurementParameter(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Measurement type of an MMeasurementSettings, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_MMeasurementSettings_getMeasurementType")]
		public static extern int MMeasurementSettings_getMeasurementType(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Bound to the ITSObservationProxy destructor export, whatever the managed name suggests.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_ITSObservationProxy")]
		public static extern void NativeMethods(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Bound to the export that reads an observation's type as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITSObservationProxy_getObservationType")]
		public static extern int NativeMethods2(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Bound to the clone export of ITSObservationProxy; the returned pointer is a separate
		/// native observation with its own delete.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITSObservationProxy_clone")]
		public static extern global::System.IntPtr NativeMethods3(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Bound to the export that returns an observation's angle-accuracy part.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITSObservationProxy_getAngleAccuracyObservation")]
		public static extern global::System.IntPtr NativeMethods4(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates an empty native Brimeto360 check-ID-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_Brimeto360CheckIdModeVector")]
		public static extern global::System.IntPtr new_Brimeto360CheckIdModeVector();

		/// <summary>
		/// Creates an empty native correction-value-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_CorrectionValueTypeVector")]
		public static extern global::System.IntPtr new_CorrectionValueTypeVector();

		/// <summary>
		/// Creates an empty native display-element-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_DisplayElementTypeVector")]
		public static extern global::System.IntPtr new_DisplayElementTypeVector();

		/// <summary>
		/// Creates an empty native laser-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_GreenHighPowerLaserModeVector")]
		public static extern global::System.IntPtr new_GreenHighPowerLaserModeVector();

		/// <summary>
		/// Creates an empty native laser-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_GreenHighPowerLaserStateVector")]
		public static extern global::System.IntPtr new_GreenHighPowerLaserStateVector();

		/// <summary>
		/// Creates an empty native display-element vector, freed with delete_IDisplayElementVector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IDisplayElementVector__SWIG_0")]
		public static extern global::System.IntPtr new_IDisplayElementVector__SWIG_0();

		/// <summary>
		/// Creates a display-element vector from another vector's handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IDisplayElementVector__SWIG_1")]
		public static extern global::System.IntPtr new_IDisplayElementVector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates a display-element vector from one int argument.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IDisplayElementVector__SWIG_2")]
		public static extern global::System.IntPtr new_IDisplayElementVector__SWIG_2(int jarg1);

		/// <summary>
		/// Creates the native side of an idle-angles listener; managed calls arrive only after
		/// IIdleAnglesChangedListenerProxy_director_connect.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IIdleAnglesChangedListenerProxy")]
		public static extern global::System.IntPtr new_IIdleAnglesChangedListenerProxy();

		/// <summary>
		/// Creates the native side of a link-quality listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IILinkQualityListenerProxy")]
		public static extern global::System.IntPtr new_IILinkQualityListenerProxy();

		/// <summary>
		/// Creates an empty native IInstrumentErrorProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IInstrumentErrorProxy")]
		public static extern global::System.IntPtr new_IInstrumentErrorProxy();

		/// <summary>
		/// Creates an empty native instrument-error vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IInstrumentErrorVector__SWIG_0")]
		public static extern global::System.IntPtr new_IInstrumentErrorVector__SWIG_0();

		/// <summary>
		/// Creates an instrument-error vector from another vector's handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IInstrumentErrorVector__SWIG_1")]
		public static extern global::System.IntPtr new_IInstrumentErrorVector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates an instrument-error vector from one int argument.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IInstrumentErrorVector__SWIG_2")]
		public static extern global::System.IntPtr new_IInstrumentErrorVector__SWIG_2(int jarg1);

		/// <summary>
		/// Creates the native side of a measurement-state listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IMeasurementStateChangedListenerProxy")]
		public static extern global::System.IntPtr new_IMeasurementStateChangedListenerProxy();

		/// <summary>
		/// Creates an empty native instrument-face vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_InstrumentFaceVector")]
		public static extern global::System.IntPtr new_InstrumentFaceVector();

		/// <summary>
		/// Creates an empty native int vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IntVectorTS")]
		public static extern global::System.IntPtr new_IntVectorTS();

		/// <summary>
		/// Builds an invalid-tracking-observations exception object from three bools, a string and
		/// an int, in the native constructor's order; the string is copied for the call.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_InvalidTrackingObservationsExceptionProxy__SWIG_0")]
		public static extern global::System.IntPtr new_InvalidTrackingObservationsExceptionProxy(bool jarg1, bool jarg2, bool jarg3, string jarg4, int jarg5);

		/// <summary>
		/// Builds that exception object from an existing one's handle, through a separate native
		/// overload.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_InvalidTrackingObservationsExceptionProxy__SWIG_1")]
		public static extern global::System.IntPtr new_InvalidTrackingObservationsExceptionProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates an empty native observation vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IObservationVector")]
		public static extern global::System.IntPtr new_IObservationVector();

		/// <summary>
		/// Creates the native side of a search-observations listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_ISearchObservationsListenerProxy")]
		public static extern global::System.IntPtr new_ISearchObservationsListenerProxy();

		/// <summary>
		/// Creates the native side of a search-progress listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_ISearchProgressListenerProxy")]
		public static extern global::System.IntPtr new_ISearchProgressListenerProxy();

		/// <summary>
		/// Creates the native side of a search-state listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_ISearchStateChangedListenerProxy")]
		public static extern global::System.IntPtr new_ISearchStateChangedListenerProxy();

		/// <summary>
		/// Creates a native IServiceInfoProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_IServiceInfoProxy")]
		public static extern global::System.IntPtr new_IServiceInfoProxy();

		/// <summary>
		/// Creates the native side of a target-changed listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_ITargetChangedListenerProxy")]
		public static extern global::System.IntPtr new_ITargetChangedListenerProxy();

		/// <summary>
		/// Creates the native side of a tilt-changed listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_ITiltChangedListenerProxy")]
		public static extern global::System.IntPtr new_ITiltChangedListenerProxy();

		/// <summary>
		/// Creates the native side of a tilt-state listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_ITiltStateChangedListenerProxy")]
		public static extern global::System.IntPtr new_ITiltStateChangedListenerProxy();

		/// <summary>
		/// Creates the native side of a tracking-observations listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_ITrackingObservationsListenerProxy")]
		public static extern global::System.IntPtr new_ITrackingObservationsListenerProxy();

		/// <summary>
		/// Creates the native side of a tracking-state listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_ITrackingStateChangedListenerProxy")]
		public static extern global::System.IntPtr new_ITrackingStateChangedListenerProxy();

		/// <summary>
		/// Creates the native side of a turn-to-state listener.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_ITurnToStateChangedListenerProxy")]
		public static extern global::System.IntPtr new_ITurnToStateChangedListenerProxy();

		/// <summary>
		/// Creates an empty native joystick-turn-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_JoystickTurnTypeVector")]
		public static extern global::System.IntPtr new_JoystickTurnTypeVector();

		/// <summary>
		/// Creates a measurement-state event from an int-coded state.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_MeasurementStateChangedEventProxy")]
		public static extern global::System.IntPtr new_MeasurementStateChangedEventProxy(int jarg1);

		/// <summary>
		/// Creates an empty native measurement-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_MeasurementTypeVector")]
		public static extern global::System.IntPtr new_MeasurementTypeVector();

		/// <summary>
		/// Creates an MLevelTilt from an int and two doubles, in the order the native constructor
		/// takes them.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_MLevelTilt__SWIG_0")]
		public static extern global::System.IntPtr new_MLevelTilt__SWIG_0(int jarg1, double jarg2, double jarg3);

		/// <summary>
		/// Creates an MLevelTilt with native default values.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_MLevelTilt__SWIG_1")]
		public static extern global::System.IntPtr new_MLevelTilt__SWIG_1();

		/// <summary>
		/// Creates an MLevelTilt from another one's handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_MLevelTilt__SWIG_2")]
		public static extern global::System.IntPtr new_MLevelTilt__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates a link-quality event from an int quality.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_MLinkQualityEvent__SWIG_0")]
		public static extern global::System.IntPtr new_MLinkQualityEvent__SWIG_0(int jarg1);

		/// <summary>
		/// Creates an empty native measurement-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_MMeasurementModeVector")]
		public static extern global::System.IntPtr new_MMeasurementModeVector();

		/// <summary>
		/// Creates an empty native measurement-parameter-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_MMeasurementParameterTypeVector")]
		public static extern global::System.IntPtr new_MMeasurementParameterTypeVector();

		/// <summary>
		/// Creates measurement settings from an int-coded measurement type alone.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_MMeasurementSettings__SWIG_0")]
		public static extern global::System.IntPtr new_MMeasurementSettings__SWIG_0(int jarg1);

		/// <summary>
		/// Creates measurement settings from an int-coded type and the parameter in the handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_MMeasurementSettings__SWIG_1")]
		public static extern global::System.IntPtr new_MMeasurementSettings__SWIG_1(int jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Creates a PointProxy with native default coordinates.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_PointProxy__SWIG_0")]
		public static extern global::System.IntPtr new_PointProxy__SWIG_0();

		/// <summary>
		/// Creates a PointProxy from two ints, read back through PointProxy_X_get and Y_get.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_PointProxy__SWIG_1")]
		public static extern global::System.IntPtr new_PointProxy__SWIG_1(int jarg1, int jarg2);

		/// <summary>
		/// Creates an empty native lock-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_Prism360DegreeTargetLockModeVector")]
		public static extern global::System.IntPtr new_Prism360DegreeTargetLockModeVector();

		/// <summary>
		/// Creates an empty native search-parameter vector, filled with SearchParameterVector_Add.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_SearchParameterVector")]
		public static extern global::System.IntPtr new_SearchParameterVector();

		/// <summary>
		/// Creates an empty native target-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TargetStateVector__SWIG_0")]
		public static extern global::System.IntPtr new_TargetStateVector__SWIG_0();

		/// <summary>
		/// Creates an empty native target-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TargetTypeVector__SWIG_0")]
		public static extern global::System.IntPtr new_TargetTypeVector__SWIG_0();

		/// <summary>
		/// Creates a tilt-changed event from one handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TiltChangedEventProxy__SWIG_0")]
		public static extern global::System.IntPtr new_TiltChangedEventProxy__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Second one-handle tilt-changed event overload, under a separate native symbol.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TiltChangedEventProxy__SWIG_1")]
		public static extern global::System.IntPtr new_TiltChangedEventProxy__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates a tilt-state event from an int-coded state.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TiltStateChangedEventProxy")]
		public static extern global::System.IntPtr new_TiltStateChangedEventProxy(int jarg1);

		/// <summary>
		/// Creates an empty native tilt-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TiltStateVector__SWIG_0")]
		public static extern global::System.IntPtr new_TiltStateVector__SWIG_0();

		/// <summary>
		/// Creates an empty native tracking-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TrackingModeVector")]
		public static extern global::System.IntPtr new_TrackingModeVector();

		/// <summary>
		/// Creates a tracking-observations event from two handles.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TrackingObservationsEventProxy__SWIG_0")]
		public static extern global::System.IntPtr new_TrackingObservationsEventProxy__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Creates a tracking-observations event from one handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TrackingObservationsEventProxy__SWIG_1")]
		public static extern global::System.IntPtr new_TrackingObservationsEventProxy__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates a tracking-state event from an int-coded state.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TrackingStateChangedEventProxy")]
		public static extern global::System.IntPtr new_TrackingStateChangedEventProxy(int jarg1);

		/// <summary>
		/// Creates an empty native track-light-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TrackLightStateVector")]
		public static extern global::System.IntPtr new_TrackLightStateVector();

		/// <summary>
		/// Creates an empty native turn-to-feature vector, filled with TurnToFeatureVector_Add.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TurnToFeatureVector")]
		public static extern global::System.IntPtr new_TurnToFeatureVector();

		/// <summary>
		/// Creates an empty native turn-to-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TurnToParameterVector")]
		public static extern global::System.IntPtr new_TurnToParameterVector();

		/// <summary>
		/// Creates turn-to settings from one handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TurnToSettingsProxy__SWIG_0")]
		public static extern global::System.IntPtr new_TurnToSettingsProxy__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates turn-to settings from two handles, whose contents read back through
		/// TurnToSettingsProxy_getParameter and getFeatures.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TurnToSettingsProxy__SWIG_1")]
		public static extern global::System.IntPtr new_TurnToSettingsProxy__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Creates a turn-to-state event from an int-coded state.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TurnToStateChangedEventProxy")]
		public static extern global::System.IntPtr new_TurnToStateChangedEventProxy(int jarg1);

		/// <summary>
		/// Creates an empty native working-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_WorkingModeVector")]
		public static extern global::System.IntPtr new_WorkingModeVector();

		/// <summary>
		/// Creates an empty native multi-track check-ID-mode vector, freed with
		/// DeleteBrimetoMultiTrackCheckIdModeVector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_BrimetoMultiTrackCheckIdModeVector")]
		public static extern global::System.IntPtr NewBrimetoMultiTrackCheckIdModeVector();

		/// <summary>
		/// Creates a RectangleProxy with native default fields; this overload is picked by its
		/// empty argument list.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_RectangleProxy__SWIG_0")]
		public static extern global::System.IntPtr NewRectangleProxy();

		/// <summary>
		/// Creates a RectangleProxy from four ints in the native constructor's order; the fields
		/// read back through the GetRectangleProxy entries.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_RectangleProxy__SWIG_1")]
		public static extern global::System.IntPtr NewRectangleProxy(int jarg1, int jarg2, int jarg3, int jarg4);

		/// <summary>
		/// Creates a search-observations event from one handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_SearchObservationsEventProxy")]
		public static extern global::System.IntPtr NewSearchObservationsEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Creates an empty native search-parameter-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_SearchParameterTypeVector")]
		public static extern global::System.IntPtr NewSearchParameterTypeVector();

		/// <summary>
		/// Creates a search-state event from an int-coded state.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_SearchStateChangedEventProxy")]
		public static extern global::System.IntPtr NewSearchStateChangedEventProxy(int jarg1);

		/// <summary>
		/// Creates an empty native status-light-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_StatusLightStateVector")]
		public static extern global::System.IntPtr NewStatusLightStateVector();

		/// <summary>
		/// Creates an empty native status-light-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_StatusLightTypeVector")]
		public static extern global::System.IntPtr NewStatusLightTypeVector();

		/// <summary>
		/// Creates an empty native target-aiming-parameter-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TargetAimingParameterTypeVector")]
		public static extern global::System.IntPtr NewTargetAimingParameterTypeVector();

		/// <summary>
		/// Creates a target-changed event from a target handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_new_TargetChangedEventProxy")]
		public static extern global::System.IntPtr NewTargetChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// X coordinate of a PointProxy, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_PointProxy_X_get")]
		public static extern int PointProxy_X_get(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the X coordinate of a PointProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_PointProxy_X_set")]
		public static extern void PointProxy_X_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Y coordinate of a PointProxy, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_PointProxy_Y_get")]
		public static extern int PointProxy_Y_get(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the Y coordinate of a PointProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_PointProxy_Y_set")]
		public static extern void PointProxy_Y_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Reads a lock mode, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_Prism360DegreeTargetLockModeVector_getitem")]
		public static extern int Prism360DegreeTargetLockModeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the lock-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_Prism360DegreeTargetLockModeVector_size")]
		public static extern uint Prism360DegreeTargetLockModeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Appends the search parameter in the second handle to the vector in the first.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_SearchParameterVector_Add")]
		public static extern void SearchParameterVector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Returns a raw pointer to the search parameter at a signed index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_SearchParameterVector_getitem")]
		public static extern global::System.IntPtr SearchParameterVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the search-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_SearchParameterVector_size")]
		public static extern uint SearchParameterVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Search progress as an unsigned int, so it cannot come back negative.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_SearchProgressEventProxy_getSearchProgress")]
		public static extern uint SearchProgressEventProxy_getSearchProgress(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Sets the height field of a RectangleProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_RectangleProxy_Height_set")]
		public static extern void SetRectangleProxyHeight(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Sets the width field of a RectangleProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_RectangleProxy_Width_set")]
		public static extern void SetRectangleProxyWidth(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Sets the X field of a RectangleProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_RectangleProxy_X_set")]
		public static extern void SetRectangleProxyX(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Sets the Y field of a RectangleProxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_RectangleProxy_Y_set")]
		public static extern void SetRectangleProxyY(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Reads a status-light state, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_StatusLightStateVector_getitem")]
		public static extern int StatusLightStateVectorGetItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the status-light-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_StatusLightStateVector_size")]
		public static extern uint StatusLightStateVectorSize(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a status-light type, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_StatusLightTypeVector_getitem")]
		public static extern int StatusLightTypeVectorGetItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the status-light-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_StatusLightTypeVector_size")]
		public static extern uint StatusLightTypeVectorSize(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Binds the destructor export of the green high-power laser collimation error proxy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IGreenHighPowerLaserCollimationErrorProxy")]
		public static extern void su(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Upcast for the measurement interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMeasurementProxy_SWIGUpcast")]
		public static extern global::System.IntPtr SWIGIBrasatecMeasurementProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the multi-target search interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_SWIGUpcast")]
		public static extern global::System.IntPtr SWIGIBrasatecMultiTargetSearchProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the PPM correction parameter interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecPpmCorrectionParameterProxy_SWIGUpcast")]
		public static extern global::System.IntPtr SWIGIBrasatecPpmCorrectionParameterProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the pressure interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecPressureProxy_SWIGUpcast")]
		public static extern global::System.IntPtr SWIGIBrasatecPressureProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the reticle interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecReticleProxy_SWIGUpcast")]
		public static extern global::System.IntPtr SWIGIBrasatecReticleProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the single-target search interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecSearchProxy_SWIGUpcast")]
		public static extern global::System.IntPtr SWIGIBrasatecSearchProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the service-info interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServiceInfoProxy_SWIGUpcast")]
		public static extern global::System.IntPtr SWIGIBrasatecServiceInfoProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the servo-focus interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecServoFocusProxy_SWIGUpcast")]
		public static extern global::System.IntPtr SWIGIBrasatecServoFocusProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the tracking interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackingProxy_SWIGUpcast")]
		public static extern global::System.IntPtr SWIGIBrasatecTrackingProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the track-light interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTrackLightProxy_SWIGUpcast")]
		public static extern global::System.IntPtr SWIGIBrasatecTrackLightProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Upcast for the lost-target-follow-time aiming parameter.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_SWIGUpcast")]
		public static extern global::System.IntPtr SWIGITargetAimingParameterLostTargetFollowTimeProxyUpcast(global::System.IntPtr jarg1);

		/// <summary>
		/// Reads a target-aiming parameter type, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TargetAimingParameterTypeVector_getitem")]
		public static extern int TargetAimingParameterTypeVectorGetItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the target-aiming-parameter-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TargetAimingParameterTypeVector_size")]
		public static extern uint TargetAimingParameterTypeVectorSize(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a target state, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TargetStateVector_getitem")]
		public static extern int TargetStateVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the target-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TargetStateVector_size")]
		public static extern uint TargetStateVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a target type, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TargetTypeVector_getitem")]
		public static extern int TargetTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the target-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TargetTypeVector_size")]
		public static extern uint TargetTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the tilt carried by a tilt-changed event.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TiltChangedEventProxy_getTilt")]
		public static extern global::System.IntPtr TiltChangedEventProxy_getTilt(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Tilt state carried by a tilt-state event, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TiltStateChangedEventProxy_getTiltState")]
		public static extern int TiltStateChangedEventProxy_getTiltState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a tilt state, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TiltStateVector_getitem")]
		public static extern int TiltStateVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the tilt-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TiltStateVector_size")]
		public static extern uint TiltStateVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a tracking mode, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TrackingModeVector_getitem")]
		public static extern int TrackingModeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the tracking-mode vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TrackingModeVector_size")]
		public static extern uint TrackingModeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the exception object carried by a tracking-observations event,
		/// read through the InvalidTrackingObservationsExceptionProxy flag entries.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TrackingObservationsEventProxy_getException")]
		public static extern global::System.IntPtr TrackingObservationsEventProxy_getException(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns the event's observation container. P/Invoke does not turn a native C++ exception
		/// into a managed one, so how a failure is reported rests on the native side.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TrackingObservationsEventProxy_getObservationContainer")]
		public static extern global::System.IntPtr TrackingObservationsEventProxy_getObservationContainer(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns the container through the separate NoThrow symbol; this declaration adds no
		/// managed error handling of its own.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TrackingObservationsEventProxy_getObservationContainerNoThrow")]
		public static extern global::System.IntPtr TrackingObservationsEventProxy_getObservationContainerNoThrow(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Tracking state carried by a tracking-state event, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TrackingStateChangedEventProxy_getTrackingState")]
		public static extern int TrackingStateChangedEventProxy_getTrackingState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a track-light state, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TrackLightStateVector_getitem")]
		public static extern int TrackLightStateVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the track-light-state vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TrackLightStateVector_size")]
		public static extern uint TrackLightStateVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a turn-to feature type, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TurnToFeatureTypeVector_getitem")]
		public static extern int TurnToFeatureTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the turn-to-feature-type vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TurnToFeatureTypeVector_size")]
		public static extern uint TurnToFeatureTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Appends the turn-to feature in the second handle to the vector in the first.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TurnToFeatureVector_Add")]
		public static extern void TurnToFeatureVector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

		/// <summary>
		/// Returns a raw pointer to the turn-to feature at a signed index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TurnToFeatureVector_getitem")]
		public static extern global::System.IntPtr TurnToFeatureVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the turn-to-feature vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TurnToFeatureVector_size")]
		public static extern uint TurnToFeatureVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the turn-to parameter at a signed index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TurnToParameterVector_getitem")]
		public static extern global::System.IntPtr TurnToParameterVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the turn-to-parameter vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TurnToParameterVector_size")]
		public static extern uint TurnToParameterVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the feature vector of turn-to settings.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TurnToSettingsProxy_getFeatures")]
		public static extern global::System.IntPtr TurnToSettingsProxy_getFeatures(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Returns a raw pointer to the parameter of turn-to settings.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TurnToSettingsProxy_getParameter")]
		public static extern global::System.IntPtr TurnToSettingsProxy_getParameter(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Turn-to state carried by a turn-to-state event, as an int.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_TurnToStateChangedEventProxy_getTurnToState")]
		public static extern int TurnToStateChangedEventProxy_getTurnToState(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Reads a working mode, as an int, from its native vector.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_WorkingModeVector_getitem")]
		public static extern int WorkingModeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

		/// <summary>
		/// Unsigned count of the working-mode vector; 0 means WorkingModeVector_getitem has no
		/// valid index.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_WorkingModeVector_size")]
		public static extern uint WorkingModeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);
	}
}
