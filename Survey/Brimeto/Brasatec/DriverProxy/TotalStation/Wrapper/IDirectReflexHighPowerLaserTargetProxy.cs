/*
 * Adds a single laser-offset getter to the direct-reflex proxy; the rest of the class handles the
 * lifetime and identity of the native pointer. The getter hands the stored handle to native code
 * and rethrows any failure it flags.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;
	using TotalStationBridge;

	public class IDirectReflexHighPowerLaserTargetProxy : IDirectReflexTargetProxy {
	  private HandleRef swigCPtr;

	  internal IDirectReflexHighPowerLaserTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IDirectReflexHighPowerLaserTarget_SWIGUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new HandleRef(this, cPtr);
	  }

	  internal static HandleRef GetHandleRef(IDirectReflexHighPowerLaserTargetProxy obj) {
	return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }

	  ~IDirectReflexHighPowerLaserTargetProxy() { Dispose(); }

	  public override void Dispose() {
	lock(this) {
	  if(swigCPtr.Handle != IntPtr.Zero) {
		if(swigCMemOwn) {
		  swigCMemOwn = false;
		  NativeCallbacks.delete_IDirectReflexHighPowerLaserTarget(swigCPtr);
		}
		swigCPtr = new HandleRef(null, IntPtr.Zero);
	  }
	  GC.SuppressFinalize(this);
	  base.Dispose();
	}
	  }

	  public override bool Equals(object obj) {
	if (obj == null)
	{
		return false;
	}
	IDirectReflexHighPowerLaserTargetProxy other = obj as IDirectReflexHighPowerLaserTargetProxy;
	if (other == null)
	{
		return false;
	}
	// Only the address is compared, so two proxies wrapping the same native object are equal even
	// if just one of them owns it; an object that is not this proxy type returns false.
	return swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
	  }

	  public override int GetHashCode()
	  {
	return (int) swigCPtr.Handle.ToInt64();
	  }

	  public virtual double getLaserOffset() {
	double ret = NativeCallbacks.IDirectReflexHighPowerLaserTarget_getLaserOffset(swigCPtr);
	// After Dispose the handle is zero, and the call still goes to native code with that null
	// pointer.
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	return ret;
	  }
	}
}
