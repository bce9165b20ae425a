/*
 * Exposes a native time observation as a managed object that adds a time read to the inherited
 * observation proxy. The constructor passes the upcast pointer to the base class and keeps the
 * derived pointer for its own calls. Dispose deletes the native object through this class's delete
 * call, then lets the base class clear its own pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
    using Ss = global::System.Runtime.InteropServices;
    
    
    public class ITimeObservationProxy : ITSObservationProxy {
        
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        
        internal ITimeObservationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : 
                base(global::TotalStationBridge.NativeCallbacks.ITimeObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            // This pointer is used for calls specific to this class, while the base class holds
            // the upcast one.
            this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ITimeObservationProxy obj) {
            if ((obj != null)) {
                return obj.swigCPtr;
            }
            else {
                return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }
        
        ~ITimeObservationProxy() {
            this.Dispose();
        }
        
        public override void Dispose() {
            lock (this) {
                if ((this.swigCPtr.Handle != global::System.IntPtr.Zero)) {
                    if (this.swigCMemOwn) {
                        // The ownership flag is inherited and shared with the base, so clearing it
                        // first means base.Dispose sees it as false.
                        this.swigCMemOwn = false;
                        global::TotalStationBridge.NativeCallbacks.delete_ITimeObservationProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
                // Runs last, after this class's pointer has been zeroed.
                base.Dispose();
            }
        }
        
        public override bool Equals(object obj) {
            ITimeObservationProxy other = (obj as ITimeObservationProxy);
            if ((other == null)) {
                return false;
            }
            // Compares the derived pointers, so proxies for the same native object are equal.
            return (this.swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64());
        }
        
        public override int GetHashCode() {
            return ((int)this.swigCPtr.Handle.ToInt64());
        }
        
        /// <summary>
        /// Returns the native value unchanged as a long, and rethrows any pending native exception.
        /// </summary>
        public virtual long getTimeUtc() {
            long ret = global::TotalStationBridge.NativeCallbacks.ITimeObservationProxy_getTimeUtc(this.swigCPtr);
            if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
                throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
            }
            return ret;
        }
    }

}
