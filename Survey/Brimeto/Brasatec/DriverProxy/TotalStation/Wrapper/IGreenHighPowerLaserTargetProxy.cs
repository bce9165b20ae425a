/*
 * Exposes a native green high-power laser target to .NET so a caller can set and read its laser
 * mode and distance and read its state, each through one NativeCallbacks entry. The constructor
 * hands agt(cPtr) to the ITargetProxy base and keeps cPtr for its own calls. Dispose goes through
 * fg only when this wrapper owns the pointer, then disposes the base. After every native call the
 * bridge's pending-exception flag is checked and the stored exception is thrown, so a failed
 * getter never returns its value.
 */
using System;
using System.Runtime.InteropServices;

using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	public class IGreenHighPowerLaserTargetProxy : ITargetProxy
	{
		private global::System.Runtime.InteropServices.HandleRef swigCPtr;
		internal IGreenHighPowerLaserTargetProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::TotalStationBridge.NativeCallbacks.agt(cPtr), cMemoryOwn)
		{
			swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		internal static global::System.Runtime.InteropServices.HandleRef GetHandle(IGreenHighPowerLaserTargetProxy obj)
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

		~IGreenHighPowerLaserTargetProxy()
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
						swigCMemOwn = false;
						global::TotalStationBridge.NativeCallbacks.fg(swigCPtr);
					}
					// The handle is zeroed even when it is not owned, so afterwards GetHandle
					// returns a zero pointer and Equals treats this wrapper like any other
					// disposed one.
					swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
				}
				global::System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			IGreenHighPowerLaserTargetProxy other = obj as IGreenHighPowerLaserTargetProxy;
			if (other == null) {
				return false;
			}
			return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode() {
			return (int)((((global::System.IntPtr)(swigCPtr.Handle)).ToInt64()));
		}
		public virtual void setLaserMode(GreenHighPowerLaserModeProxy laserMode) {
			// The mode enum crosses the bridge as its int value, and getLaserMode casts the
			// returned int back; a number with no named member still yields an enum value rather
			// than an error.
			global::TotalStationBridge.NativeCallbacks.fh(swigCPtr, (int)laserMode);
			// An error raised during fh is stored by the bridge instead of being thrown across the
			// native boundary; this check rethrows it as a .NET exception right after the call
			// returns.
			if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
		}
		public virtual GreenHighPowerLaserModeProxy getLaserMode() {
			int ret = global::TotalStationBridge.NativeCallbacks.fi(swigCPtr);
			if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
			return (GreenHighPowerLaserModeProxy)ret;
		}
		public virtual void setDistance(double distance) {
			global::TotalStationBridge.NativeCallbacks.fj(swigCPtr, distance);
			if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
		}
		public virtual double getDistance() {
			double ret = global::TotalStationBridge.NativeCallbacks.fk(swigCPtr);
			if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}
		public virtual GreenHighPowerLaserStateProxy getState() {
			int ret = global::TotalStationBridge.NativeCallbacks.fl(swigCPtr);
			if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
			// The same int-to-enum cast as in getLaserMode applies here, so an unnamed state
			// number passes through unchanged.
			return (GreenHighPowerLaserStateProxy)ret;
		}
	}
}
