/*
 * Wraps a native tracking-observations listener in a managed object so that C# subclasses can
 * receive its callbacks. The public constructor creates and owns the native listener, then hands
 * one static delegate to the native side. When a subclass overrides observationTracked, the
 * instance's native pointer is mapped to a weak handle in a shared static dictionary. The static
 * callback looks up the instance by that pointer and calls its override. Dispose deletes the
 * native object and removes the mapping, so later callbacks for that pointer are skipped.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Reflection;
using TotalStationBridge;

public class ITrackingObservationsListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  // WrapperProxy - Begin
  private GCHandle wrapperProxyGCHandle;
  /// <summary>
  /// Being static, this delegate stays reachable while native code may still call through the
  /// function pointer built from it.
  /// </summary>
  private static SwigDelegateITrackingObservationsListenerProxy_0 swigDelegate0 = new SwigDelegateITrackingObservationsListenerProxy_0(SwigDirectorObservationTrackedProxy);
  private static Type[] SwigMethodTypesProxy = { typeof(TrackingObservationsEventProxy) };
  /// <summary>
  /// Shared by every instance and keyed by native pointer; each access locks the dictionary itself.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> ProxyGCHandlesProxy = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  public delegate void SwigDelegateITrackingObservationsListenerProxy_0(IntPtr intPtr, IntPtr arg0);
  // WrapperProxy - End

  internal ITrackingObservationsListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ITrackingObservationsListenerProxy obj) {
    // A null proxy becomes a zero-pointer handle, so native calls receive a null pointer instead
    // of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITrackingObservationsListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Only an owned native object is deleted, and the ownership flag is cleared first so a repeated
  /// call deletes nothing. CleanupGCHandle must run before the pointer is zeroed, because it
  /// removes the entry keyed by that pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITrackingObservationsListenerProxy(swigCPtr);
          CleanupGCHandle(); // WrapperProxy
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality and hashing use only the native pointer, so two disposed proxies, both holding zero,
  /// compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    if(obj != null && obj is ITrackingObservationsListenerProxy) {
      if (swigCPtr.Handle == ((ITrackingObservationsListenerProxy)obj).swigCPtr.Handle)
        return true;
    }
    return false;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void observationTracked(TrackingObservationsEventProxy arg0) {
    NativeCallbacks.ITrackingObservationsListenerProxy_observationTracked(swigCPtr, TrackingObservationsEventProxy.GetHandle(arg0));
    // Failures on the native side are stored as pending and rethrown here as managed exceptions.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  // WrapperProxy - Begin
  public ITrackingObservationsListenerProxy() : this(NativeCallbacks.new_ITrackingObservationsListenerProxy(), true) {
    // The check runs before SetupProxy, so a failed construction registers nothing.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();

    SetupProxy();
  }

  private void SetupProxy()
  {
    // A weak handle does not keep this instance alive, so the dictionary entry does not keep the
    // instance from being collected.
    wrapperProxyGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);

    // Only registered when observationTracked is found with a matching parameter list on a type
    // derived from this class.
    if (DerivedFromWrapperProxySwigMethodProxy("observationTracked", SwigMethodTypesProxy)) {
      lock (ProxyGCHandlesProxy) {
        ProxyGCHandlesProxy.Add(swigCPtr.Handle, wrapperProxyGCHandle);
      }
    }
    // The delegate is connected even when nothing was registered; callbacks for that pointer then
    // find no entry.
    NativeCallbacks.ITrackingObservationsListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void CleanupGCHandle() {
    lock (ProxyGCHandlesProxy) {
      ProxyGCHandlesProxy.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Returns the first instance method named methodName whose parameter types match exactly. It
  /// reports true only if that method is declared by a strict subclass. Because IsSubclassOf is
  /// false for the type itself, a plain ITrackingObservationsListenerProxy gets false, while a
  /// subclass overriding observationTracked(TrackingObservationsEventProxy) gets true.
  /// </summary>
  private bool DerivedFromWrapperProxySwigMethodProxy(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = null;
    MethodInfo[] methods = this.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

    foreach (MethodInfo mInfo in methods) {
      if (mInfo.Name == methodName) {
        ParameterInfo[] parameters = mInfo.GetParameters();

        if (parameters != null && parameters.Length == methodTypes.Length) {
          bool match = true;

          for (int i = 0; i < parameters.Length;i++) {
            if (parameters[i].ParameterType != methodTypes[i])
            {
              match = false;
              break;
            }
          }

          if (match == false) {
            continue;
          } else {
            methodInfo = mInfo;
            break;
          }
        } else {
          continue;
        }
      }
    }

    if (methodInfo != null) {
      return methodInfo.DeclaringType.IsSubclassOf(typeof(ITrackingObservationsListenerProxy));
    } else {
      return false;
    }
  }

  /// <summary>
  /// The cast target's observationTracked is virtual, so the call reaches the subclass override.
  /// </summary>
  private static void SwigDirectorObservationTrackedProxy(IntPtr nativeProxyPtr, IntPtr arg0) {
    GCHandle proxyGCHandle;

    lock (ProxyGCHandlesProxy) {
      // A native pointer that was never registered or was removed by Dispose is skipped.
      if (!ProxyGCHandlesProxy.TryGetValue(nativeProxyPtr, out proxyGCHandle)) return;

      ((ITrackingObservationsListenerProxy)proxyGCHandle.Target).observationTracked(new TrackingObservationsEventProxy(arg0, false));
    }
  }
  // WrapperProxy - End

}

}
