/*
 * Wraps a native tilt-change listener so managed code can call it and receive its callbacks. The
 * public constructor creates the native object. SwigDirectorInit then hands the native side one
 * shared static delegate, and if a subclass declares tiltChanged it stores the native address with
 * a weak handle in swigDirectorRefs. A native callback arrives at SwigDirectornativeTiltChanged,
 * which looks the address up and calls that subclass's tiltChanged.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TotalStationBridge;

/**
 * < This class represents a proxy to the native ITiltChangedEvent listener.
 */
public class ITiltChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this proxy must delete the native object; Dispose clears it so the deletion
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  private GCHandle swigDelegateITiltChangedListenerProxy_0GCHandle;
  /// <summary>
  /// Static, so one delegate instance serves every proxy and stays reachable; the address argument
  /// tells the instances apart.
  /// </summary>
  static private SwigDelegateITiltChangedListenerProxy_0 swigDelegateITiltChangedListenerProxy_0 = new SwigDelegateITiltChangedListenerProxy_0(SwigDirectornativeTiltChanged);
  static private Type[] swigMethodTypes0 = new Type[] { typeof(TiltChangedEventProxy) };
  /// <summary>
  /// Maps a native address to a weak handle on its proxy; shared by all instances and guarded by
  /// locking the dictionary itself.
  /// </summary>
  static private Dictionary<IntPtr, GCHandle> swigDirectorRefs = new Dictionary<IntPtr, GCHandle>();

  internal ITiltChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getHandleRef(ITiltChangedListenerProxy obj) {
    // A null proxy maps to a zero handle, so callers can pass null through.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Also runs from the finalizer; the zero-handle check turns repeat calls into no-ops apart
    // from suppressing finalization.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITiltChangedListenerProxy(swigCPtr);
          // Must run before the handle is zeroed below, because the map entry is keyed by that
          // address.
          swigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ITiltChangedListenerProxy) {
      IntPtr address = ((ITiltChangedListenerProxy)obj).swigCPtr.Handle;
      // Equality uses the native address only, so two disposed proxies, both holding zero, compare
      // equal.
      equal = (((long)address) == ((long)swigCPtr.Handle));
    }
    return equal;
  }

  public override int GetHashCode() {
    // Keeps the low 32 bits of the address; for example, 0x100000010 hashes to 16.
    return (int)swigCPtr.Handle.ToInt64();
  }

  
	/**
	 * < Notification that the tilt has been changed.
	 */
  public virtual void tiltChanged(TiltChangedEventProxy tiltChangedEvent) {
    NativeCallbacks.ITiltChangedListenerProxy_tiltChangedSwigExplicitITiltChangedListenerProxy(swigCPtr, TiltChangedEventProxy.GetHandle(tiltChangedEvent));
    // Rethrows any exception the native call left pending.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public ITiltChangedListenerProxy() : this(NativeCallbacks.new_ITiltChangedListenerProxy(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The native object must already exist here, since both the map key and the connect call use
    // its address.
    SwigDirectorInit();
  }

  private void SwigDirectorInit() {
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    swigDelegateITiltChangedListenerProxy_0GCHandle = gch;
    // Registers only when a subclass declares tiltChanged, as a public or non-public instance
    // method taking exactly one TiltChangedEventProxy.
    if (SwigDerivedClassHasMethod("tiltChanged", swigMethodTypes0)) {
      Dictionary<IntPtr, GCHandle> dict = swigDirectorRefs;
      lock(dict) {
        swigDirectorRefs.Add(swigCPtr.Handle, swigDelegateITiltChangedListenerProxy_0GCHandle);
      }
    }
    // Connects even when nothing was registered; callbacks for such an instance find no map entry
    // and return.
    NativeCallbacks.ITiltChangedListenerProxy_director_connect(swigCPtr, swigDelegateITiltChangedListenerProxy_0);
  }

  private void swigDirectorDisconnect() {
    Dictionary<IntPtr, GCHandle> dict = swigDirectorRefs;
    lock(dict) {
      swigDirectorRefs.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    System.Reflection.MethodInfo[] methods = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo candidate in methods) {
      if (candidate.Name != methodName) continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      // Matches the name, then the parameter count, then each parameter type exactly, so overloads
      // with other signatures are skipped.
      if (parameters == null || parameters.Length != methodTypes.Length) continue;
      bool matches = true;
      for (int i = 0; i < parameters.Length; i++) {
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
    // Only a subclass's override counts, not the base method itself.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ITiltChangedListenerProxy));
    return hasDerivedMethod;
  }

  private static void SwigDirectornativeTiltChanged(IntPtr intPtr, IntPtr tiltChangedEvent) {
    Dictionary<IntPtr, GCHandle> dict = swigDirectorRefs;
    ITiltChangedListenerProxy obj;
    lock(dict) {
      // An address never registered or already removed is skipped, and the target is null if the
      // proxy has been collected.
      GCHandle gch;
      if (!swigDirectorRefs.TryGetValue(intPtr, out gch)) return;
      obj = (ITiltChangedListenerProxy)gch.Target;
    }
    if (obj == null) return;
    // Runs outside the lock, so a slow handler does not hold up other lookups.
    obj.tiltChanged(new TiltChangedEventProxy(tiltChangedEvent, false));
  }

  public delegate void SwigDelegateITiltChangedListenerProxy_0(IntPtr intPtr, IntPtr tiltChangedEvent);

}

}
