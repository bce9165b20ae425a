/*
 * Wraps a native event that carries spherical angles. The wrapper is either created from .NET
 * through the public constructor or adopted from an existing pointer. Unlike the other wrappers it
 * has no base class and holds its own ownership flag, so Dispose ends after clearing its handle
 * and suppressing finalization. getAngles returns the event's angles as a SphericalAnglesProxy
 * that does not own its pointer.
 */
using System;
using System.Runtime.InteropServices;

using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	public class IdleAnglesChangedEventProxy : IDisposable
	{
		private global::System.Runtime.InteropServices.HandleRef swigCPtr;
		/// <summary>
		/// This flag is true only when this wrapper must release the native object; Dispose clears
		/// it before calling bc so that the release runs at most once.
		/// </summary>
		protected bool swigCMemOwn;
		internal IdleAnglesChangedEventProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		internal static global::System.Runtime.InteropServices.HandleRef GetHandle(IdleAnglesChangedEventProxy obj) {
			if (obj != null) {
				return obj.swigCPtr;
			} else {
				return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
			}
		}

		~IdleAnglesChangedEventProxy() {
			Dispose();
		}

		public virtual void Dispose() {
			lock(this)
			{
				if (swigCPtr.Handle != global::System.IntPtr.Zero)
				{
					if (swigCMemOwn)
					{
						swigCMemOwn = false;
						global::TotalStationBridge.NativeCallbacks.bc(swigCPtr);
					}
					swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
				}
				global::System.GC.SuppressFinalize(this);
			}
		}

		public override bool Equals (object obj) {
			IdleAnglesChangedEventProxy other = obj as IdleAnglesChangedEventProxy;
			if (other == null) {
				return false;
			}
			return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode () {
			return (int)((((global::System.IntPtr)(swigCPtr.Handle)).ToInt64()));
		}
		/// <summary>
		/// The native object that bb builds from the given angles is owned by this wrapper (true),
		/// so disposing the wrapper, or letting it be finalized, calls bc.
		/// </summary>
		public IdleAnglesChangedEventProxy (SphericalAnglesProxy angles) : this(global::TotalStationBridge.NativeCallbacks.bb(SphericalAnglesProxy.getCPtr(angles)), true) {
			if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
		}
		public SphericalAnglesProxy getAngles () {
			// Passing false marks the returned wrapper as not owning the pointer that bd returns.
			// A new wrapper is made on each call, and two such wrappers compare equal whenever bd
			// returns the same address.
			SphericalAnglesProxy ret = new SphericalAnglesProxy(global::TotalStationBridge.NativeCallbacks.bd(swigCPtr), false);
			if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}
	}
}
