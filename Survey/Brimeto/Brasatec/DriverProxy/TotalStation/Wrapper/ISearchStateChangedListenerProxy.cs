/*
 * Wraps a native search-state listener so that managed code can both call it and, by overriding
 * searchStateChanged in a subclass, receive its callbacks. The public constructor creates and owns
 * a native object and then connects it to the static callback delegate. If a subclass overrides
 * the method, the native pointer is registered in a shared static map against a weak handle to the
 * wrapper. Native callbacks arrive at a static method, which looks the pointer up in that map and
 * forwards the event. Dispose deletes the native object and removes its registration.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;

using System.Collections.Generic;

using System.Runtime.InteropServices;

using TotalStationBridge;

public class ISearchStateChangedListenerProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Weak handle to this wrapper, so the shared map does not keep an otherwise unreferenced
  /// listener alive.
  /// </summary>
  private GCHandle swigDelegateSelfReference;
  
  /// <summary>
  /// Held in a static field so the delegate handed to native code stays reachable for as long as
  /// the type is loaded.
  /// </summary>
  private static SwigDelegateISearchStateChangedListenerProxy_0 swigDelegate0;
  
  private static global::System.Type[] swigMethodTypes0;
  
  /// <summary>
  /// Maps a native listener pointer to its wrapper; every read and write locks the dictionary
  /// itself, because callbacks can arrive on native threads.
  /// </summary>
  private static Dictionary<IntPtr,GCHandle> methodOverrideHandles = new Dictionary<IntPtr,GCHandle>();
  
  internal ISearchStateChangedListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer rather than
  /// failing here.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(ISearchStateChangedListenerProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~ISearchStateChangedListenerProxy() {
    Dispose();
  }
  
  /// <summary>
  /// Runs from both an explicit call and the finalizer; zeroing swigCPtr makes any later call skip
  /// the native delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ISearchStateChangedListenerProxy(swigCPtr);
          // Must run while swigCPtr still holds the pointer, since that pointer is the dictionary
          // key that was registered.
          swigDisConnect();
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
  
  public override bool Equals(object obj) {
    if (obj == null)
      return false;
    if (obj is ISearchStateChangedListenerProxy) {
      IntPtr p = ((ISearchStateChangedListenerProxy)obj).swigCPtr.Handle;
      // Equality is by native pointer alone, so two wrappers around the same native object (for
      // example, both at 0x1000) compare equal.
      return ((long)p) == (long)swigCPtr.Handle;
    }
    return false;
  }
  
  public override int GetHashCode() {
    // In the default unchecked context, only the low 32 bits are kept: 0x1_0000_2000 hashes to
    // 0x2000.
    return (int) ((IntPtr) this.swigCPtr.Handle).ToInt64();
  }
  
  public virtual void searchStateChanged(SearchStateChangedEventProxy arg0) {
    // Calls the native implementation; a subclass override replaces this call instead of chaining
    // to it.
    NativeCallbacks.ISearchStateChangedListenerProxy_searchStateChanged(swigCPtr, SearchStateChangedEventProxy.GetCPtr(arg0));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }
  
  public ISearchStateChangedListenerProxy() : this(NativeCallbacks.new_ISearchStateChangedListenerProxy(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // Connecting happens only after the native object exists and no exception is pending, so
    // registration never uses a failed pointer.
    SwigDirectorConnect();
  }
  
  private void SwigDirectorConnect() {
    Dictionary<IntPtr,GCHandle> methodOverrideHandlesLocal = methodOverrideHandles; GCHandle swigDelegateSelfReferenceLocal = swigDelegateSelfReference = GCHandle.Alloc(this, GCHandleType.Weak);
    // Without an override the pointer is not registered, and native callbacks to it are dropped in
    // SwigDirectorsearchStateChanged.
    if (SwigDerivedClassHasMethod("searchStateChanged", swigMethodTypes0)) lock(methodOverrideHandlesLocal) methodOverrideHandlesLocal.Add(swigCPtr.Handle, swigDelegateSelfReferenceLocal);
    NativeCallbacks.ISearchStateChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }
  
  private void swigDisConnect() {
    Dictionary<IntPtr,GCHandle> methodOverrideHandlesLocal = methodOverrideHandles; lock(methodOverrideHandlesLocal) methodOverrideHandlesLocal.Remove(swigCPtr.Handle);
  }
  
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = null;
    foreach (global::System.Reflection.MethodInfo candidate in GetType().GetMethods(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance)) {
      if (candidate.Name != methodName)
        continue;
      global::System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      if (parametersMatch) {
        methodInfo = candidate;
        break;
      }
    }
    if (methodInfo == null)
      return false;
    // Only a matching method declared on a subclass counts.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ISearchStateChangedListenerProxy));
    return hasDerivedMethod;
  }
  
  public delegate void SwigDelegateISearchStateChangedListenerProxy_0(global::System.IntPtr intPtr, global::System.IntPtr arg0);
  
  static ISearchStateChangedListenerProxy() {
    swigDelegate0 = new SwigDelegateISearchStateChangedListenerProxy_0(SwigDirectorsearchStateChanged);
    // Parameter list that an override must match exactly for SwigDerivedClassHasMethod to accept
    // it.
    swigMethodTypes0 = new global::System.Type[] { typeof(SearchStateChangedEventProxy) };
  }
  
  private static void SwigDirectorsearchStateChanged(global::System.IntPtr intPtr, global::System.IntPtr arg0) {
    lock(methodOverrideHandles) {
      // A pointer that was never registered or was already removed on Dispose is skipped.
      GCHandle selfReference;
      if (!methodOverrideHandles.TryGetValue(intPtr, out selfReference)) return;
      ISearchStateChangedListenerProxy self = (ISearchStateChangedListenerProxy)selfReference.Target;
      // The event is wrapped without ownership, so disposing it leaves the native event alone; a
      // collected wrapper (null Target) is skipped.
      if (self != null) self.searchStateChanged(new SearchStateChangedEventProxy(arg0, false));
    }
  }
  
}

}
