/*
 * Exposes a native list of startup modes as an enumerable of StartupModeProxy values. Count and
 * the enumerator work through size and getitem, and each of those is a native call.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native list of startup modes.
/// </summary>
public class StartupModeVector : IDisposable, System.Collections.Generic.IEnumerable<StartupModeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StartupModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StartupModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StartupModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_StartupModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The uint size is cast unchecked to int, so a size above int.MaxValue would read as negative
  /// and enumerate nothing.
  /// </summary>
  public int Count {
    get { return (int)size(); }
  }

  public virtual uint size() {
    return BrimetoBrasatecCommonPINVOKE.StartupModeVector_size(swigCPtr);
  }

  /// <summary>
  /// The native int is cast to StartupModeProxy without any check of its value.
  /// </summary>
  public virtual StartupModeProxy getitem(int index) {
    return (StartupModeProxy)BrimetoBrasatecCommonPINVOKE.StartupModeVector_getitem(swigCPtr, index);
  }

  /// <summary>
  /// Count is read again on each pass, so n modes cost n plus one size calls and n getitem calls.
  /// </summary>
  public System.Collections.Generic.IEnumerator<StartupModeProxy> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return getitem(i);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

}

}
