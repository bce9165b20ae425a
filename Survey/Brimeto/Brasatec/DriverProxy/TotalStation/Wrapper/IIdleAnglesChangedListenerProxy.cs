/*
 * Wraps a native idle-angles listener so that managed code can both call it and receive its
 * callbacks. A derived class that overrides onIdleAnglesChanged is entered in a static
 * pointer-to-handle table when constructed. Native code then calls one shared static delegate,
 * which looks the pointer up and dispatches to that override. Dispose deletes an owned native
 * object and removes its table entry; callbacks for removed pointers are dropped.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;

public class IIdleAnglesChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it first so deletion
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak, so the callback table never keeps the proxy alive by itself.
  /// </summary>
  private GCHandle swigSelfHandle;

  internal IIdleAnglesChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IIdleAnglesChangedListenerProxy obj) {
    // A null proxy becomes a zero handle, which the native side receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIdleAnglesChangedListenerProxy() {
    Dispose();
  }  
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IIdleAnglesChangedListenerProxy(swigCPtr);
          // Runs after the native delete but before swigCPtr is reset, because the table entry is
          // removed by the old pointer value.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    IntPtr directorObj1 = IntPtr.Zero;
    IIdleAnglesChangedListenerProxy instance = obj as IIdleAnglesChangedListenerProxy;
    if(instance != null) {
      directorObj1 = instance.swigCPtr.Handle;
      // Equality is by native pointer, so two wrappers around the same native object compare
      // equal.
      return directorObj1.ToInt64()==swigCPtr.Handle.ToInt64();
    }
    return false;
  }

  public override int GetHashCode() {
    // The 64-bit pointer value is cast to int, matching Equals because equal pointers give equal
    // hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The base version forwards to the native implementation; a derived override replaces this and
  /// is what callbacks reach.
  /// </summary>
  public virtual void onIdleAnglesChanged(IdleAnglesChangedEventProxy idleAnglesChangedEvent) {
    NativeCallbacks.IIdleAnglesChangedListenerProxy_onIdleAnglesChanged(swigCPtr, IdleAnglesChangedEventProxy.GetHandle(idleAnglesChangedEvent));
// Errors raised natively are stored and rethrown here on the managed side after the call returns.
if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// The native object is created and owned before the director is connected, so swigCPtr already
  /// holds the pointer being registered.
  /// </summary>
  public IIdleAnglesChangedListenerProxy() : this(NativeCallbacks.new_IIdleAnglesChangedListenerProxy(), true) {
  if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    swigSelfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only a derived class overriding the one-argument form is registered; a plain instance gets
    // no table entry, and its callbacks return early.
    if (SwigDerivedClassHasMethod("onIdleAnglesChanged", swigMethodTypes0)) {
      lock (swigDelegateHandles) {
        swigDelegateHandles.Add(swigCPtr.Handle, swigSelfHandle);
      }
    }
    NativeCallbacks.IIdleAnglesChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }
  
  private void SwigDirectorDisconnect() {
    lock (swigDelegateHandles) {
      swigDelegateHandles.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Scans public and non-public instance methods for an exact name and parameter-type match.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo[] methodInfos = this.GetType().GetMethods(
        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
    MethodInfo methodInfo = null;
    for (int index = 0; index < methodInfos.Length; index++) {
      MethodInfo candidate = methodInfos[index];
      if (candidate.Name != methodName)
        continue;
      ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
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
    if (methodInfo != null)
      return methodInfo.DeclaringType.IsSubclassOf(typeof(IIdleAnglesChangedListenerProxy));
    return false;
  }

  public delegate void SwigDelegateIIdleAnglesChangedListenerProxy_0(IntPtr intPtr, IntPtr idleAnglesChangedEvent);

  static private void SwigDirectorconIIdleAnglesChanged(IntPtr intPtr, IntPtr idleAnglesChangedEvent) {
    lock (swigDelegateHandles) {
      // A pointer never registered or already removed by Dispose is skipped.
      GCHandle gch;
      if (!swigDelegateHandles.TryGetValue(intPtr, out gch)) return;
      ((IIdleAnglesChangedListenerProxy)gch.Target).onIdleAnglesChanged(new IdleAnglesChangedEventProxy(idleAnglesChangedEvent, false));
    }
  }

  static IIdleAnglesChangedListenerProxy() {
    swigDelegate0 = new SwigDelegateIIdleAnglesChangedListenerProxy_0(SwigDirectorconIIdleAnglesChanged);
  }

  /// <summary>
  /// Held in a static field so the delegate passed to native code is never collected.
  /// </summary>
  static private SwigDelegateIIdleAnglesChangedListenerProxy_0 swigDelegate0;

  static private Type[] swigMethodTypes0 = new Type[] { typeof(IdleAnglesChangedEventProxy) };

  /// <summary>
  /// Shared by all instances and touched by native callbacks, hence every access is under a lock on
  /// it.
  /// </summary>
  static private Dictionary<IntPtr,GCHandle> swigDelegateHandles = new Dictionary<IntPtr,GCHandle>();
}

}
