 /*
  * Exposes a native search parameter built around one horizontal angle, with readable lower and
  * upper bounds beside it. It holds the derived native address for its own calls, hands an upcast
  * address to ISearchParameterProxy, and disposes derived state before the base. Every accessor
  * forwards to one native function and then rethrows any pending native error.
  */
 using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

  public class ISearchParameterHorizontalAngleProxy : ISearchParameterProxy {
    private HandleRef swigCPtr;

    /// <summary>
    /// Upcasting happens before the base constructor runs, so the base receives the base-type
    /// address while this class stores the derived one.
    /// </summary>
    internal ISearchParameterHorizontalAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ISearchParameterHorizontalAngleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetHorizontalAngleHandle(ISearchParameterHorizontalAngleProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ISearchParameterHorizontalAngleProxy() {
      Dispose();
    }

    public override void Dispose() {
      {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              // Clearing the inherited ownership flag first keeps repeated Dispose calls,
              // including the one from the finalizer, from deleting the native object twice.
              swigCMemOwn = false;
              NativeCallbacks.delete_ISearchParameterHorizontalAngleProxy(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          GC.SuppressFinalize(this);
          base.Dispose();
        }
      }
    }

    public override bool Equals(object obj) {
      IntPtr localCPtr = default(IntPtr);
      if (((obj as ISearchParameterHorizontalAngleProxy) != null))
        localCPtr = ((ISearchParameterHorizontalAngleProxy)obj).swigCPtr.Handle;
      // Identity is the derived native address; an argument of another type compares as zero.
      return (swigCPtr.Handle.ToInt64() == localCPtr.ToInt64());
    }

    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }

    public virtual double getHorizontalAngle() {
      double ret = NativeCallbacks.ISearchParameterHorizontalAngleProxy_getHorizontalAngle(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    }

    public virtual void setHorizontalAngle(double horizontalAngle) {
      // The managed side does not clamp the value to the bounds returned by
      // getHorizontalAngleMinimum and getHorizontalAngleMaximum.
      NativeCallbacks.ISearchParameterHorizontalAngleProxy_setHorizontalAngle(swigCPtr, horizontalAngle);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    }

    public virtual double getHorizontalAngleMinimum() {
      double ret = NativeCallbacks.ISearchParameterHorizontalAngleProxy_getHorizontalAngleMinimum(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    }

    /// <summary>
    /// The bounds have getters only, so callers cannot change the allowed range through this
    /// wrapper.
    /// </summary>
    public virtual double getHorizontalAngleMaximum() {
      double ret = NativeCallbacks.ISearchParameterHorizontalAngleProxy_getHorizontalAngleMaximum(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    }

  }

}
