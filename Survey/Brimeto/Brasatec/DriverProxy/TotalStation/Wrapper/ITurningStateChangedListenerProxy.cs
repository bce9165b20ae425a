/*
 * Lets native code send turning-state-changed notifications to a managed subclass that overrides
 * onTurningStateChanged. The public constructor creates the native listener and then runs
 * SetupDirector. SetupDirector sets one shared static delegate on the native side and, only when a
 * subclass overrides the handler, records a weak GCHandle in directorHandles under the native
 * pointer. When native code calls the delegate, OnTurningStateChangedCallback looks up that
 * pointer and dispatches to the managed override. Dispose deletes the native object, then removes
 * the entry and frees the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ITurningStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// A weak handle, so the registry does not keep the listener alive; WeakTrackResurrection keeps
  /// tracking the object after finalization begins.
  /// </summary>
  private GCHandle gcHandle;
  /// <summary>
  /// Held in a static field so the delegate handed to native code is not collected. One delegate
  /// serves every instance, and the native pointer tells them apart.
  /// </summary>
  private static SwigDelegateITurningStateChangedListenerProxy_0 turningStateChangedDelegate = new SwigDelegateITurningStateChangedListenerProxy_0(OnTurningStateChangedCallback);
  private static Type[] turningStateChangedTypes = new Type[] {typeof(TurningStateChangedEventProxy)};
  /// <summary>
  /// Shared by all instances and guarded by locking on itself; it maps a native listener pointer to
  /// its managed instance.
  /// </summary>
  private static System.Collections.Generic.Dictionary<System.IntPtr, GCHandle> directorHandles = new System.Collections.Generic.Dictionary<System.IntPtr, GCHandle>();

  public delegate void SwigDelegateITurningStateChangedListenerProxy_0(System.IntPtr intPtr, System.IntPtr turningStateChangedEvent);

  internal ITurningStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITurningStateChangedListenerProxy obj) {
    return ((obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr);
  }

  ~ITurningStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TotalStationBridge.NativeCallbacks.CSharp_delete_ITurningStateChangedListenerProxy(swigCPtr);
          // Only owning wrappers reach this, and wrappers built through the internal constructor
          // never ran SetupDirector.
          ReleaseDirector();
        }
        // Must come after ReleaseDirector, which removes the entry keyed on the pointer while it
        // is still set.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj == null) return false;
    ITurningStateChangedListenerProxy another = obj as ITurningStateChangedListenerProxy;
    if (another == null) return false;
    return (this.swigCPtr.Handle == another.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void onTurningStateChanged(TurningStateChangedEventProxy turningStateChangedEvent) {
    TotalStationBridge.NativeCallbacks.CSharp_ITurningStateChangedListenerProxy_onTurningStateChanged(swigCPtr, TurningStateChangedEventProxy.GetHandle(turningStateChangedEvent));
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Creates and owns the native listener. If the native constructor leaves a pending exception,
  /// the throw skips SetupDirector.
  /// </summary>
  public ITurningStateChangedListenerProxy() : this(TotalStationBridge.NativeCallbacks.CSharp_new_ITurningStateChangedListenerProxy(), true) {
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    SetupDirector();
  }

  private void SetupDirector() {
    gcHandle = GCHandle.Alloc(this, GCHandleType.WeakTrackResurrection);
    // A plain ITurningStateChangedListenerProxy is never added, so it gets no managed dispatch,
    // though the delegate is still set natively.
    if (IsMethodOverridden("onTurningStateChanged", turningStateChangedTypes)) {
      lock(directorHandles) {
        // Dictionary.Add throws if the same native pointer is already registered.
        directorHandles.Add(swigCPtr.Handle, gcHandle);
      }
    }
    TotalStationBridge.NativeCallbacks.CSharp_org_swig_SwigDirector_ITurningStateChangedListenerProxy_onTurningStateChanged_set(swigCPtr, turningStateChangedDelegate);
  }

  private void ReleaseDirector() {
    lock(directorHandles) {
      directorHandles.Remove(swigCPtr.Handle);
      // Frees the weak handle whether or not it was registered; IsAllocated prevents a second
      // free.
      if (gcHandle.IsAllocated) gcHandle.Free();
    }
  }

  /// <summary>
  /// Matches the name exactly despite IgnoreCase, then the parameter types one by one, and reports
  /// an override only when the match is declared in a subclass. For example, a subclass overriding
  /// onTurningStateChanged(TurningStateChangedEventProxy) gives true, while the base type itself
  /// gives false.
  /// </summary>
  private bool IsMethodOverridden(string methodName, Type[] parameterTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
    for (int i = 0; i < methodInfos.Length; i++) {
      System.Reflection.MethodInfo mi = methodInfos[i];
      if (mi.Name == methodName) {
        System.Reflection.ParameterInfo[] paramsInfos = mi.GetParameters();
        if (paramsInfos != null && paramsInfos.Length == parameterTypes.Length) {
          bool isVirtualMethod = true;
          for (int j=0; j < paramsInfos.Length; j++) {
            if (paramsInfos[j].ParameterType != parameterTypes[j]) {
              isVirtualMethod = false;
              break;
            }
          }
          if (isVirtualMethod) {
            methodInfo = mi;
          }
        }
      }
      if (methodInfo != null) break;
    }
    if (methodInfo == null) {
      return false;
    }
    return methodInfo.DeclaringType.IsSubclassOf(typeof(ITurningStateChangedListenerProxy));
  }

  /// <summary>
  /// Skips a pointer that was never registered or was already released; the event wrapper does
  /// not own its native memory.
  /// </summary>
  private static void OnTurningStateChangedCallback(System.IntPtr intPtr, System.IntPtr turningStateChangedEvent) {
    GCHandle gch;
    // The lock is held during dispatch, so a Dispose on another thread waits in ReleaseDirector
    // until the handler returns.
    lock(directorHandles) {
      if (!directorHandles.TryGetValue(intPtr, out gch)) return;
      ((ITurningStateChangedListenerProxy)gch.Target).onTurningStateChanged(new TurningStateChangedEventProxy(turningStateChangedEvent, false));
    }
  }
}

}
