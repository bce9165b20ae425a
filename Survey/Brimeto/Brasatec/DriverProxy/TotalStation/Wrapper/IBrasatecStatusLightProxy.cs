/*
 * Wraps a native status-light interface: callers list or test supported light types, create, read
 * and apply light configurations, and obtain the wrapper from a general interface proxy through
 * the static getBrasatecStatusLight. Lifetime, equality and hashing follow the native pointer
 * exactly as in the servo wrapper, and every call rethrows any exception the native side left
 * pending. Configurations from CreateStatusLightConfiguration are owned by the returned proxy,
 * while those from getStatusLightConfiguration are not.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

public class IBrasatecStatusLightProxy : IBrasatecInterfaceProxy {
    /// <summary>
    /// Pointer to the native status-light object used by every call here; zeroed by Dispose.
    /// </summary>
    private HandleRef swigCPtr;

    internal IBrasatecStatusLightProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecStatusLight_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetHandleRef(IBrasatecStatusLightProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IBrasatecStatusLightProxy() {
      Dispose();
    }

    /// <summary>
    /// Deletes the native object only when this proxy owns it, clearing the flag first so a second
    /// call frees nothing; the handle is zeroed either way, then base disposal runs under the same
    /// lock.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeCallbacks.delete_IBrasatecStatusLight(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj)
    {
      IBrasatecStatusLightProxy iBrasatecStatusLight_other = obj as IBrasatecStatusLightProxy;
      if (iBrasatecStatusLight_other == null)
          return false;

      // Proxies over the same native object compare equal, whichever call produced them.
      return this.swigCPtr.Handle == iBrasatecStatusLight_other.swigCPtr.Handle;
    }

    public override int GetHashCode()
    {
      // Keeps only the low 32 bits of the address; equal handles still hash alike.
      return (int)swigCPtr.Handle.ToInt64();
    }

  public virtual StatusLightTypeVector ListSupportedStatusLightTypes() {
    // Owned vector: disposing it frees the native list.
    StatusLightTypeVector ret = new StatusLightTypeVector(NativeCallbacks.IBrasatecStatusLight_ListSupportedStatusLightTypes(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool IsSupported(StatusLightTypeProxy type) {
    bool ret = NativeCallbacks.IBrasatecStatusLight_IsSupported(swigCPtr, (int)type);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual IStatusLightConfigurationProxy CreateStatusLightConfiguration(StatusLightTypeProxy type) {
    // Returns an owning proxy, so disposing it frees the native configuration; a zero pointer
    // becomes null.
    IntPtr cPtr = NativeCallbacks.IBrasatecStatusLight_CreateStatusLightConfiguration__SWIG_0(swigCPtr, (int)type);
    IStatusLightConfigurationProxy ret = (cPtr == IntPtr.Zero) ? null : new IStatusLightConfigurationProxy(cPtr, true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Overload with no type argument; same ownership and null handling as the typed one.
  /// </summary>
  public virtual IStatusLightConfigurationProxy CreateStatusLightConfiguration() {
    IntPtr cPtr = NativeCallbacks.IBrasatecStatusLight_CreateStatusLightConfiguration__SWIG_1(swigCPtr);
    IStatusLightConfigurationProxy ret = (cPtr == IntPtr.Zero) ? null : new IStatusLightConfigurationProxy(cPtr, true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual IStatusLightConfigurationProxy getStatusLightConfiguration(StatusLightTypeProxy type) {
    // Not owned and not checked for zero, so the result is never null and disposing it does not
    // free the native configuration.
    IStatusLightConfigurationProxy ret = new IStatusLightConfigurationProxy(NativeCallbacks.IBrasatecStatusLight_getStatusLightConfiguration(swigCPtr, (int)type), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setStatusLightConfiguration(IStatusLightConfigurationProxy statusLightConfiguration) {
    // The handle comes from GetStatusLightHandle; any native failure is rethrown by the check that
    // follows.
    NativeCallbacks.IBrasatecStatusLight_setStatusLightConfiguration(swigCPtr, IStatusLightConfigurationProxy.GetStatusLightHandle(statusLightConfiguration));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecStatusLightProxy getBrasatecStatusLight(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.getBrasatecStatusLight(IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from the native side for iObj becomes null; a non-null result does not own
    // the native object.
    IBrasatecStatusLightProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecStatusLightProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
