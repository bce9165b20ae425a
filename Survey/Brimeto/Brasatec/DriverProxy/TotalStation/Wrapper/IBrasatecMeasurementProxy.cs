                /*
                 * Wraps a native measurement interface in a managed class. Each public method
                 * forwards to a matching NativeCallbacks entry point with the stored native
                 * handle, then rethrows any exception the native side left pending before it
                 * returns. Instances come from the internal constructor or from
                 * getBrasatecMeasurement, which converts a generic interface proxy and yields null
                 * when the conversion gives a zero pointer. The ownership flag set at construction
                 * decides whether Dispose, called directly or from the finalizer, deletes the
                 * native object. Returned vectors and observation containers are owned by their
                 * new wrappers, while returned parameter wrappers are not.
                 */
                using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using Common.Wrapper;

public class IBrasatecMeasurementProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// Native pointer in this class's own type; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer as converted by the upcast call, while this class keeps
  /// the unconverted pointer; cMemoryOwn decides whether disposing frees the native object.
  /// </summary>
  internal IBrasatecMeasurementProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.SWIGIBrasatecMeasurementProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle rather than a NullReferenceException.
  /// </summary>
  internal static HandleRef GetHandleRef(IBrasatecMeasurementProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecMeasurementProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before the delete, together with zeroing the handle below, keeps a
        // second Dispose from deleting the same native object again; a non-owning wrapper only
        // forgets its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecMeasurementProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After release the finalizer has nothing left to do, so it is suppressed before the base
      // class releases its own handle.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IBrasatecMeasurementProxy iObj = obj as IBrasatecMeasurementProxy;
    // Equality is by native pointer, so two distinct managed wrappers over the same native object
    // compare equal.
    return (iObj == null) ? false : (swigCPtr.Handle == iObj.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    // Built from the same handle that Equals compares, so equal wrappers hash alike; a disposed
    // wrapper hashes to 0.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void addMeasurementStateChangedListener(IMeasurementStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecMeasurementProxy_addMeasurementStateChangedListener(swigCPtr, IMeasurementStateChangedListenerProxy.GetHandleRef(listener));
    // Native errors are not returned as values: the native call records them, and this check turns
    // a recorded one into a thrown exception right after the call.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeMeasurementStateChangedListener(IMeasurementStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecMeasurementProxy_removeMeasurementStateChangedListener(swigCPtr, IMeasurementStateChangedListenerProxy.GetHandleRef(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual MeasurementStateProxy getMeasurementState() {
    // The native state arrives as an int and is cast to the enum with no range check, so an
    // undefined number still yields an enum value.
    MeasurementStateProxy ret = (MeasurementStateProxy)NativeCallbacks.IBrasatecMeasurementProxy_getMeasurementState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual MeasurementTypeVector listSupportedMeasurementTypes() {
    // Passing true makes the new vector own the native list, so disposing or finalizing it frees
    // that list.
    MeasurementTypeVector ret = new MeasurementTypeVector(NativeCallbacks.IBrasatecMeasurementProxy_listSupportedMeasurementTypes(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isMeasurementTypeSupported(MeasurementTypeProxy measurementType) {
    // The enum crosses to native code as its int value.
    bool ret = NativeCallbacks.IBrasatecMeasurementProxy_isMeasurementTypeSupported(swigCPtr, (int)measurementType);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual IMeasurementParameterVector listSupportedMeasurementParameters(MeasurementTypeProxy measurementType) {
    IMeasurementParameterVector ret = new IMeasurementParameterVector(NativeCallbacks.IBrasatecMeasurementProxy_listSupportedMeasurementParameters(swigCPtr, (int)measurementType), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isMeasurementParameterSupported(MeasurementTypeProxy measurementType, MeasurementParameterTypeProxy measurementParameterType) {
    bool ret = NativeCallbacks.IBrasatecMeasurementProxy_isMeasurementParameterSupported(swigCPtr, (int)measurementType, (int)measurementParameterType);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual IMeasurementParameterProxy getMeasurementParameter(MeasurementParameterTypeProxy parameterType) {
    // Passing false leaves ownership on the native side, so disposing this parameter wrapper does
    // not delete the parameter.
    IMeasurementParameterProxy ret = new IMeasurementParameterProxy(NativeCallbacks.IBrasatecMeasurementProxy_getMeasurementParameter(swigCPtr, (int)parameterType), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual TSObservationContainerProxy measure(MeasurementSettingsProxy settings) {
    // The settings object is passed by its pointer; the new wrapper owns the returned observation
    // container.
    TSObservationContainerProxy ret = new TSObservationContainerProxy(NativeCallbacks.IBrasatecMeasurementProxy_measure(swigCPtr, MeasurementSettingsProxy.GetCPtr(settings)), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void cancelMeasure() {
    NativeCallbacks.IBrasatecMeasurementProxy_cancelMeasure(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecMeasurementProxy getBrasatecMeasurement(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecMeasurementProxy_getBrasatecMeasurement(IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from the conversion gives null; otherwise the new wrapper shares the native
    // object without owning it, so disposing it does not delete that object.
    IBrasatecMeasurementProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecMeasurementProxy(cPtr, false);
    // This check runs after the wrapper is built, so a native error still throws instead of
    // returning that wrapper.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
