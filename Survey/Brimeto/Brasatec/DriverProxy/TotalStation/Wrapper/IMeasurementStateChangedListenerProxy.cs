/*
 * Wraps a native measurement-state listener so managed code can call its measurementStateChanged
 * and native code can call back into a managed subclass that overrides it. The public constructor
 * creates an owned native object and then connects one static callback delegate to it. If the
 * runtime type declares its own override, a weak handle to the instance goes into a static
 * dictionary keyed by the native pointer. Native callbacks look up that pointer and dispatch to
 * the override. Dispose deletes an owned native object and removes the registration.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class IMeasurementStateChangedListenerProxy : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call that receives the
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created the native object and must delete it; Dispose clears it so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle to this instance, stored as the dictionary value so the registration alone does
  /// not keep the wrapper alive.
  /// </summary>
  private GCHandle swigDelegate0;
  private static SwigDelegateIMeasurementStateChangedListenerProxy_0 SwigDirectorMeasurementStateChangedDelegate;
  private static Type[] SwigDirectorMeasurementStateChangedMethodArguments;
  /// <summary>
  /// Shared by all instances, so every read and write locks it; only instances with a managed
  /// override are added.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> SwigDictionary;

  internal IMeasurementStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero pointer, so native calls can receive null.
  /// </summary>
  internal static HandleRef GetHandleRef(IMeasurementStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMeasurementStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A wrapper that does not own its pointer only drops the pointer and never deletes the
      // native object.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeCallbacks.delete_IMeasurementStateChangedListenerProxy(swigCPtr);
        SwigDirectorDisconnect();
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
		return false;

    IMeasurementStateChangedListenerProxy listener = obj as IMeasurementStateChangedListenerProxy;

	if (listener == null)
    	return false;

    else {
		// Two wrappers are equal when they hold the same native address, even if they are
		// different managed objects.
		return ((IntPtr)((IMeasurementStateChangedListenerProxy)obj).swigCPtr.Handle).ToInt64()
		== ((IntPtr)this.swigCPtr.Handle).ToInt64();
    }
  }

  public override int GetHashCode() {
    return (int)((IntPtr)swigCPtr.Handle).ToInt64();
  }

  public virtual void measurementStateChanged(MeasurementStateChangedEventProxy arg0) {
    NativeCallbacks.IMeasurementStateChangedListenerProxy_measurementStateChanged(swigCPtr, MeasurementStateChangedEventProxy.GetCPtr(arg0));
    // Native code records errors instead of throwing, so each native call is followed by this
    // check, which rethrows the error as a managed exception.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public IMeasurementStateChangedListenerProxy() : this(NativeCallbacks.new_IMeasurementStateChangedListenerProxy(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // Connecting comes last because the native pointer must already exist to serve as the
    // dictionary key.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    swigDelegate0 = GCHandle.Alloc(this, GCHandleType.Weak);
    // Base instances are not registered, so native callbacks aimed at them return without doing
    // anything.
    if (SwigDerivedClassHasMethod(StringTable.Get(33653), SwigDirectorMeasurementStateChangedMethodArguments)) {
      lock(SwigDictionary) {
        SwigDictionary.Add(swigCPtr.Handle, swigDelegate0);
      }
    }
    NativeCallbacks.IMeasurementStateChangedListenerProxy_director_connect(swigCPtr, SwigDirectorMeasurementStateChangedDelegate);
  }

  private void SwigDirectorDisconnect() {
    lock(SwigDictionary) {
      SwigDictionary.Remove(swigCPtr.Handle);
    }
  }

  public delegate void SwigDelegateIMeasurementStateChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);

  /// <summary>
  /// Finds a public method on the runtime type with this name and exactly these parameter types in
  /// order; a subclass override taking one MeasurementStateChangedEventProxy matches, and its
  /// declaring type is the subclass.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethods()
      .AsEnumerable()
      .Where(entry => entry.Name == methodName)
      .FirstOrDefault(
        entry => {
          if (entry == null)
            return false;
          var arguments = entry.GetParameters();
          if (arguments == null || arguments.Length != methodTypes.Length)
            return false;
          for (int index = 0; index < arguments.Length; index++) {
            if (arguments [index].ParameterType != methodTypes [index])
              return false;
          }
          return true;
        });
    if (methodInfo == null)
      return false;
    var declaringType = methodInfo.DeclaringType;
    // True only when the method is declared in a class derived from this one, not the base itself.
    return declaringType != null && declaringType.IsSubclassOf (typeof(IMeasurementStateChangedListenerProxy));
  }

  /// <summary>
  /// Entry point for native code. The lock is held during dispatch, so callbacks run one at a time
  /// and connect or disconnect calls wait for them. The event pointer is wrapped with false for
  /// ownership.
  /// </summary>
  private static void SwigDirectorMeasurementStateChanged(IntPtr swigCPtr, IntPtr arg0) {
    lock(SwigDictionary) {
      // A pointer with no registered override is skipped.
      GCHandle swigTargetHandle;
      if (!SwigDictionary.TryGetValue(swigCPtr, out swigTargetHandle)) return;
      ((IMeasurementStateChangedListenerProxy)swigTargetHandle.Target).measurementStateChanged(new MeasurementStateChangedEventProxy(arg0, false));
    }
  }

  /// <summary>
  /// The static constructor runs before any instance exists, so the delegate, argument types and
  /// dictionary are ready when SwigDirectorConnect first runs.
  /// </summary>
  static IMeasurementStateChangedListenerProxy() {
    SwigDirectorMeasurementStateChangedDelegate = new SwigDelegateIMeasurementStateChangedListenerProxy_0(SwigDirectorMeasurementStateChanged);
    SwigDirectorMeasurementStateChangedMethodArguments = new Type[] {typeof(MeasurementStateChangedEventProxy)};
    SwigDictionary = new Dictionary<IntPtr, GCHandle>();
  }
}

}
