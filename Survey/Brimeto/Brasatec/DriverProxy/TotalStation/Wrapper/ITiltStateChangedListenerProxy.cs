/*
 * Wraps a native tilt-state listener so that managed subclasses can receive its callbacks. The
 * public constructor creates and owns a native listener, then connects it. Connecting hands a
 * static delegate to native code, and if the runtime type overrides tiltStateChanged, it enters
 * the object's native pointer in a shared static registry with a weak handle to the object. When
 * native code fires the delegate, SwigDirectorTiltStateChanged finds the object by that pointer
 * and calls its override. Dispose deletes an owned native listener and removes its registry entry,
 * and the finalizer runs Dispose if it was never called.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
    using Ss = global::System.Runtime.InteropServices;
    
    
    public class ITiltStateChangedListenerProxy : global::System.IDisposable {
        
        /// <summary>
        /// Native address of the listener; the HandleRef keeps this proxy alive for the length of
        /// each native call that receives it.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        
        /// <summary>
        /// When true, Dispose deletes the native object; proxies built with cMemoryOwn false leave
        /// it alone.
        /// </summary>
        protected bool swigCMemOwn;
        
        /// <summary>
        /// A weak handle, so the static registry does not by itself keep this proxy from being
        /// collected.
        /// </summary>
        private global::System.Runtime.InteropServices.GCHandle swigSelfHandle;
        
        /// <summary>
        /// Static, so the one delegate stays reachable for as long as native code may hold it.
        /// </summary>
        private static SwigDelegateITiltStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateITiltStateChangedListenerProxy_0(SwigDirectorTiltStateChanged);
        
        /// <summary>
        /// Parameter list an override must match exactly to count as overriding tiltStateChanged.
        /// </summary>
        private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] {
                typeof(TiltStateChangedEventProxy)};
        
        /// <summary>
        /// Maps each connected native pointer to its proxy's handle; every read and write happens
        /// under a lock on this dictionary.
        /// </summary>
        private static global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle> swigDirectorMethods = new global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle>();
        
        /// <summary>
        /// Wraps an existing native pointer without connecting callbacks.
        /// </summary>
        internal ITiltStateChangedListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null proxy yields a zero handle, so native code receives a null pointer.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ITiltStateChangedListenerProxy obj) {
            if ((obj != null)) {
                return obj.swigCPtr;
            }
            else {
                return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }
        
        ~ITiltStateChangedListenerProxy() {
            this.Dispose();
        }
        
        public virtual void Dispose() {
            lock (this) {
                // A second call finds the handle already zero and only suppresses finalization.
                if ((this.swigCPtr.Handle != global::System.IntPtr.Zero)) {
                    if (this.swigCMemOwn) {
                        // The flag is cleared before deleting, so the native object is deleted at
                        // most once.
                        this.swigCMemOwn = false;
                        global::TotalStationBridge.NativeCallbacks.delete_ITiltStateChangedListenerProxy(this.swigCPtr);
                        // The registry entry is removed only for owned listeners.
                        SwigDirectorDisconnect();
                    }
                    this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
        
        public override bool Equals(object obj) {
            ITiltStateChangedListenerProxy other = (obj as ITiltStateChangedListenerProxy);
            if ((other == null)) {
                return false;
            }
            // Two proxies are equal when they wrap the same native address, whichever proxy
            // objects they are.
            return (this.swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64());
        }
        
        public override int GetHashCode() {
            // Only the low 32 bits of the address are kept, e.g. 0x100000010 hashes to 0x10; equal
            // addresses still give equal hashes.
            return ((int)this.swigCPtr.Handle.ToInt64());
        }
        
        /// <summary>
        /// Calls the native implementation; overrides replace this, and native callbacks reach them
        /// through the registry.
        /// </summary>
        public virtual void tiltStateChanged(TiltStateChangedEventProxy tiltStateChangedEvent) {
            global::TotalStationBridge.NativeCallbacks.ITiltStateChangedListenerProxy_tiltStateChanged(this.swigCPtr, TiltStateChangedEventProxy.GetHandle(tiltStateChangedEvent));
            // A failure recorded on the native side is rethrown here as a managed exception.
            if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
                throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
            }
        }
        
        public ITiltStateChangedListenerProxy() : 
                this(global::TotalStationBridge.NativeCallbacks.new_ITiltStateChangedListenerProxy(), true) {
            // If creation failed, the exception is thrown before connecting, so nothing is
            // registered.
            if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
                throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
            }
            SwigDirectorConnect();
        }
        
        private void SwigDirectorConnect() {
            // The weak handle is stored so that the registry entry can refer to this object.
            this.swigSelfHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(this, global::System.Runtime.InteropServices.GCHandleType.Weak);
            bool methodOverriden = this.SwigDerivedClassHasMethod("tiltStateChanged", swigMethodTypes0);
            // Without an override nothing is registered, so native callbacks for this pointer are
            // ignored.
            if (methodOverriden) {
                lock (swigDirectorMethods) {
                    // Dictionary.Add throws if the pointer is already present.
                    ITiltStateChangedListenerProxy.swigDirectorMethods.Add(this.swigCPtr.Handle, this.swigSelfHandle);
                }
            }
            // The delegate is handed over whether or not an override exists.
            global::TotalStationBridge.NativeCallbacks.ITiltStateChangedListenerProxy_director_connect(this.swigCPtr, swigDelegate0);
        }
        
        private void SwigDirectorDisconnect() {
            lock (swigDirectorMethods) {
                ITiltStateChangedListenerProxy.swigDirectorMethods.Remove(this.swigCPtr.Handle);
            }
        }
        
        /// <summary>
        /// Scans public and non-public instance methods for the name with exactly these parameter
        /// types and keeps the first match. For a subclass that overrides tiltStateChanged, the
        /// match is declared on that subclass and the result is true.
        /// </summary>
        private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
            global::System.Reflection.MethodInfo methodInfo = null;
            global::System.Reflection.MethodInfo[] methods = this.GetType().GetMethods(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance);
            for (int i = 0; ((i < methods.Length) 
                        && (methodInfo == null)); i++) {
                if ((methods[i].Name == methodName)) {
                    global::System.Reflection.ParameterInfo[] parameters = methods[i].GetParameters();
                    if (((parameters != null) 
                                && (parameters.Length == methodTypes.Length))) {
                        bool parametersMatch = true;
                        for (int j = 0; (j < parameters.Length); j++) {
                            if ((parameters[j].ParameterType != methodTypes[j])) {
                                parametersMatch = false;
                                break;
                            }
                        }
                        if ((parametersMatch == true)) {
                            methodInfo = methods[i];
                        }
                    }
                }
            }
            if ((methodInfo == null)) {
                return false;
            }
            // True only for a method declared on a type derived from this class, not on this
            // class itself.
            return methodInfo.DeclaringType.IsSubclassOf(typeof(ITiltStateChangedListenerProxy));
        }
        
        private static void SwigDirectorTiltStateChanged(global::System.IntPtr intPtr, global::System.IntPtr tiltStateChangedEvent) {
            // The override runs while the lock is held, so connects, disconnects and other
            // callbacks wait until it returns. The event is wrapped with ownership false, so its
            // proxy never deletes the native event.
            lock (swigDirectorMethods) {
                // A pointer that was never registered or was already removed by Dispose is skipped.
                global::System.Runtime.InteropServices.GCHandle handle;
                if (!swigDirectorMethods.TryGetValue(intPtr, out handle)) return;
                ((ITiltStateChangedListenerProxy)handle.Target).tiltStateChanged(new TiltStateChangedEventProxy(tiltStateChangedEvent, false));
            }
        }
        
        /// <summary>
        /// Arguments are the listener's native pointer and the native event pointer.
        /// </summary>
        public delegate void SwigDelegateITiltStateChangedListenerProxy_0(global::System.IntPtr intPtr, global::System.IntPtr tiltStateChangedEvent);
    }

}
