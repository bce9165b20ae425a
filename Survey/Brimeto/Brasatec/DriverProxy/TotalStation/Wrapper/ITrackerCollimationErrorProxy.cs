/*
 * Wraps a native tracker collimation error on top of the collimation error proxy and adds no
 * members of its own. It keeps its own derived pointer while the base receives the upcast one.
 * Dispose deletes an owned native object once, clears the inherited ownership flag, zeroes its
 * pointer and then calls the base Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
    using Ss = global::System.Runtime.InteropServices;
    
    
    public class ITrackerCollimationErrorProxy : ICollimationErrorProxy {
        
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        
        internal ITrackerCollimationErrorProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : 
                base(global::TotalStationBridge.NativeCallbacks.ITrackerCollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ITrackerCollimationErrorProxy obj) {
            if ((obj != null)) {
                return obj.swigCPtr;
            }
            else {
                return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }
        
        ~ITrackerCollimationErrorProxy() {
            this.Dispose();
        }
        
        public override void Dispose() {
            lock (this) {
                if ((this.swigCPtr.Handle != global::System.IntPtr.Zero)) {
                    // The flag is inherited from the base, so clearing it here prevents the base
                    // class from counting itself as owner.
                    if (this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        global::TotalStationBridge.NativeCallbacks.delete_ITrackerCollimationErrorProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        public override bool Equals(object obj) {
            ITrackerCollimationErrorProxy other = (obj as ITrackerCollimationErrorProxy);
            if ((other == null)) {
                return false;
            }
            return (this.swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64());
        }
        
        public override int GetHashCode() {
            // Keeps only the low 32 bits of the native address.
            return ((int)this.swigCPtr.Handle.ToInt64());
        }
    }

}
