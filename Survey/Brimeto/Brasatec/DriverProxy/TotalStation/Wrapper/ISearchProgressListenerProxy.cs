namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// <para>The ISearchProgressListenerProxy class provides an interface the
/// application must implement in order to receive updates on the progress of the
/// instrument in searching. The updates can be fed to the user interface to
/// display the progress of the search.</para>
/// </summary>
public class ISearchProgressListenerProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private GCHandle swigGCHandle;

  /// <summary>
  /// The delegate is held in a static field so the garbage collector cannot reclaim it while native
  /// code still holds the function pointer passed to director_connect.
  /// </summary>
  private static SwigDelegateISearchProgressListenerProxy_0 swigDelegate0 = new SwigDelegateISearchProgressListenerProxy_0(SwigDirectorsearchProgressChanged);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SearchProgressEventProxy) };

  private static Dictionary<IntPtr, GCHandle> swigDirectorReferences = new Dictionary<IntPtr, GCHandle>();

  public delegate void SwigDelegateISearchProgressListenerProxy_0(IntPtr intPtr, IntPtr arg0);

  internal ISearchProgressListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ISearchProgressListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchProgressListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ISearchProgressListenerProxy(swigCPtr);
          // The registry entry is removed only when this proxy owns the native object; a
          // non-owning proxy never registered, since only the public constructor connects.
          swigReleaseReference();
        }
        // Clearing the pointer makes a second Dispose, including the one from the finalizer, a
        // no-op.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public override bool Equals(object obj)
  {
    ISearchProgressListenerProxy other = obj as ISearchProgressListenerProxy;
    if (other == null)
      return false;
    // Two proxies are equal when they wrap the same native address, whatever their managed
    // identity.
    return swigCPtr.Handle == other.swigCPtr.Handle;
  }

  public override int GetHashCode()
  {
    // On 64-bit the cast keeps only the low 32 bits, so distinct addresses can share a hash code.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// <para>The searchProgressChanged function must be
  /// overridden by the application if it registers for search progress
  /// updates. This function will be called as the instrument searches.</para>
  /// </summary>
  /// <param name="arg0">
  /// the progress event, contains the information about how far along the search is.
  /// </param>
  public virtual void searchProgressChanged(SearchProgressEventProxy arg0) {
    NativeCallbacks.ISearchProgressListenerProxy_searchProgressChanged(swigCPtr, SearchProgressEventProxy.GetHandle(arg0));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public ISearchProgressListenerProxy() : this(NativeCallbacks.new_ISearchProgressListenerProxy(), true) {
    // A failure raised inside the native constructor surfaces here before the director is
    // connected.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A weak handle lets the proxy be collected even while registered; after collection gch.Target
    // is null and a late callback would fail on the cast.
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    if (SwigDerivedClassHasMethod("searchProgressChanged", swigMethodTypes0)) {
      lock(swigDirectorReferences) {
        swigDirectorReferences.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    NativeCallbacks.ISearchProgressListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void swigReleaseReference() {
    lock(swigDirectorReferences) {
      swigDirectorReferences.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] candidates = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in candidates) {
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool matches = true;
      for (int index = 0; index < parameters.Length; index++) {
        if (parameters[index].ParameterType != methodTypes[index]) {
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
    // Only an override declared in a subclass passes this test, so plain base instances are not
    // registered.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ISearchProgressListenerProxy));
    return hasDerivedMethod;
  }


  private static void SwigDirectorsearchProgressChanged(IntPtr intPtr, IntPtr arg0) {
    lock(swigDirectorReferences) {
      // When the native pointer was never registered or was already removed by Dispose, the
      // callback does nothing.
      GCHandle gch;
      if (!swigDirectorReferences.TryGetValue(intPtr, out gch))
        return;
      ISearchProgressListenerProxy self = (ISearchProgressListenerProxy)gch.Target;
      if (self != null) self.searchProgressChanged(new SearchProgressEventProxy(arg0, false));
    }
  }

}

}
