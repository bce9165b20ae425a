 /*
  * Exposes a native search parameter that holds a horizontal start angle, a horizontal stop angle
  * and a vertical angle. The wrapper keeps its own pointer to the derived native object and passes
  * an upcast pointer to the ISearchParameterProxy base, so derived and base calls each get the
  * address they expect. Each getter and setter forwards to one native function and rethrows any
  * error the native side left pending.
  */
 using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

  public class ISearchParameterAbsoluteAnglesProxy : ISearchParameterProxy {
    private HandleRef swigCPtr;

    internal ISearchParameterAbsoluteAnglesProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ISearchParameterAbsoluteAnglesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      // This private swigCPtr keeps the derived address, which every accessor below passes to
      // native code.
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetAbsoluteAnglesHandle(ISearchParameterAbsoluteAnglesProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ISearchParameterAbsoluteAnglesProxy() {
      Dispose();
    }

    public override void Dispose() {
      {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            // swigCMemOwn is the inherited ownership flag; clearing it before deletion and before
            // base.Dispose stops a later Dispose here from deleting this object again.
            if (swigCMemOwn) {
              swigCMemOwn = false;
              NativeCallbacks.delete_ISearchParameterAbsoluteAnglesProxy(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          GC.SuppressFinalize(this);
          // base.Dispose runs last, after the derived native object has been deleted and this
          // handle zeroed.
          base.Dispose();
        }
      }
    }

    public override bool Equals(object obj) {
      IntPtr localCPtr = default(IntPtr);
      if (((obj as ISearchParameterAbsoluteAnglesProxy) != null))
        localCPtr = ((ISearchParameterAbsoluteAnglesProxy)obj).swigCPtr.Handle;
      // Compares derived addresses only; an argument of another type counts as address zero.
      return (swigCPtr.Handle.ToInt64() == localCPtr.ToInt64());
    }

    public override int GetHashCode() {
      // Truncated to 32 bits; equal wrappers still hash alike.
      return (int)swigCPtr.Handle.ToInt64();
    }

    public virtual double getHorizontalStartAngle() {
      double ret = NativeCallbacks.ISearchParameterAbsoluteAnglesProxy_getHorizontalStartAngle(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    }

    public virtual void setHorizontalStartAngle(double horizontalStartAngle) {
      // The value goes to native code unchanged; the managed side makes no range check.
      NativeCallbacks.ISearchParameterAbsoluteAnglesProxy_setHorizontalStartAngle(swigCPtr, horizontalStartAngle);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    }

    public virtual double getHorizontalStopAngle() {
      double ret = NativeCallbacks.ISearchParameterAbsoluteAnglesProxy_getHorizontalStopAngle(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    }

    public virtual void setHorizontalStopAngle(double horizontalStopAngle) {
      NativeCallbacks.ISearchParameterAbsoluteAnglesProxy_setHorizontalStopAngle(swigCPtr, horizontalStopAngle);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    }

    public virtual double getVerticalAngle() {
      double ret = NativeCallbacks.ISearchParameterAbsoluteAnglesProxy_getVerticalAngle(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    }

    public virtual void setVerticalAngle(double verticalAngle) {
      NativeCallbacks.ISearchParameterAbsoluteAnglesProxy_setVerticalAngle(swigCPtr, verticalAngle);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    }

  }

}
