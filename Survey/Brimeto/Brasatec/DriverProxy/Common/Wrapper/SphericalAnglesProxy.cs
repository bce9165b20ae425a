/*
 * Wraps a native pair of horizontal and vertical angles. The public constructor creates and owns
 * the native pair, the getters read each angle back from it, and Dispose deletes it.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A horizontal and vertical angle pair of the native driver, in radians.
/// </summary>
public class SphericalAnglesProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SphericalAnglesProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SphericalAnglesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SphericalAnglesProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_SphericalAnglesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Both angles are passed to native code as given, with no range check on the managed side, and
  /// this proxy owns the new object.
  /// </summary>
  public SphericalAnglesProxy(double horizontalAngle, double verticalAngle) : this(BrimetoBrasatecCommonPINVOKE.new_SphericalAnglesProxy(horizontalAngle, verticalAngle), true) {
  }

  /// <summary>
  /// Each getter makes a native call on every read; no value is cached here.
  /// </summary>
  public virtual double getHorizontalAngle() {
    return BrimetoBrasatecCommonPINVOKE.SphericalAnglesProxy_getHorizontalAngle(swigCPtr);
  }

  public virtual double getVerticalAngle() {
    return BrimetoBrasatecCommonPINVOKE.SphericalAnglesProxy_getVerticalAngle(swigCPtr);
  }

}

}
