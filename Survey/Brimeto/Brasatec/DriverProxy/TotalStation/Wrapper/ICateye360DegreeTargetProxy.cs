/*
 * Wraps one native target pointer: the base prism-with-size proxy gets the upcast pointer, while
 * this class keeps the original for its own calls. Dispose frees the native object only when this
 * wrapper owns it, and equality and hashing go by native address.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;
	using TotalStationBridge;

	public class ICateye360DegreeTargetProxy : IPrismWithSizeTargetProxy {
	  private HandleRef swigCPtr;

	  internal ICateye360DegreeTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ICateye360DegreeTarget_SWIGUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new HandleRef(this, cPtr);
	  }

	  internal static HandleRef GetHandleRef(ICateye360DegreeTargetProxy obj) {
	return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }

	  ~ICateye360DegreeTargetProxy() { Dispose(); }

	  public override void Dispose() {
	lock(this) {
	  if(swigCPtr.Handle != IntPtr.Zero) {
		// Ownership is cleared before the delete call, so a second Dispose, such as the
		// finalizer's, finds it false and cannot free the object twice.
		if(swigCMemOwn) {
		  swigCMemOwn = false;
		  NativeCallbacks.delete_ICateye360DegreeTarget(swigCPtr);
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
	ICateye360DegreeTargetProxy other = obj as ICateye360DegreeTargetProxy;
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
	}
}
