/*
 * Exposes a native list of radio modes as an enumerable of RadioModeProxy values. Count and the
 * enumerator work through size and getitem, and each of those is a native call.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native list of radio modes.
/// </summary>
public class RadioModeVector : IDisposable, System.Collections.Generic.IEnumerable<RadioModeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RadioModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RadioModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RadioModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_RadioModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The uint size is cast unchecked to int; a size above int.MaxValue would turn negative and
  /// enumerate nothing.
  /// </summary>
  public int Count {
    get { return (int)size(); }
  }

  public virtual uint size() {
    return BrimetoBrasatecCommonPINVOKE.RadioModeVector_size(swigCPtr);
  }

  /// <summary>
  /// The native int is cast to the enum unchecked, so 1 gives Base and a value such as 7 gives an
  /// unnamed RadioModeProxy.
  /// </summary>
  public virtual RadioModeProxy getitem(int index) {
    return (RadioModeProxy)BrimetoBrasatecCommonPINVOKE.RadioModeVector_getitem(swigCPtr, index);
  }

  /// <summary>
  /// Count is re-read before every item, so two modes take three size calls and two getitem calls.
  /// </summary>
  public System.Collections.Generic.IEnumerator<RadioModeProxy> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return getitem(i);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

}

}
