/*
 * Wraps a native turn-to-state-changed listener behind a managed handle and routes its callbacks
 * to managed subclasses. The public constructor creates the native object and then calls SwigInit.
 * SwigInit adds the instance to a static table keyed by native pointer, but only when a subclass
 * overrides turnToStateChanged, and passes a shared static delegate to the native side. When
 * native code calls back, SwigDirectorturnToStateChanged finds the pointer in that table and calls
 * the managed override. Dispose deletes an owned native object and removes its table entry, and
 * every access to the table holds a lock on the table itself.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class ITurnToStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; it is cleared before the delete so a second
  /// Dispose skips it.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// A weak handle, so the table entry does not keep this instance alive.
  /// </summary>
  private GCHandle gch;
  /// <summary>
  /// Kept in a static field so the delegate is not collected while native code still holds it.
  /// </summary>
  private static TurnToStateChangedCallback swigDelegate0;
  /// <summary>
  /// Parameter list that DerivedFromClass must match exactly to find the override.
  /// </summary>
  private static Type[] methodTypes = { typeof(TurnToStateChangedEventProxy) };
  /// <summary>
  /// Maps a native pointer to the managed instance that overrides the callback.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodTypes = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

  internal ITurnToStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITurnToStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeCallbacks.delete_ITurnToStateChangedListenerProxy(swigCPtr);
        // SwigDisown reads swigCPtr.Handle, so it must run before the handle is cleared below.
        SwigDisown();
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    ITurnToStateChangedListenerProxy other = obj as ITurnToStateChangedListenerProxy;
    if (other == null) return false;
    // Two wrappers around the same native address compare equal.
    return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // Truncates the address, so 0x100000010 hashes to 16.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The base version calls the native method and rethrows any exception it left pending.
  /// </summary>
  public virtual void turnToStateChanged(TurnToStateChangedEventProxy turnToStateChangedEvent) {
    NativeCallbacks.ITurnToStateChangedListenerProxy_turnToStateChanged(swigCPtr, TurnToStateChangedEventProxy.GetCPtr(turnToStateChangedEvent));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public ITurnToStateChangedListenerProxy() : this(NativeCallbacks.new_ITurnToStateChangedListenerProxy(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    SwigInit();
  }

  private void SwigInit() {
    gch = GCHandle.Alloc(this, GCHandleType.Weak);
    // A plain base instance is not registered, so native callbacks for its pointer reach no
    // managed code.
    if (DerivedFromClass("turnToStateChanged", methodTypes)) {
      global::System.Collections.Generic.Dictionary<IntPtr, GCHandle> dict = swigMethodTypes;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(dict = swigMethodTypes, ref lockTaken);
        // Add throws if the pointer is already in the table.
        swigMethodTypes.Add(swigCPtr.Handle, gch);
      }
      finally {
        if (lockTaken) System.Threading.Monitor.Exit(dict);
      }
    }
    NativeCallbacks.ITurnToStateChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDisown() {
    global::System.Collections.Generic.Dictionary<IntPtr, GCHandle> dict = swigMethodTypes;
    bool lockTaken = false;
    try {
      System.Threading.Monitor.Enter(dict = swigMethodTypes, ref lockTaken);
      swigMethodTypes.Remove(swigCPtr.Handle);
    }
    finally {
      if (lockTaken) System.Threading.Monitor.Exit(dict);
    }
  }

  /// <summary>
  /// Finds the runtime type's instance method with this name and exactly these parameter types,
  /// then reports whether its declaring type is a subclass; for a base instance the declaring type
  /// is this class, so the result is false.
  /// </summary>
  private bool DerivedFromClass(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    // Public and non-public instance methods are searched, so the lookup finds an override
    // whatever its visibility.
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
    for (int i = 0; i < methods.Length; ++i) {
 var methodBase = methods[i];
      if (methodBase.Name == methodName) { 
        var methodParameters = methodBase.GetParameters();
        if (methodParameters != null) {
          if (methodParameters.Length == methodTypes.Length) {
            bool sameMethodType = true;
            for (var param = 0; param < methodParameters.Length; ++param) {
              if (methodParameters[param].ParameterType != methodTypes[param]) {
                sameMethodType = false;
                break;
              }
            }
            if (sameMethodType) {
              methodInfo = methodBase;
              break;
            }
          }
        }
      }
    }
    if (methodInfo != null)
      return methodInfo.DeclaringType.IsSubclassOf(typeof(ITurnToStateChangedListenerProxy));
    return false;
  }


  /// <summary>
  /// Runs the managed override while the table lock is held.
  /// </summary>
  private static void SwigDirectorturnToStateChanged(IntPtr intPtr, IntPtr turnToStateChangedEvent) {
    global::System.Collections.Generic.Dictionary<IntPtr, GCHandle> dict = swigMethodTypes;
    bool lockTaken = false;
    try {
      System.Threading.Monitor.Enter(dict = swigMethodTypes, ref lockTaken);
      GCHandle h;
      if (swigMethodTypes.TryGetValue(intPtr, out h))
        ((ITurnToStateChangedListenerProxy)h.Target).turnToStateChanged(new TurnToStateChangedEventProxy(turnToStateChangedEvent, false));
    }
    finally {
      if (lockTaken) System.Threading.Monitor.Exit(dict);
    }
  }

  static ITurnToStateChangedListenerProxy() {
    // Created once for all instances and handed to each native object in SwigInit.
    swigDelegate0 = new TurnToStateChangedCallback(SwigDirectorturnToStateChanged);
  }


  public delegate void TurnToStateChangedCallback(IntPtr intPtr, IntPtr turnToStateChangedEvent);
}

}
