/*
 * Wraps a native focus-state listener so that managed subclasses can receive its callbacks. The
 * public constructor creates and owns a native object. SwigDirectorConnect then stores a weak
 * handle to the wrapper in the static globalTable, keyed by the native pointer, but only when a
 * subclass declares focusStateChanged, and it hands swigDelegate0 to native code. Native code
 * raises the event through that delegate, and SwigDirectorfocusStateChanged looks the pointer up
 * and calls the subclass override. Dispose deletes an owned native object and removes its table
 * entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class IFocusStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle registered in globalTable; because it is weak, it does not keep the wrapper alive.
  /// </summary>
  private GCHandle gch;

  internal IFocusStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls a zero handle for a null wrapper instead of failing.
  /// </summary>
  internal static HandleRef getCPtr(IFocusStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) :
        obj.swigCPtr;
  }

  ~IFocusStateChangedListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only while this wrapper owns it; ownership is cleared first, so a
  /// second Dispose or the finalizer finds swigCMemOwn false and only resets the pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IFocusStateChangedListenerProxy(swigCPtr);
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      return (obj is IFocusStateChangedListenerProxy) && ((IFocusStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
  /// <summary>
  /// Uses the low 32 bits of the native address, so wrappers that are equal by Equals hash alike;
  /// an address of 0x100000010 gives 16.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void focusStateChanged(FocusStateChangedEventProxy arg0) {
    VisionNativeMethods.CSharp_IFocusStateChangedListenerProxy_focusStateChanged(swigCPtr, FocusStateChangedEventProxy.GetCPtr(arg0));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// The pending-exception check runs before connecting, so a failed native construction throws
  /// without registering a director.
  /// </summary>
  public IFocusStateChangedListenerProxy() : this(VisionNativeMethods.CSharp_new_IFocusStateChangedListenerProxy(), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    gch = GCHandle.Alloc(this, GCHandleType.Weak);
    // Without a subclass override no entry is added, so native callbacks for this object are
    // ignored; Dictionary.Add throws if the pointer is already present.
    if(SwigDerivedClassHasMethod("focusStateChanged", swigMethodTypes0)) {
      lock(globalTable) {
        globalTable.Add(swigCPtr.Handle, gch); // This global table entry will be deleted when Dispose() is called.
      }
    }
    VisionNativeMethods.CSharp_IFocusStateChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock(globalTable) {
      globalTable.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in this.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)) {
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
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
    // The match must be declared on a subclass; for the base class this is always false because it
    // declares the method itself.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IFocusStateChangedListenerProxy));
    return hasDerivedMethod;
  }

  private static void SwigDirectorfocusStateChanged(IntPtr intPtr, IntPtr arg0) {
    GCHandle gchandle;
    lock(globalTable) {
      // A handle that was never registered or was already removed by Dispose is skipped.
      if (!globalTable.TryGetValue(intPtr, out gchandle)) return;
      ((IFocusStateChangedListenerProxy)gchandle.Target).focusStateChanged(new FocusStateChangedEventProxy(arg0, false));
    }
  }

  public delegate void SwigDelegateIFocusStateChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);

  /// <summary>
  /// Kept in a static field so the delegate passed to native code stays reachable and is not
  /// collected while native code can still call it.
  /// </summary>
  private static SwigDelegateIFocusStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIFocusStateChangedListenerProxy_0(SwigDirectorfocusStateChanged);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(FocusStateChangedEventProxy) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> globalTable = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
}
}
