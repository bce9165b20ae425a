/*
 * Bridges the native driver and a managed transport in both directions. Native code calls connect,
 * disconnect and pushMessage through three static delegates. Each delegate finds this object by
 * native pointer in a map of weak handles, and subclasses override those methods to open, close
 * and write the link. Bytes read from the link travel the other way through messageReceived, which
 * passes them to the native communicator. Only the public constructor wires up the callbacks.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The link that the native driver talks to the instrument over: the driver connects, disconnects and sends through it, and the messages it receives are handed to the driver.
/// </summary>
public class ICommunicatorProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICommunicatorProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// One map serves all communicators, keyed by native pointer. Because the handles are weak, the
  /// caller must keep the communicator referenced while the driver uses it.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDirectorRefs = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  /// <summary>
  /// The delegates live in static fields so they stay alive as long as native code may call them.
  /// </summary>
  private static SwigDelegateICommunicatorProxy_0 swigDelegate0 = new SwigDelegateICommunicatorProxy_0(SwigDirectorconnect);
  private static SwigDelegateICommunicatorProxy_1 swigDelegate1 = new SwigDelegateICommunicatorProxy_1(SwigDirectordisconnect);
  private static SwigDelegateICommunicatorProxy_2 swigDelegate2 = new SwigDelegateICommunicatorProxy_2(SwigDirectorpushMessage);

  internal static HandleRef getCPtr(ICommunicatorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICommunicatorProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_ICommunicatorProxy(swigCPtr);
          lock (swigDirectorRefs) swigDirectorRefs.Remove(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ICommunicatorProxy() : this(BrimetoBrasatecCommonPINVOKE.new_ICommunicatorProxy(), true) {
    // Registering before director_connect means a callback made right after connecting already
    // finds this object.
    lock (swigDirectorRefs) swigDirectorRefs.Add(swigCPtr.Handle, GCHandle.Alloc(this, GCHandleType.Weak));
    BrimetoBrasatecCommonPINVOKE.ICommunicatorProxy_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// Returns false unless overridden; the result goes back to native code.
  /// </summary>
  public virtual bool connect() {
    return false;
  }

  private static bool SwigDirectorconnect(IntPtr cPtr) {
    ICommunicatorProxy obj;
    lock (swigDirectorRefs) obj = (ICommunicatorProxy)swigDirectorRefs[cPtr].Target;
    return obj.connect();
  }

  public virtual bool disconnect() {
    return false;
  }

  private static bool SwigDirectordisconnect(IntPtr cPtr) {
    ICommunicatorProxy obj;
    lock (swigDirectorRefs) obj = (ICommunicatorProxy)swigDirectorRefs[cPtr].Target;
    return obj.disconnect();
  }

  public virtual void pushMessage(byte[] message) {
  }

  /// <summary>
  /// The marshaller builds message from length bytes, since the delegate's SizeParamIndex points at
  /// length, so a 5-byte native buffer arrives as a byte[5]. The override receives the array only.
  /// </summary>
  private static void SwigDirectorpushMessage(IntPtr cPtr, byte[] message, int length) {
    ICommunicatorProxy obj;
    lock (swigDirectorRefs) obj = (ICommunicatorProxy)swigDirectorRefs[cPtr].Target;
    obj.pushMessage(message);
  }

  /// <summary>
  /// Passes bytes read from the link to native code together with their count, for example the
  /// first 12 bytes of a read buffer with length 12.
  /// </summary>
  public virtual void messageReceived(byte[] message, int length) {
    BrimetoBrasatecCommonPINVOKE.ICommunicatorProxy_messageReceived(swigCPtr, message, length);
  }

  public delegate bool SwigDelegateICommunicatorProxy_0(IntPtr cPtr);
  public delegate bool SwigDelegateICommunicatorProxy_1(IntPtr cPtr);
  public delegate void SwigDelegateICommunicatorProxy_2(IntPtr cPtr, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] message, int length);
}

}
