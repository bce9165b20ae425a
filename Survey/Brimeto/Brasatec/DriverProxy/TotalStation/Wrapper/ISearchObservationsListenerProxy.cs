 /*
  * Lets managed code receive observation-search callbacks from a native listener object. The
  * public constructor creates the native listener and hands it one static delegate. When native
  * code fires, SwigDirectorobservationSearch uses the instance pointer to find the managed wrapper
  * in a static registry and calls its observationSearch. An instance is registered only when its
  * runtime type overrides observationSearch with exactly one SearchObservationsEventProxy
  * parameter. Dispose deletes an owned native object and removes the registry entry, and the
  * finalizer also calls Dispose.
  */
 using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

  public class ISearchObservationsListenerProxy : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object; it is cleared before deletion so a
    /// second Dispose, explicit or from the finalizer, does not delete again.
    /// </summary>
    protected bool swigCMemOwn;
    private GCHandle swigDelegateHolder;
    /// <summary>
    /// Kept in a static field so the single delegate handed to native code for every instance stays
    /// reachable and is not collected while native code may still call it.
    /// </summary>
    private static SwigDelegateISearchObservationsListenerProxy_0 swigDelegate0 = new SwigDelegateISearchObservationsListenerProxy_0(SwigDirectorobservationSearch);
    private static Type[] swigMethodTypes0 = new Type[]{ typeof(SearchObservationsEventProxy) };
    public delegate void SwigDelegateISearchObservationsListenerProxy_0(IntPtr intPtr, IntPtr arg0);

    /// <summary>
    /// Maps native listener addresses to weak handles of their wrappers; shared by all instances
    /// and locked on every read and write.
    /// </summary>
    private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigCsharpInstanceCallbackRegistry = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

    internal ISearchObservationsListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetNativeHandle(ISearchObservationsListenerProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ISearchObservationsListenerProxy() {
      Dispose();
    }

    public virtual void Dispose() {
      {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              NativeCallbacks.delete_ISearchObservationsListenerProxy(swigCPtr);
              // Runs before swigCPtr is zeroed, so the registry entry can still be found by its
              // native address.
              SwigDirectorDisconnect();
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          GC.SuppressFinalize(this);
        }
      }
    }

    public override bool Equals(object obj) {
      IntPtr localCPtr = default(IntPtr);
      if (((obj as ISearchObservationsListenerProxy) != null))
        localCPtr = ((ISearchObservationsListenerProxy)obj).swigCPtr.Handle;
      // Identity is the native address: an argument that is not a listener counts as address zero,
      // so it equals only a wrapper whose handle was already cleared.
      return (swigCPtr.Handle.ToInt64() == localCPtr.ToInt64());
    }

    public override int GetHashCode() {
      // Truncates the address to 32 bits, so distinct pointers can share a hash, but equal
      // wrappers always hash alike.
      return (int)swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    /// Base behaviour forwards the event to the native implementation; native callbacks reach a
    /// subclass override through the registry.
    /// </summary>
    public virtual void observationSearch(SearchObservationsEventProxy arg0) {
      NativeCallbacks.ISearchObservationsListenerProxy_observationSearch(swigCPtr, SearchObservationsEventProxy.GetNativeHandle(arg0));
      // Native errors are stored rather than thrown across the boundary, so each call checks for
      // one and rethrows it here.
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    }

    public ISearchObservationsListenerProxy() : this(NativeCallbacks.new_ISearchObservationsListenerProxy(), true) {
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      // Connecting after the pending-exception check means a failed native construction never
      // registers a callback.
      SwigSwigDirectorConnect();
    }

    private void SwigSwigDirectorConnect() {
      // A weak handle lets the garbage collector reclaim the wrapper; the registry entry does not
      // keep it alive.
      swigDelegateHolder = GCHandle.Alloc(this, GCHandleType.Weak);
      if (SwigDerivedClassHasMethod("observationSearch", swigMethodTypes0)) {
        lock(swigCsharpInstanceCallbackRegistry) {
          swigCsharpInstanceCallbackRegistry.Add(swigCPtr.Handle, swigDelegateHolder);
        }
      }
      NativeCallbacks.ISearchObservationsListenerProxy_director_connect(swigCPtr, swigDelegate0);
    }

    private void SwigDirectorDisconnect() {
      lock(swigCsharpInstanceCallbackRegistry) {
        swigCsharpInstanceCallbackRegistry.Remove(swigCPtr.Handle);
      }
    }

    private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
      // Searches public instance methods of the runtime type by name and exact parameter types;
      // for a plain ISearchObservationsListenerProxy the match is declared here, so the result is
      // false.
      System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
      System.Reflection.MethodInfo methodInfo = null;
      foreach (System.Reflection.MethodInfo candidate in methodInfos) {
        if (candidate.Name != methodName)
          continue;
        System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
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
      // True only when the public instance method found on this type is declared in a subclass,
      // not here.
      bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ISearchObservationsListenerProxy));
      return hasDerivedMethod;
    }

    private static void SwigDirectorobservationSearch(IntPtr intPtr, IntPtr arg0) {
      GCHandle swigDelegateHolder = default(GCHandle);
      lock(swigCsharpInstanceCallbackRegistry) {
        // A pointer that was never registered or already disconnected is skipped.
        if (!swigCsharpInstanceCallbackRegistry.TryGetValue(intPtr, out swigDelegateHolder)) return;
        ((ISearchObservationsListenerProxy)swigDelegateHolder.Target).observationSearch(new SearchObservationsEventProxy(arg0, false));
      }
    }

  }

}
