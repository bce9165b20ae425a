/*
 * Wraps native measurement settings made of a measurement type and an optional parameter vector.
 * The constructors build the native object either from the type alone or from the type plus the
 * native handle of an IMeasurementParameterVector, and the getters read those parts back. Like the
 * other wrappers, it owns what it creates, checks for a queued native exception after each native
 * call, and compares wrappers by native address.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class MeasurementSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MeasurementSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(MeasurementSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeasurementSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeCallbacks.delete_MMeasurementSettings(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is MeasurementSettingsProxy) {
      MeasurementSettingsProxy that = (MeasurementSettingsProxy)obj;
      equal = (this.swigCPtr.Handle.ToInt64() == that.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public MeasurementSettingsProxy(MeasurementTypeProxy type) : this(NativeCallbacks.new_MMeasurementSettings__SWIG_0((int)type), true) {
    if (!NativeCallbacks.PendingException.IsExceptionPending) return;
    throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Only the parameter vector's native handle is passed on, and the managed wrapper itself is not
  /// stored here, so that wrapper's lifetime stays with the caller.
  /// </summary>
  public MeasurementSettingsProxy(MeasurementTypeProxy type, IMeasurementParameterVector parameter) : this(NativeCallbacks.new_MMeasurementSettings__SWIG_1((int)type, IMeasurementParameterVector.GetNativeHandle(parameter)), true) {
    if (!NativeCallbacks.PendingException.IsExceptionPending) return;
    throw NativeCallbacks.PendingException.TakePendingException();
  }

  public MeasurementTypeProxy getMeasurementType() {
    int ret = NativeCallbacks.MMeasurementSettings_getMeasurementType(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (MeasurementTypeProxy)ret;
  }

  public IMeasurementParameterVector getMeasurementParameter() {
    // The returned native pointer is wrapped with ownership set to true, so disposing or
    // finalizing the returned vector deletes that native object, and each call yields a separate
    // wrapper. The wrapper is built before the exception check, so if a native exception is
    // pending it is thrown and the wrapper is left to its finalizer.
    IMeasurementParameterVector ret = new IMeasurementParameterVector(NativeCallbacks.MMeasurementSettings_getMeasurementParameter(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
}
}
