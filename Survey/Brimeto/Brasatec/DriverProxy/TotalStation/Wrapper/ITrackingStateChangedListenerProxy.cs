/*
 * Lets managed code receive tracking-state change callbacks from native code. The public
 * constructor creates the native listener and then connects it. Connecting passes one shared
 * static delegate to native code. If a subclass overrides trackingStateChanged, it also records
 * the native address in a static table that holds a weak handle to this wrapper. On a callback,
 * the static handler looks up the address, wraps the event without taking ownership, and calls the
 * override. Dispose deletes an owned native listener and removes its table entry.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class ITrackingStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle, so the registration table never keeps this listener alive on its own.
  /// </summary>
  private GCHandle swigGCHandle;

  internal ITrackingStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetListenerHandle(ITrackingStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITrackingStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITrackingStateChangedListenerProxy(swigCPtr);
          // Removal runs only on the owned path, so a listener that does not own its native object
          // leaves its table entry in place.
          swigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    ITrackingStateChangedListenerProxy o = obj as ITrackingStateChangedListenerProxy;
    if(o == null) {
      return false;
    } else {
      return (this.swigCPtr.Handle == ((ITrackingStateChangedListenerProxy)o).swigCPtr.Handle);
    }
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Kept in a static field so the single delegate handed to every director_connect call stays
  /// reachable.
  /// </summary>
  private static SwigDelegateITrackingStateChangedListenerProxy_0 SwigDelegateITrackingStateChangedListenerProxy_0Instance = new SwigDelegateITrackingStateChangedListenerProxy_0(SwigDirectorITrackingStateChangedListenerProxy_trackingStateChanged);
  private static Type[] SwigMethodTypes0 = new Type[] { typeof(TrackingStateChangedEventProxy) };
  /// <summary>
  /// Maps each connected native listener address to its managed wrapper. All reads and writes lock
  /// on the dictionary itself.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> SwigDirectorMethodDictionary = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  public virtual void trackingStateChanged(TrackingStateChangedEventProxy arg0) {
    // Calls the native implementation; a subclass override that calls base ends up here.
    NativeCallbacks.ITrackingStateChangedListenerProxy_trackingStateChanged(swigCPtr, TrackingStateChangedEventProxy.GetHandle(arg0));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public ITrackingStateChangedListenerProxy() : this(NativeCallbacks.new_ITrackingStateChangedListenerProxy(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // Connecting happens only after the native constructor raised no pending exception.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    if (SwigDerivedClassHasMethod("trackingStateChanged", SwigMethodTypes0)) {
      lock (SwigDirectorMethodDictionary) {
        // Add throws if the address is already registered.
        SwigDirectorMethodDictionary.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    NativeCallbacks.ITrackingStateChangedListenerProxy_director_connect(swigCPtr, SwigDelegateITrackingStateChangedListenerProxy_0Instance);
  }

  private void swigDirectorDisconnect() {
    lock (SwigDirectorMethodDictionary) {
      SwigDirectorMethodDictionary.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    // Searches public and non-public instance methods of the runtime type, so an override anywhere
    // in the subclass chain is found.
    foreach (System.Reflection.MethodInfo candidate in this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)) {
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool matches = true;
      for (int i = 0; i < parameters.Length; i++) {
        // Parameter types must match exactly; a method named trackingStateChanged with a derived
        // or different parameter type does not count.
        if (parameters[i].ParameterType != methodTypes[i]) {
          matches = false;
          break;
        }
      }
      if (matches) {
        methodInfo = candidate;
        break;
      }
    }
    if (methodInfo == null)
      return false;
    // Passes only when the matching method is declared by a subclass, so the base declaration
    // alone does not count.
    return methodInfo.DeclaringType.IsSubclassOf(typeof(ITrackingStateChangedListenerProxy));
  }

  public delegate void SwigDelegateITrackingStateChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);

  private static void SwigDirectorITrackingStateChangedListenerProxy_trackingStateChanged(IntPtr intPtr, IntPtr arg0) {
    lock (SwigDirectorMethodDictionary) {
      // Only subclasses that override trackingStateChanged are registered; any other address, or
      // one already removed on dispose, is skipped.
      GCHandle gch;
      if (!SwigDirectorMethodDictionary.TryGetValue(intPtr, out gch)) return;
      ((ITrackingStateChangedListenerProxy)gch.Target).trackingStateChanged(new TrackingStateChangedEventProxy(arg0, false));
    }
  }
}

}
