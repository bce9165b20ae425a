/*
 * Wraps a native prism target with a size and adds getTargetSize and setTargetSize to its base
 * proxy. After each native call, a pending exception recorded in NativeCallbacks is taken and
 * thrown, so native failures surface here as managed exceptions.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// A native prism of a known size.
/// </summary>
public class IPrismWithSizeTargetProxy : IPrismAdvancedTargetProxy {
  /// <summary>
  /// Points at this class's own native object. The base gets the pointer after NativeCallbacks
  /// upcasts it, and the two may differ.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The constructor upcasts the pointer before handing it to the base and keeps the raw pointer
  /// for its own calls.
  /// </summary>
  internal IPrismWithSizeTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IPrismWithSizeTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IPrismWithSizeTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrismWithSizeTargetProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes through this class's own delete entry and clears swigCMemOwn before base.Dispose runs.
  /// It then calls base.Dispose for the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IPrismWithSizeTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual double getTargetSize() {
    double ret = NativeCallbacks.IPrismWithSizeTargetProxy_getTargetSize(swigCPtr);
    // A failure in the native call is left pending in NativeCallbacks; it is taken and thrown
    // here, and ret is then never returned.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setTargetSize(double targetSize) {
    NativeCallbacks.IPrismWithSizeTargetProxy_setTargetSize(swigCPtr, targetSize);
    // Checked the same way, so a native failure to set the size throws here.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
