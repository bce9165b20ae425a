/*
 * Lets managed code receive step-change notifications from native calibration code: a subclass
 * overrides calibrationStepChanged. The public constructor creates a native listener and records a
 * weak handle to this object under its native pointer. It then gives native code one static
 * delegate. When native code fires, that delegate looks the pointer up and calls the override with
 * an event wrapper that does not own its native event. Dispose deletes the native listener and
 * drops the map entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Listens to the native driver for the step a calibration has reached.
/// </summary>
public class ICalibrationStepChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICalibrationStepChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// Shared by all listeners and keyed by native pointer. The handles are weak, so the map alone
  /// does not keep a listener alive, and callers must hold their own reference while it is
  /// registered.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDirectorRefs = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  /// <summary>
  /// Kept in a static field so the delegate handed to native code is not collected while native
  /// code may still call it.
  /// </summary>
  private static SwigDelegateICalibrationStepChangedListenerProxy_0 swigDelegate0 = new SwigDelegateICalibrationStepChangedListenerProxy_0(SwigDirectorcalibrationStepChanged);

  internal static HandleRef getCPtr(ICalibrationStepChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_ICalibrationStepChangedListenerProxy(swigCPtr);
          lock (swigDirectorRefs) swigDirectorRefs.Remove(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ICalibrationStepChangedListenerProxy() : this(BrimetoBrasatecCommonPINVOKE.new_ICalibrationStepChangedListenerProxy(), true) {
    // The entry must exist before director_connect, because every callback finds its target by
    // looking this pointer up in the map.
    lock (swigDirectorRefs) swigDirectorRefs.Add(swigCPtr.Handle, GCHandle.Alloc(this, GCHandleType.Weak));
    BrimetoBrasatecCommonPINVOKE.ICalibrationStepChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  public virtual void calibrationStepChanged(CalibrationStepChangedEventProxy arg0) {
  }

  private static void SwigDirectorcalibrationStepChanged(IntPtr cPtr, IntPtr arg0) {
    ICalibrationStepChangedListenerProxy obj;
    // The dictionary indexer throws KeyNotFoundException for a pointer that was never added or was
    // removed by Dispose.
    lock (swigDirectorRefs) obj = (ICalibrationStepChangedListenerProxy)swigDirectorRefs[cPtr].Target;
    obj.calibrationStepChanged(new CalibrationStepChangedEventProxy(arg0, false));
  }

  public delegate void SwigDelegateICalibrationStepChangedListenerProxy_0(IntPtr cPtr, IntPtr arg0);
}

}
