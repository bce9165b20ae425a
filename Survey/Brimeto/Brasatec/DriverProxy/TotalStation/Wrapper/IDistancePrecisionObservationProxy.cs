/*
 * Wraps a native distance-precision observation so .NET code can read its slope-distance precision
 * through TotalStationBridge.NativeCallbacks. The class keeps its own handle to the native
 * pointer, while the ITSObservationProxy base receives the pointer after it passes through ahl.
 * Dispose clears this layer first and then disposes the base. After the read, the bridge's
 * pending-exception flag is checked so that a native error is thrown as a .NET exception.
 */
using System;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	public class IDistancePrecisionObservationProxy : ITSObservationProxy
	{
		private global::System.Runtime.InteropServices.HandleRef swigCPtr;
		/// <summary>
		/// The base gets the value ahl returns for cPtr, while swigCPtr keeps cPtr itself, so the
		/// two layers may hold different addresses for one native object.
		/// </summary>
		internal IDistancePrecisionObservationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::TotalStationBridge.NativeCallbacks.ahl(cPtr), cMemoryOwn)
		{
			swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		internal static global::System.Runtime.InteropServices.HandleRef GetHandle(IDistancePrecisionObservationProxy obj)
		{
			if (obj != null)
			{
				return obj.swigCPtr;
			}
			else
			{
				return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
			}
		}

		~IDistancePrecisionObservationProxy()
		{
			Dispose();
		}

		public override void Dispose()
		{
			lock(this)
			{
				if (swigCPtr.Handle != global::System.IntPtr.Zero)
				{
					if (swigCMemOwn)
					{
						// Ownership is cleared before the native call, so a repeated Dispose, such
						// as the finalizer after an explicit call, cannot reach hr a second time.
						swigCMemOwn = false;
						global::TotalStationBridge.NativeCallbacks.hr(swigCPtr);
					}
					swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
				}
				global::System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			IDistancePrecisionObservationProxy other = obj as IDistancePrecisionObservationProxy;
			if (other == null) {
				return false;
			}
			// Equality is by native address: two wrappers over the same pointer are equal, and any
			// two disposed wrappers, both holding zero, are also equal.
			return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode() {
			return (int)((((global::System.IntPtr)(swigCPtr.Handle)).ToInt64()));
		}
		public virtual double getSlopeDistancePrecision() {
			double ret = global::TotalStationBridge.NativeCallbacks.hs(swigCPtr);
			if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}
	}
}
