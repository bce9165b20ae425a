/*
 * Wraps a native driver that is loaded by library name. A caller creates it with that name and
 * connects it over an ICommunicatorProxy. The caller then checks isSupported for an interface key
 * before fetching that interface with getInterface. disconnect ends the session, and Dispose frees
 * the driver this proxy owns.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native driver of one instrument: it connects over a communicator and hands out the instrument's interfaces.
/// </summary>
public class IDriverProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IDriverProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDriverProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDriverProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_IDriverProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The new native driver is owned by this proxy and is deleted on Dispose or finalization.
  /// </summary>
  public IDriverProxy(string libraryName) : this(BrimetoBrasatecCommonPINVOKE.new_IDriverProxy(libraryName), true) {
  }

  /// <summary>
  /// Native code keeps calling back into the communicator by pointer, so the communicator must stay
  /// referenced for as long as the driver is connected. A null communicator is passed as a zero
  /// pointer.
  /// </summary>
  public virtual void connect(ICommunicatorProxy communicator) {
    BrimetoBrasatecCommonPINVOKE.IDriverProxy_connect(swigCPtr, ICommunicatorProxy.getCPtr(communicator));
  }

  public virtual void disconnect() {
    BrimetoBrasatecCommonPINVOKE.IDriverProxy_disconnect(swigCPtr);
  }

  /// <summary>
  /// The enum key is passed as its int value.
  /// </summary>
  public virtual bool isSupported(BrasatecInterfaceTypeProxy interfaceType) {
    return BrimetoBrasatecCommonPINVOKE.IDriverProxy_isSupported(swigCPtr, (int)interfaceType);
  }

  /// <summary>
  /// A zero pointer becomes null; any other pointer is wrapped without ownership, so disposing the
  /// interface leaves the native object alone.
  /// </summary>
  public virtual IBrasatecInterfaceProxy getInterface(BrasatecInterfaceTypeProxy interfaceType) {
    IntPtr cPtr = BrimetoBrasatecCommonPINVOKE.IDriverProxy_getInterface(swigCPtr, (int)interfaceType);
    return (cPtr == IntPtr.Zero) ? null : new IBrasatecInterfaceProxy(cPtr, false);
  }

}

}
