/*
 * Adds weak-signal and search-range settings to the direct-reflex target proxy, and each setting
 * maps to one native function on the original pointer. Getters and setters share one pattern: call
 * native, then throw any exception flagged during that call. The min and max limits are read-only
 * here, while the current min and max have setters.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;
	using TotalStationBridge;

	public class IDirectReflexAdvancedTargetProxy : IDirectReflexTargetProxy {
	  private HandleRef swigCPtr;

	  internal IDirectReflexAdvancedTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IDirectReflexAdvancedTarget_SWIGUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new HandleRef(this, cPtr);
	  }

	  internal static HandleRef GetHandleRef(IDirectReflexAdvancedTargetProxy obj) {
	return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }

	  ~IDirectReflexAdvancedTargetProxy() { Dispose(); }

	  public override void Dispose() {
	lock(this) {
	  if(swigCPtr.Handle != IntPtr.Zero) {
		// The delete runs only for an owned object; a non-owning proxy still clears its handle but
		// leaves the native object alive.
		if(swigCMemOwn) {
		  swigCMemOwn = false;
		  NativeCallbacks.delete_IDirectReflexAdvancedTarget(swigCPtr);
		}
		swigCPtr = new HandleRef(null, IntPtr.Zero);
	  }
	  // Finalization is suppressed so the finalizer does not call Dispose again, and the base
	  // Dispose runs last, inside the same lock.
	  GC.SuppressFinalize(this);
	  base.Dispose();
	}
	  }

	  public override bool Equals(object obj) {
	if (obj == null)
	{
		return false;
	}
	IDirectReflexAdvancedTargetProxy other = obj as IDirectReflexAdvancedTargetProxy;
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

	  public virtual bool isUsingWeakSignal() {
	bool ret = NativeCallbacks.IDirectReflexAdvancedTarget_isUsingWeakSignal(swigCPtr);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	return ret;
	  }

	  /// <summary>
	  /// Setting the flag and reading it back through isUsingWeakSignal are two separate native
	  /// calls, and nothing is cached on the C# side.
	  /// </summary>
	  public virtual void useWeakSignal(bool weakSignal) {
	NativeCallbacks.IDirectReflexAdvancedTarget_useWeakSignal(swigCPtr, weakSignal);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	  }

	  public virtual double getDRSearchRangeMinLimit() {
	double ret = NativeCallbacks.IDirectReflexAdvancedTarget_getDRSearchRangeMinLimit(swigCPtr);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	return ret;
	  }

	  public virtual double getDRSearchRangeMaxLimit() {
	double ret = NativeCallbacks.IDirectReflexAdvancedTarget_getDRSearchRangeMaxLimit(swigCPtr);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	return ret;
	  }

	  public virtual double getDRSearchRangeMin() {
	double ret = NativeCallbacks.IDirectReflexAdvancedTarget_getDRSearchRangeMin(swigCPtr);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	return ret;
	  }

	  /// <summary>
	  /// rangeMin is forwarded unchanged, and no C#-side comparison with getDRSearchRangeMinLimit
	  /// or the current maximum is made; if native code rejects the value, the rejection arrives as
	  /// the exception thrown below.
	  /// </summary>
	  public virtual void setDRSearchRangeMin(double rangeMin) {
	NativeCallbacks.IDirectReflexAdvancedTarget_setDRSearchRangeMin(swigCPtr, rangeMin);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	  }

	  public virtual double getDRSearchRangeMax() {
	double ret = NativeCallbacks.IDirectReflexAdvancedTarget_getDRSearchRangeMax(swigCPtr);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	return ret;
	  }

	  /// <summary>
	  /// This setter forwards the value the same way as the minimum setter; for example, 5.0 is
	  /// passed as is even if getDRSearchRangeMaxLimit returns less.
	  /// </summary>
	  public virtual void setDRSearchRangeMax(double rangeMax) {
	NativeCallbacks.IDirectReflexAdvancedTarget_setDRSearchRangeMax(swigCPtr, rangeMax);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	  }
	}
}
