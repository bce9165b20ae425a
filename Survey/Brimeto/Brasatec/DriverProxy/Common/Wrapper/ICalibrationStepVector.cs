/*
 * Exposes a native list of calibration steps as an enumerable of step proxies. Count and the
 * enumerator rely on size and getitem, and each of those is a native call on the list.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native list of a calibration's steps.
/// </summary>
public class ICalibrationStepVector : IDisposable, System.Collections.Generic.IEnumerable<ICalibrationStepProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICalibrationStepVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICalibrationStepVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_ICalibrationStepVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native uint is cast unchecked to int, so a size above int.MaxValue would come out negative
  /// and the enumerator would yield nothing.
  /// </summary>
  public int Count {
    get { return (int)size(); }
  }

  public virtual uint size() {
    return BrimetoBrasatecCommonPINVOKE.ICalibrationStepVector_size(swigCPtr);
  }

  /// <summary>
  /// A zero pointer from native code gives null; any other pointer is wrapped without ownership.
  /// </summary>
  public virtual ICalibrationStepProxy getitem(int index) {
    IntPtr cPtr = BrimetoBrasatecCommonPINVOKE.ICalibrationStepVector_getitem(swigCPtr, index);
    return (cPtr == IntPtr.Zero) ? null : new ICalibrationStepProxy(cPtr, false);
  }

  /// <summary>
  /// Count is read again before every item, so three steps cost four size calls and three getitem
  /// calls.
  /// </summary>
  public System.Collections.Generic.IEnumerator<ICalibrationStepProxy> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return getitem(i);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

}

}
