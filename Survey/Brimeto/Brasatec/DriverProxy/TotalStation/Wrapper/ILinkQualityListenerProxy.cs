namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

  using System;
  using System.Runtime.InteropServices;
  using TotalStationBridge;

  /// <summary>
  ///  Listener for LinkQualityEvent  The getter-methods of the LinkQualityEvent  have to be called during this method is running.  Otherwise the internal used reference to the LinkQualityEvent  will be invalid.
  /// </summary>
  public class ILinkQualityListenerProxy : global::System.IDisposable {
    /// <summary>
    /// Native code invokes this signature with the native listener pointer first, which is the key
    /// used to find the managed instance in the registry.
    /// </summary>
    public delegate void SwigDelegateILinkQualityListenerProxy_0(IntPtr intPtr, IntPtr arg0);
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    /// <summary>
    /// Held in a static field so the delegate handed to native code is never collected while native
    /// code can still call it.
    /// </summary>
    private static SwigDelegateILinkQualityListenerProxy_0 swigDelegate0;
    private GCHandle swigGCHandle;
    private static Type[] swigMethodTypes0;
    /// <summary>
    /// Maps each native listener pointer to a weak handle of its managed wrapper; every access is
    /// locked because callbacks arrive on a background thread.
    /// </summary>
    private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodTypesRegistry;

    internal ILinkQualityListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetNativeHandle(ILinkQualityListenerProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ILinkQualityListenerProxy() {
      Dispose();
    }

    /// <summary>
    ///  Frees all instance-resources.
    /// </summary>
    public virtual void Dispose() {
      // Locking on the instance keeps the finalizer and an explicit Dispose from both releasing
      // the native object.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // Only an owning wrapper deletes the native object and leaves the registry; clearing the
          // flag first makes a second call a no-op.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeCallbacks.IILinkQualityListenerProxy_Dispose(swigCPtr);
            // Runs after the native dispose while swigCPtr still holds the old pointer, because
            // the registry entry is keyed by that pointer.
            swigDirectorDisconnect();
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    ///  Compares two different ilinkqualitylistenerproxies for equality. Equality means reference equality.
    /// </summary>
    /// <returns>
    ///  True if both ILinkQualityListenerProxys have the same underlying native proxy, otherwise false.
    /// </returns>
    /// <param name="obj">
    ///  the to be compared object.
    /// </param>
    public override bool Equals(object obj) {
      ILinkQualityListenerProxy p = obj as ILinkQualityListenerProxy;
      if (p == null) {
        return false;
      }
      bool equalsPtrRef;
      equalsPtrRef = swigCPtr.Handle == p.swigCPtr.Handle;
      return equalsPtrRef;
    }

    /// <summary>
    ///  Returns the native proxy pointer as hash code.
    /// </summary>
    /// <returns>
    ///  The hash code generated for this ilinkqualitylistenerproxy.
    /// </returns>
    public override int GetHashCode() {
      // Truncates the pointer to 32 bits, so distinct pointers can share a hash code; equal
      // objects still match because Equals compares the same pointer.
      return (int)swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    ///  Callback on link quality changed. Notes:  The method will be called from a background thread.  The arg0  parameter is only valid during this method call. You should not save, call, store or tunnel it.  The getters of the recieved ilinkqualityevent  should be called during this callback. The arg0  parameter will point to an invalid reference after this callback has finished.
    /// </summary>
    /// <param name="arg0">
    ///  The linkquality event.
    /// </param>
    public virtual void linkQuality(LinkQualityEventProxy arg0) {
      // Calling the base implementation goes to the native side; the pending-exception check turns
      // a native failure into a managed throw.
      NativeCallbacks.IILinkQualityListenerProxy_linkQuality(swigCPtr, LinkQualityEventProxy.GetCPtr(arg0));
      if (NativeCallbacks.PendingException.IsExceptionPending)
        throw NativeCallbacks.PendingException.TakePendingException();
    }

    /// <summary>
    ///  Initializes a new instance of the ilinkqualitylistenerproxy class.
    /// </summary>
    public ILinkQualityListenerProxy() : this(NativeCallbacks.new_IILinkQualityListenerProxy(), true) {
      if (NativeCallbacks.PendingException.IsExceptionPending) 
        throw NativeCallbacks.PendingException.TakePendingException();
      // Must run after the base constructor has stored swigCPtr, since registration and director
      // connect both use that pointer.
      SwigInitMethodTypes();
    }

    private void SwigInitMethodTypes() {
      // A weak handle lets the wrapper be collected; the callback then finds a null Target for an
      // instance that was collected without Dispose.
      swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
      // Only subclasses that override linkQuality are registered, so a plain instance never
      // receives managed callbacks.
      if (this.HasSwigMethodOverride("linkQuality", swigMethodTypes0)) {
        lock(swigMethodTypesRegistry) {
          swigMethodTypesRegistry.Add(this.swigCPtr.Handle, this.swigGCHandle);
        }
      }
      // Connects the shared static delegate for every instance, registered or not.
      NativeCallbacks.IILinkQualityListenerProxy_director_connect(swigCPtr, swigDelegate0);
    }

    private void swigDirectorDisconnect() {
      lock(swigMethodTypesRegistry) {
        swigMethodTypesRegistry.Remove(this.swigCPtr.Handle);
      }
    }

    private bool HasSwigMethodOverride(string methodName, Type[] methodTypes) {
      System.Reflection.MethodInfo method = null;
      // Inherited methods are included, so an override declared in an intermediate subclass is
      // found from a further-derived type.
      System.Reflection.MethodInfo[] methods = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
      for(int i = 0; i < methods.Length; ++i) {
        System.Reflection.MethodInfo tmp = methods[i];
        if (tmp.Name != methodName)
          // Go to the next one...
          continue;

        // Check if any of the parameters don't match...
        System.Reflection.ParameterInfo[] param = tmp.GetParameters();
        if (param == null || param.Length != methodTypes.Length)
           // Different number of parameters. Can't be a match
          continue;

        bool mismatch = false;
        for(int j = 0; j < param.Length; j++) {
          if (param[j].ParameterType != methodTypes[j]) {
            mismatch = true;
            break;
          }
        }

        if (!mismatch) {
          method = tmp;
          break;
        }
      }

      if (method != null) {
        return method.DeclaringType.IsSubclassOf(typeof(ILinkQualityListenerProxy));
      }

      return false;
    }

    private static void CsharpCallbacklinkQuality(IntPtr intPtr, IntPtr arg0) {
      ILinkQualityListenerProxy listenerInstance;
      lock(swigMethodTypesRegistry) {
        // A pointer that was never registered or was already removed by Dispose has no entry
        // and is skipped, as is a collected wrapper.
        GCHandle handle;
        if (!swigMethodTypesRegistry.TryGetValue(intPtr, out handle))
          return;
        listenerInstance = (ILinkQualityListenerProxy)handle.Target;
        if (listenerInstance == null)
          return;
        // The event wrapper is built without ownership, so it never frees arg0; it is only valid
        // during this call.
        listenerInstance.linkQuality(new LinkQualityEventProxy(arg0, false));
      }
    }

    static ILinkQualityListenerProxy() {
      swigDelegate0 = new SwigDelegateILinkQualityListenerProxy_0(CsharpCallbacklinkQuality);
      swigMethodTypes0 = new Type[] { typeof(LinkQualityEventProxy) };
      swigMethodTypesRegistry = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
    }

  }
}
