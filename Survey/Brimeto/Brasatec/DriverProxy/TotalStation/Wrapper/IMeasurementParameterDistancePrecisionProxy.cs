namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

  using System;
  using System.Runtime.InteropServices;
  using TotalStationBridge;

  /// <summary>
  ///  Measurement parameter for distance precision.
  /// </summary>
  public class IMeasurementParameterDistancePrecisionProxy : IMeasurementParameterProxy {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base holds the upcast pointer for base-type calls, and this class keeps the original
    /// pointer for the precision calls below.
    /// </summary>
    internal IMeasurementParameterDistancePrecisionProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IMeasurementParameterDistancePrecisionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetNativeHandle(IMeasurementParameterDistancePrecisionProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IMeasurementParameterDistancePrecisionProxy() {
      Dispose();
    }

    /// <summary>
    ///  Frees all instance-resources.
    /// </summary>
    public override void Dispose() {
      // The instance lock lets the finalizer and an explicit Dispose run in any order with at most
      // one native delete.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // Clearing the inherited ownership flag before base.Dispose stops the base from deleting
          // the same native object again.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeCallbacks.delete_IMeasurementParameterDistancePrecisionProxy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    ///  Compares two different imeasurementparameterdistanceprecisionproxyies for equality. Equality means reference equality.
    /// </summary>
    /// <returns>
    ///  True if both IMeasurementParameterDistancePrecisionProxys have the same underlying native proxy, otherwise false.
    /// </returns>
    /// <param name="obj">
    ///  the to be compared object.
    /// </param>
    public override bool Equals(object obj) {
      IMeasurementParameterDistancePrecisionProxy p = obj as IMeasurementParameterDistancePrecisionProxy;
      if (p == null) {
        return false;
      }
      bool equalsPtrRef;
      equalsPtrRef = swigCPtr.Handle == p.swigCPtr.Handle;
      return equalsPtrRef;
    }

    /// <summary>
    ///  Returns the native proxy pointer as hash code.
    /// </summary>
    /// <returns>
    ///  The hash code generated for this imeasurementparameterdistanceprecisionproxy.
    /// </returns>
    public override int GetHashCode() {
      // The pointer is truncated to 32 bits, so different objects may share a hash code.
      return (int)swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    ///  Sets the standard deviation.
    /// </summary>
    /// <param name="standardDeviation">
    ///  The new standard deviation.
    /// </param>
    public virtual void setStandardDeviation(double standardDeviation) {
      // No range check is made here against the min and max limits; any rejection is reported only
      // through the pending-exception check.
      NativeCallbacks.IMeasurementParameterDistancePrecisionProxy_setStandardDeviation(swigCPtr, standardDeviation);
      if (NativeCallbacks.PendingException.IsExceptionPending)
        throw NativeCallbacks.PendingException.TakePendingException();
    }

    /// <summary>
    ///  Gets the standard deviation.
    /// </summary>
    /// <returns>
    ///  the standard deviation.
    /// </returns>
    public virtual double getStandardDeviation() {
      double ret = NativeCallbacks.IMeasurementParameterDistancePrecisionProxy_getStandardDeviation(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) 
        throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    }

    /// <summary>
    ///  Gets the minimum standard deviation.
    /// </summary>
    /// <returns>
    ///  the minimum standard deviation.
    /// </returns>
    public virtual double getStandardDeviationMinLimit() {
      // The lower and upper bounds come from the native side on every call and are not cached.
      double ret = NativeCallbacks.IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMinLimit(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) 
        throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    }

    /// <summary>
    ///  Gets the maximum standard deviation.
    /// </summary>
    /// <returns>
    ///  the maximum standard deviation.
    /// </returns>
    public virtual double getStandardDeviationMaxLimit() {
      double ret = NativeCallbacks.IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMaxLimit(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) 
        throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    }
  }
}
