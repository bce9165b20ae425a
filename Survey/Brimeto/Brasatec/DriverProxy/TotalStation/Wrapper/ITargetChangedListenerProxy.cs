/*
 * Lets native code report target changes to C# code, and lets C# subclasses receive them. The
 * static constructor builds one callback delegate shared by all instances. The public constructor
 * creates and owns a native listener, then connects the director, which registers the instance in
 * a static pool keyed by native address when its runtime type overrides targetChanged. Native
 * calls arrive in the static callback, which looks the address up in the pool and dispatches to
 * the override; Dispose deletes the native listener and drops the pool entry.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections.Generic;
using TotalStationBridge;

public class ITargetChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle swigGCHandle;
  /// <summary>
  /// Kept in a static field so the delegate handed to native code stays reachable for the life of
  /// the type.
  /// </summary>
  private static SwigDelegateITargetChangedListenerProxy_0 swigDelegate0;
  private static Type[] swigMethodTypes0;
  private static Dictionary<IntPtr, GCHandle> swigCSharpInstancePool;

  public delegate void SwigDelegateITargetChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);

  static ITargetChangedListenerProxy() {
    swigDelegate0 = new SwigDelegateITargetChangedListenerProxy_0(SwigDirectorTargetChangedListenerProxy_targetChanged);
    swigMethodTypes0 = new Type[] { typeof(TargetChangedEventProxy) };
    swigCSharpInstancePool = new Dictionary<IntPtr, GCHandle>();
  }

  internal ITargetChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITargetChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITargetChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITargetChangedListenerProxy(swigCPtr);
          // Runs before the address is zeroed below, since the pool is keyed by that address.
          swigReleaseRef();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    ITargetChangedListenerProxy other = obj as ITargetChangedListenerProxy;
    if (other == null) return false;
    return this.swigCPtr.Handle == other.swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void targetChanged(TargetChangedEventProxy arg0) {
    NativeCallbacks.ITargetChangedListenerProxy_targetChanged(swigCPtr, TargetChangedEventProxy.GetCPtr(arg0));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public ITargetChangedListenerProxy() : this(NativeCallbacks.new_ITargetChangedListenerProxy(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    swigDirectorConnect();
  }

  private void swigDirectorConnect() {
    // A weak handle, so the pool entry does not by itself keep the instance alive.
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    if (SwigDerivedClassHasMethod("targetChanged", swigMethodTypes0)) {
      lock(swigCSharpInstancePool) {
        // Dictionary.Add throws if an entry for this address already exists.
        swigCSharpInstancePool.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    NativeCallbacks.ITargetChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void swigReleaseRef() {
    lock(swigCSharpInstancePool) {
      swigCSharpInstancePool.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Finds the first method on the runtime type with this name and exactly these parameter types,
  /// then reports whether it was declared below this class. For a subclass that overrides
  /// targetChanged(TargetChangedEventProxy), the match is the override, so the result is true; for
  /// a plain instance, the match is this class's own method, so the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo[] mis = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    MethodInfo methodInfo = null;
    foreach (MethodInfo mi in mis) {
      if (mi.Name != methodName)
        continue;
      ParameterInfo[] pis = mi.GetParameters();
      if (pis == null || pis.Length != methodTypes.Length)
        continue;
      bool match = true;
      for(int i=0; i < pis.Length; ++i) {
        if (pis[i].ParameterType != methodTypes[i]) {
          match = false;
          break;
        }
      }
      if (match) {
        methodInfo = mi;
        break;
      }
    }
    if (methodInfo != null)
      return methodInfo.DeclaringType.IsSubclassOf(typeof(ITargetChangedListenerProxy));
    return false;
  }

  private static void SwigDirectorTargetChangedListenerProxy_targetChanged(IntPtr swigCSharpInstance, IntPtr arg0) {
    // The lock is held while the override runs, so a Dispose on another thread waits in
    // swigReleaseRef until the call returns.
    lock(swigCSharpInstancePool) {
      // An address absent from the pool, such as a plain instance or one that Dispose removed,
      // is skipped.
      GCHandle handle;
      if (!swigCSharpInstancePool.TryGetValue(swigCSharpInstance, out handle)) return;
      ((ITargetChangedListenerProxy)handle.Target).targetChanged(new TargetChangedEventProxy(arg0, false));
    }
  }
}

}
