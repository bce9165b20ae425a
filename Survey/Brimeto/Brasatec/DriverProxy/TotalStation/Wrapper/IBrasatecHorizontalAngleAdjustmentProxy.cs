/*
 * Wraps a native horizontal-angle-adjustment object so managed code can set and read its offset.
 * Instances come from getBrasatecHorizontalAngleAdjustment, which asks the native side for this
 * interface on an existing IBrasatecInterfaceProxy and wraps the result without ownership. Each
 * call passes the handle in cja to NativeCallbacks and then rethrows any exception the native side
 * left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrasatecHorizontalAngleAdjustmentProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef cja;

  /// <summary>
  /// The base class receives the upcast pointer while cja keeps the original one, so the two
  /// handles can hold different addresses for the same object.
  /// </summary>
  internal IBrasatecHorizontalAngleAdjustmentProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecHorizontalAngleAdjustmentProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    cja = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrasatecHorizontalAngleAdjustmentProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.cja;
  }

  ~IBrasatecHorizontalAngleAdjustmentProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Deletes the native object only while swigCMemOwn is set and then zeroes cja, so a second
    // call, such as from the finalizer, skips the delete.
    lock(this) {
      if(cja.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecHorizontalAngleAdjustmentProxy(cja);
        }
        cja = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrasatecHorizontalAngleAdjustmentProxy) {
      var interfaceImplementationProxy = (IBrasatecHorizontalAngleAdjustmentProxy)obj;
      equal = (cja.Handle == interfaceImplementationProxy.cja.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // On 64-bit, only the low 32 bits survive the unchecked cast, so handles 0x100000005 and 0x5
    // share hash 5; Equals still tells them apart.
    return (int)cja.Handle.ToInt64();
  }

  public virtual void setHorizontalAngleOffset(double horizontalAngleOffset) {
    NativeCallbacks.IBrasatecHorizontalAngleAdjustmentProxy_setHorizontalAngleOffset(cja, horizontalAngleOffset);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual double getHorizontalAngleOffset() {
    double ret = NativeCallbacks.IBrasatecHorizontalAngleAdjustmentProxy_getHorizontalAngleOffset(cja);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IBrasatecHorizontalAngleAdjustmentProxy getBrasatecHorizontalAngleAdjustment(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecHorizontalAngleAdjustmentProxy_getBrasatecHorizontalAngleAdjustment(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecHorizontalAngleAdjustmentProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecHorizontalAngleAdjustmentProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
