/*
 * Exposes two angle values read from a native collimation-error object through the
 * instrument-error proxy hierarchy. Each getter passes the stored handle to a native function,
 * then checks the shared pending-exception state and throws before returning, so a native failure
 * does not come back as a plain number.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;
	using TotalStationBridge;

	public class ICollimationErrorProxy : IInstrumentErrorProxy {
	  private HandleRef swigCPtr;

	  /// <summary>
	  /// The base receives the upcast pointer; the original is kept here, and the accessors below
	  /// pass it to native code.
	  /// </summary>
	  internal ICollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ICollimationError_SWIGUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new HandleRef(this, cPtr);
	  }

	  internal static HandleRef GetHandleRef(ICollimationErrorProxy obj) {
	return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }

	  ~ICollimationErrorProxy() { Dispose(); }

	  public override void Dispose() {
	lock(this) {
	  if(swigCPtr.Handle != IntPtr.Zero) {
		if(swigCMemOwn) {
		  swigCMemOwn = false;
		  NativeCallbacks.delete_ICollimationError(swigCPtr);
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
	ICollimationErrorProxy other = obj as ICollimationErrorProxy;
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

	  public virtual double getHorizontalAngle() {
	double ret = NativeCallbacks.ICollimationError_getHorizontalAngle(swigCPtr);
	// The check must follow the native call: if that call flagged a failure, ret is discarded and
	// the stored exception is thrown.
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	return ret;
	  }

	  public virtual double getVerticalAngle() {
	double ret = NativeCallbacks.ICollimationError_getVerticalAngle(swigCPtr);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	return ret;
	  }
	}
}
