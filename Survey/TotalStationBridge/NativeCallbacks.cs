/*
 * Connects the native total-station library to .NET exception handling and string passing. The
 * static constructor creates one instance of each nested callback class, which runs their static
 * constructors and registers managed delegates with the native library. When native code reports
 * an error, it calls one of these delegates, which builds a .NET exception and stores it in
 * PendingException. Wrapper classes then check IsExceptionPending after each native call and throw
 * whatever TakePendingException returns. The class also declares native entry points that the
 * wrappers call directly.
 */
namespace TotalStationBridge {
	internal partial class NativeCallbacks {

		/// <summary>
		/// These fields exist so the nested classes are instantiated from NativeCallbacks' static
		/// constructor, which forces their registration code to run.
		/// </summary>
		protected static ExceptionCallbacks ExceptionRegistration;
		protected static StringCallbacks StringRegistration;
		private static MeasurementCallbacks MeasurementRegistration;

		/// <summary>
		/// Maps native error categories to .NET exception types. Eleven handlers take only a
		/// message and three also take a parameter name, and each group is registered by its own
		/// native call.
		/// </summary>
		protected class ExceptionCallbacks {
			public delegate void ExceptionHandler(string message);
			public delegate void ArgumentExceptionHandler(string message, string paramName);

			/// <summary>
			/// Static fields keep every delegate reachable for the life of the process. A delegate
			/// that was garbage-collected would leave native code calling a dead function pointer.
			/// </summary>
			private static ExceptionHandler applicationDelegate;
			private static ExceptionHandler arithmeticDelegate;
			private static ExceptionHandler divideByZeroDelegate;
			private static ExceptionHandler indexOutOfRangeDelegate;
			private static ExceptionHandler invalidCastDelegate;
			private static ExceptionHandler invalidOperationDelegate;
			private static ExceptionHandler ioDelegate;
			private static ExceptionHandler nullReferenceDelegate;
			private static ExceptionHandler outOfMemoryDelegate;
			private static ExceptionHandler overflowDelegate;
			private static ExceptionHandler systemDelegate;
			private static ArgumentExceptionHandler argumentDelegate;
			private static ArgumentExceptionHandler argumentNullDelegate;
			private static ArgumentExceptionHandler argumentOutOfRangeDelegate;

			[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="SWIGRegisterExceptionCallbacks_BrimetoBrasatecTotalStation")]
			public static extern void RegisterExceptionCallbacks(ExceptionHandler applicationDelegate, 
				ExceptionHandler arithmeticDelegate, 
				ExceptionHandler divideByZeroDelegate, 
				ExceptionHandler indexOutOfRangeDelegate, 
				ExceptionHandler invalidCastDelegate, 
				ExceptionHandler invalidOperationDelegate, 
				ExceptionHandler ioDelegate, 
				ExceptionHandler nullReferenceDelegate, 
				ExceptionHandler outOfMemoryDelegate, 
				ExceptionHandler overflowDelegate, 
				ExceptionHandler systemExceptionDelegate);

			[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_BrimetoBrasatecTotalStation")]
			public static extern void RegisterArgumentExceptionCallbacks(ArgumentExceptionHandler argumentDelegate, 
				ArgumentExceptionHandler argumentNullDelegate, 
				ArgumentExceptionHandler argumentOutOfRangeDelegate);

			/// <summary>
			/// Any exception already pending on this thread becomes the inner exception. So if
			/// native code reports a second error before the first is taken, the first is wrapped
			/// inside the second instead of tripping SetException's one-per-thread check.
			/// </summary>
			static void SetPendingApplicationException(string message) {
				PendingException.SetException(new global::System.ApplicationException(message, PendingException.TakePendingException()));
			}
			static void SetPendingArithmeticException(string message) {
				PendingException.SetException(new global::System.ArithmeticException(message, PendingException.TakePendingException()));
			}
			static void SetPendingDivideByZeroException(string message) {
				PendingException.SetException(new global::System.DivideByZeroException(message, PendingException.TakePendingException()));
			}
			static void SetPendingIndexOutOfRangeException(string message) {
				PendingException.SetException(new global::System.IndexOutOfRangeException(message, PendingException.TakePendingException()));
			}
			static void SetPendingInvalidCastException(string message) {
				PendingException.SetException(new global::System.InvalidCastException(message, PendingException.TakePendingException()));
			}
			static void SetPendingInvalidOperationException(string message) {
				PendingException.SetException(new global::System.InvalidOperationException(message, PendingException.TakePendingException()));
			}
			static void SetPendingIOException(string message) {
				PendingException.SetException(new global::System.IO.IOException(message, PendingException.TakePendingException()));
			}
			static void SetPendingNullReferenceException(string message) {
				PendingException.SetException(new global::System.NullReferenceException(message, PendingException.TakePendingException()));
			}
			static void SetPendingOutOfMemoryException(string message) {
				PendingException.SetException(new global::System.OutOfMemoryException(message, PendingException.TakePendingException()));
			}
			static void SetPendingOverflowException(string message) {
				PendingException.SetException(new global::System.OverflowException(message, PendingException.TakePendingException()));
			}
			static void SetPendingSystemException(string message) {
				PendingException.SetException(new global::System.SystemException(message, PendingException.TakePendingException()));
			}
			static void SetPendingArgumentException(string message, string paramName) {
				PendingException.SetException(new global::System.ArgumentException(message, paramName, PendingException.TakePendingException()));
			}

			/// <summary>
			/// The exception is built from paramName and message only, so an earlier pending
			/// exception survives just as appended text. For example, message "x" with pending "y"
			/// becomes "x Inner Exception: y".
			/// </summary>
			static void SetPendingArgumentNullException(string message, string paramName) {
				global::System.Exception e = PendingException.TakePendingException();
				if (e != null) message = message + " Inner Exception: " + e.Message;
				PendingException.SetException(new global::System.ArgumentNullException(paramName, message));
			}

			static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
				global::System.Exception e = PendingException.TakePendingException();
				if (e != null) message = message + " Inner Exception: " + e.Message;
				PendingException.SetException(new global::System.ArgumentOutOfRangeException(paramName, message));
			}

			/// <summary>
			/// This runs on first use of ExceptionCallbacks, which NativeCallbacks' static
			/// constructor forces. Each delegate is stored in its field before being registered, so
			/// native code receives pointers to delegates that stay alive.
			/// </summary>
			static ExceptionCallbacks() {
				applicationDelegate = new ExceptionHandler(SetPendingApplicationException);
				arithmeticDelegate = new ExceptionHandler(SetPendingArithmeticException);
				divideByZeroDelegate = new ExceptionHandler(SetPendingDivideByZeroException);
				indexOutOfRangeDelegate = new ExceptionHandler(SetPendingIndexOutOfRangeException);
				invalidCastDelegate = new ExceptionHandler(SetPendingInvalidCastException);
				invalidOperationDelegate = new ExceptionHandler(SetPendingInvalidOperationException);
				ioDelegate = new ExceptionHandler(SetPendingIOException);
				nullReferenceDelegate = new ExceptionHandler(SetPendingNullReferenceException);
				outOfMemoryDelegate = new ExceptionHandler(SetPendingOutOfMemoryException);
				overflowDelegate = new ExceptionHandler(SetPendingOverflowException);
				systemDelegate = new ExceptionHandler(SetPendingSystemException);
				argumentDelegate = new ArgumentExceptionHandler(SetPendingArgumentException);
				argumentNullDelegate = new ArgumentExceptionHandler(SetPendingArgumentNullException);
				argumentOutOfRangeDelegate = new ArgumentExceptionHandler(SetPendingArgumentOutOfRangeException);

				RegisterExceptionCallbacks(
					applicationDelegate,
					arithmeticDelegate,
					divideByZeroDelegate, 
					indexOutOfRangeDelegate,
					invalidCastDelegate,
					invalidOperationDelegate, 
					ioDelegate,
					nullReferenceDelegate,
					outOfMemoryDelegate, 
					overflowDelegate,
					systemDelegate);

				RegisterArgumentExceptionCallbacks(
					argumentDelegate, 
					argumentNullDelegate,
					argumentOutOfRangeDelegate);
			}
		}

		/// <summary>
		/// Carries at most one exception per thread from a native callback to the wrapper code that
		/// made the native call.
		/// </summary>
		public class PendingException {
			/// <summary>
			/// Each thread has its own slot, so an error raised during one thread's native call is
			/// seen only by that thread.
			/// </summary>
			[global::System.ThreadStatic]
			private static global::System.Exception pendingException = null;
			/// <summary>
			/// This counter is shared by all threads and changed under a lock on the
			/// NativeCallbacks type. The thread's own slot is read only when the counter is above
			/// zero.
			/// </summary>
			private static int numExceptionsPending = 0;

			public static bool IsExceptionPending {
				get {
					bool pending = false;
					// A nonzero count may belong to another thread, so this thread's own slot must
					// also be non-null.
					if (numExceptionsPending > 0)
						if (pendingException != null)
							pending = true;
					return pending;
				}
			}

			public static void SetException(global::System.Exception e) {
				// Setting an exception while one is already pending on this thread throws. The new
				// exception becomes the inner exception, and the pending one's text goes into the
				// message.
				if (pendingException != null)
					throw new global::System.ApplicationException(StringTable.Get(33683) + pendingException.ToString() + StringTable.Get(32808), e);
				pendingException = e;
				// The thread slot needs no lock, but the shared counter does, because several
				// threads may change it at once.
				lock (typeof(NativeCallbacks)) {
					numExceptionsPending++;
				}
			}

			public static global::System.Exception TakePendingException() {
				global::System.Exception e = null;
				// Returns null when nothing is pending. That is why the SetPending handlers can
				// pass the result straight in as an inner exception.
				if (numExceptionsPending > 0) {
					if (pendingException != null) {
						e = pendingException;
						pendingException = null;
						lock (typeof(NativeCallbacks)) {
							numExceptionsPending--;
						}
					}
				}
				return e;
			}
		}

		/// <summary>
		/// Registers one delegate that native code calls with a string and that returns a string.
		/// </summary>
		protected class StringCallbacks {
			public delegate string StringCallback(string message);

			private static StringCallback stringDelegate;

			[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="SWIGRegisterStringCallback_BrimetoBrasatecTotalStation")]
			public static extern void RegisterStringCallback(StringCallback stringDelegate);

			/// <summary>
			/// Returns its argument unchanged. The actual work is the marshalling of the parameter
			/// and the return value around the call.
			/// </summary>
			static string CreateString(string cString) {
				return cString;
			}

			static StringCallbacks() {
				stringDelegate = new StringCallback(CreateString);
				RegisterStringCallback(stringDelegate);
			}
		}

		/// <summary>
		/// Turns native measurement failures into InvalidMeasurementException or
		/// InvalidTrackingObservationsException. Each exception carries three flags saying which
		/// parts were measured.
		/// </summary>
		private class MeasurementCallbacks {
			public delegate void InvalidMeasurementCallback(bool isHeightMeasured, bool isHzAngleMeasured, bool isVerticalAngleMeasured);
			public delegate void InvalidTrackingCallback(bool isHzAngleMeasured, bool isVerticalAngleMeasured, bool isDistanceMeasured);

			//Perma managed delegate references
			private static InvalidMeasurementCallback invalidMeasurementDelegate;
			private static InvalidTrackingCallback invalidTrackingObsDelegate;
			/// <summary>
			/// This object serves only to supply the hash code used as this module's key.
			/// </summary>
			private static object _modIdentifier;

			[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint = "BrasatecInvalidMeasurementExceptionRegisterCallback")]
			public static extern void RegisterInvalidMeasurementCallback(InvalidMeasurementCallback invalidMeasurementDelegate);

			[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint = "BrasatecInvalidTrackingObservationsExceptionRegisterCallback")]
			public static extern void RegisterInvalidTrackingCallback(InvalidTrackingCallback invalidTrackingObservationsDelegate);

			//Direct to .net wrapper methods
			[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint = "SetModuleTypeIdentifier_BrimetoBrasatecTotalStation")]
			public static extern void SetModuleTypeIdentifier(int modTypeIdentifier);

			static void SetPendingInvalidMeasurementException(bool isHeightMeasured, bool isHzAngleMeasured, bool isVerticalAngleMeasured)
			{
				// Unlike the ExceptionCallbacks handlers, this one does not take and chain an
				// earlier exception. If an untaken exception is already pending on this thread,
				// SetException throws.
				PendingException.SetException(
					new Brimeto.Brasatec.Interfaces.TotalStation.Observations.InvalidMeasurementException(null, isHeightMeasured, isHzAngleMeasured, isVerticalAngleMeasured));
			}

			static void SetPendingInvalidTrackingObservationsException(bool isHzAngleMeasured, bool isVerticalAngleMeasured, bool isDistanceMeasured)
			{
				PendingException.SetException(
					new Brimeto.Brasatec.Interfaces.TotalStation.Observations.InvalidTrackingObservationsException(null,
						isHzAngleMeasured, isVerticalAngleMeasured, isDistanceMeasured));
			}

			static MeasurementCallbacks()
			{
				// Each delegate is stored in its static field before registration so it stays
				// alive while native code holds its pointer.
				invalidMeasurementDelegate = new InvalidMeasurementCallback(SetPendingInvalidMeasurementException);
				invalidTrackingObsDelegate = new InvalidTrackingCallback(SetPendingInvalidTrackingObservationsException);
				_modIdentifier = new object();

				RegisterInvalidMeasurementCallback(invalidMeasurementDelegate);
				RegisterInvalidTrackingCallback(invalidTrackingObsDelegate);
				// The same hash code serves as the key for the setter added to
				// BrasatecExceptionHelper and as the identifier sent to native code. For example,
				// a hash of 12345 registers PendingException.SetException under 12345, and native
				// code then receives 12345.
				var dotNetHashCode = _modIdentifier.GetHashCode();

				//Add our callback setter.
				Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrimetoBrasatecCommonPINVOKE.BrasatecExceptionHelper.AddExceptionSetter(dotNetHashCode,
					new Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrimetoBrasatecCommonPINVOKE.BrasatecExceptionHelper.BrasatecExceptionSetDelegate(PendingException.SetException)
					);

				//Must set this after we added our method.
				SetModuleTypeIdentifier(dotNetHashCode);
			}
		}

		/// <summary>
		/// Creating the three instances forces each nested class's static constructor to run, so
		/// all callbacks are registered before any static member of NativeCallbacks is first used.
		/// </summary>
		static NativeCallbacks() {
			ExceptionRegistration = new ExceptionCallbacks();
			StringRegistration = new StringCallbacks();
			MeasurementRegistration = new MeasurementCallbacks();
		}

		/// <summary>
		/// jarg1 is the native object's handle and jarg2 is the flag passed through.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_IBrasatecTiltCompensatorProxy_setEnabled")]
		public static extern void SetTiltCompensatorEnabled(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

		/// <summary>
		/// Returns a raw native pointer, which the caller has to wrap. The signature says nothing
		/// about who owns it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_ITargetProxy_getBrimeto360PassiveTarget")]
		public static extern global::System.IntPtr GetBrimeto360PassiveTarget(global::System.Runtime.InteropServices.HandleRef jarg1);

		/// <summary>
		/// Frees the native object behind the handle, like the Delete entry points that the
		/// wrappers' Dispose methods call once per owned object.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.TotalStation", EntryPoint="CSharp_delete_IBrasatecTiltCompensatorProxy")]
		public static extern void DeleteTiltCompensatorProxy(global::System.Runtime.InteropServices.HandleRef jarg1);
	}

}
