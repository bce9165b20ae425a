/*
 * Serves as the proxy for direct-reflex targets: it wraps a native pointer, hands the upcast form
 * to the target proxy, and adds laser-pointer on/off control. The advanced and high-power-laser
 * proxies derive from it and each passes its own upcast pointer here, so every layer keeps its own
 * handle to the same native object.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;
	using TotalStationBridge;

	public class IDirectReflexTargetProxy : ITargetProxy {
	  private HandleRef swigCPtr;

	  internal IDirectReflexTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IDirectReflexTarget_SWIGUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new HandleRef(this, cPtr);
	  }

	  internal static HandleRef GetHandleRef(IDirectReflexTargetProxy obj) {
	return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }

	  ~IDirectReflexTargetProxy() { Dispose(); }

	  public override void Dispose() {
	// The lock keeps two concurrent Dispose calls from both seeing a nonzero handle and deleting
	// the object twice.
	lock(this) {
	  if(swigCPtr.Handle != IntPtr.Zero) {
		if(swigCMemOwn) {
		  swigCMemOwn = false;
		  NativeCallbacks.delete_IDirectReflexTarget(swigCPtr);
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
	IDirectReflexTargetProxy other = obj as IDirectReflexTargetProxy;
	if (other == null)
	{
		return false;
	}
	return swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
	  }

	  public override int GetHashCode()
	  {
	return (int) swigCPtr.Handle.ToInt64();
	  }

	  public virtual void setLaserPointerActive(bool activeState) {
	NativeCallbacks.IDirectReflexTarget_setLaserPointerActive(swigCPtr, activeState);
	// The state is set natively and not mirrored here, so getLaserPointerActive always asks the
	// native object.
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	  }

	  public virtual bool getLaserPointerActive() {
	bool ret = NativeCallbacks.IDirectReflexTarget_getLaserPointerActive(swigCPtr);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	return ret;
	  }
	}
}
