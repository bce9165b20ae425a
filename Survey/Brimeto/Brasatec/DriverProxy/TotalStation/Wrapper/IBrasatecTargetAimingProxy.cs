/*
 * Wraps a native target-aiming interface so callers can list and test supported aiming parameter
 * types and read or write one parameter at a time. getTargetAimingParameter returns a proxy that
 * does not own its native object, and setTargetAimingParameter hands a parameter proxy's pointer
 * back to the native side. Disposal, equality and hashing key on the native pointer, and each call
 * rethrows any pending native exception.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

public class IBrasatecTargetAimingProxy : IBrasatecInterfaceProxy {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base class gets the pointer converted to the general interface type; this class keeps
    /// the original for its own calls.
    /// </summary>
    internal IBrasatecTargetAimingProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecTargetAiming_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetHandleRef(IBrasatecTargetAimingProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IBrasatecTargetAimingProxy() {
      Dispose();
    }

    /// <summary>
    /// An owned native object is deleted once, with the flag cleared first; the handle is zeroed
    /// even when not owned, then base disposal runs.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeCallbacks.delete_IBrasatecTargetAiming(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj)
    {
      IBrasatecTargetAimingProxy iBrasatecTargetAiming_other = obj as IBrasatecTargetAimingProxy;
      if (iBrasatecTargetAiming_other == null)
          return false;

      return this.swigCPtr.Handle == iBrasatecTargetAiming_other.swigCPtr.Handle;
    }

    public override int GetHashCode()
    {
      // Low 32 bits of the address only; different objects can collide, but equal handles always
      // hash alike.
      return (int)swigCPtr.Handle.ToInt64();
    }

  public virtual TargetAimingParameterTypeVector listSupportedParameterTypes() {
    // The returned vector owns its native list.
    TargetAimingParameterTypeVector ret = new TargetAimingParameterTypeVector(NativeCallbacks.IBrasatecTargetAiming_listSupportedParameterTypes(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(TargetAimingParameterTypeProxy targetAimingParameterType) {
    bool ret = NativeCallbacks.IBrasatecTargetAiming_isSupported(swigCPtr, (int)targetAimingParameterType);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual ITargetAimingParameterProxy getTargetAimingParameter(TargetAimingParameterTypeProxy targetAimingParameterType) {
    // Non-owning and without a zero check: never null, and disposing it leaves the native
    // parameter alive.
    ITargetAimingParameterProxy ret = new ITargetAimingParameterProxy(NativeCallbacks.IBrasatecTargetAiming_getTargetAimingParameter(swigCPtr, (int)targetAimingParameterType), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setTargetAimingParameter(ITargetAimingParameterProxy targetAimingParameter) {
    // GetCPtr supplies the parameter's pointer; any native failure surfaces as the rethrown
    // pending exception.
    NativeCallbacks.IBrasatecTargetAiming_setTargetAimingParameter(swigCPtr, ITargetAimingParameterProxy.GetCPtr(targetAimingParameter));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecTargetAimingProxy getTargetAiming(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.getTargetAiming(IBrasatecInterfaceProxy.getCPtr(iObj));
    // Returns null when the native side yields no target-aiming pointer for iObj; otherwise a
    // proxy that does not own the object.
    IBrasatecTargetAimingProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecTargetAimingProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
