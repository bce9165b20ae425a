/*
 * Wraps native vision-library vectors of resolutions and of strings as read-only .NET enumerable
 * collections. Each wrapper holds a handle to a native vector and a flag saying whether it owns
 * that memory; Dispose or the finalizer frees owned memory and clears the handle. Size queries,
 * element reads and construction go straight to native calls, and after each one a
 * pending-exception store is checked, so a native error surfaces as a thrown exception. Each
 * collection's nested enumerator walks by index, rereads Count on every step and caches the
 * fetched element for Current.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Collections;
    using global::System.Collections.Generic;
    
    
    public class ResolutionVector : IEnumerable, IEnumerable<ResolutionProxy> {
        /// <summary>
        /// The HandleRef names this wrapper as its owner, so the wrapper stays reachable while a
        /// native call using the handle runs. After Dispose it holds a zero handle.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        
        /// <summary>
        /// True when this wrapper must delete the native vector. Dispose clears it after deleting,
        /// so the same memory is not deleted twice through this wrapper.
        /// </summary>
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Wraps an existing native pointer. With cMemoryOwn false, Dispose only drops the handle
        /// and leaves the native memory to its other owner.
        /// </summary>
        internal ResolutionVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// Lets a caller pass a null wrapper to a native call: null maps to a zero handle instead
        /// of throwing.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef GetCPointer(ResolutionVector obj) {
            if ((obj != null)) {
                return obj.swigCPtr;
            }
            else {
                return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }
        
        /// <summary>
        /// Runs when Dispose was never called, so owned native memory is still freed.
        /// </summary>
        ~ResolutionVector() {
            this.Dispose();
        }
        
        /// <summary>
        /// Repeated calls do nothing more: the first call deletes owned memory and zeroes the
        /// handle, and later calls see the zero handle and only suppress finalization. An unowned
        /// vector just has its handle cleared.
        /// </summary>
        public virtual void Dispose() {
            lock (this) {
                if ((swigCPtr.Handle != global::System.IntPtr.Zero)) {
                    if (swigCMemOwn) {
                        global::App.Imaging.VisionNativeMethods.CSharp_delete_ResolutionVector(swigCPtr);
                        swigCMemOwn = false;
                    }
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        /// Read-only indexer. Any range check happens natively and surfaces through the
        /// pending-exception check in getitem.
        /// </summary>
        public ResolutionProxy this[int index] {
            get {
                return this.getitem(index);
            }
        }
        
        /// <summary>
        /// Each read makes a fresh native call; the size is not cached, so enumerators see changes
        /// to the native vector.
        /// </summary>
        public int Count {
            get {
                return ((int)(this.size()));
            }
        }
        
        global::System.Collections.Generic.IEnumerator<ResolutionProxy> global::System.Collections.Generic.IEnumerable<ResolutionProxy>.GetEnumerator() {
            return new ResolutionVectorEnumerator(this);
        }
        
        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
            return new ResolutionVectorEnumerator(this);
        }
        
        /// <summary>
        /// foreach binds to this public method and gets the concrete enumerator type, while the two
        /// explicit interface versions serve generic and non-generic callers.
        /// </summary>
        public ResolutionVectorEnumerator GetEnumerator() {
            return new ResolutionVectorEnumerator(this);
        }
        
        /// <summary>
        /// The native call runs first. If it left a pending exception, that exception is thrown
        /// instead of returning ret.
        /// </summary>
        public uint size() {
            uint ret = global::App.Imaging.VisionNativeMethods.CSharp_ResolutionVector_size(swigCPtr);
            if (global::App.Imaging.VisionNativeMethods.PendingExceptionStore.Pending) {
                throw global::App.Imaging.VisionNativeMethods.PendingExceptionStore.TakePendingException();
            }
            return ret;
        }
        
        public ResolutionProxy getitem(int index) {
            // The native side returns an int, which is cast to ResolutionProxy before it is
            // returned.
            int ret = global::App.Imaging.VisionNativeMethods.CSharp_ResolutionVector_getitem(swigCPtr, index);
            if (global::App.Imaging.VisionNativeMethods.PendingExceptionStore.Pending) {
                throw global::App.Imaging.VisionNativeMethods.PendingExceptionStore.TakePendingException();
            }
            return ((ResolutionProxy)(ret));
        }
        
        /// <summary>
        /// The pending check runs after the handle is stored. If it throws, the half-built wrapper
        /// is still finalized later and frees the native vector it owns.
        /// </summary>
        public ResolutionVector() : 
                this(global::App.Imaging.VisionNativeMethods.CSharp_new_ResolutionVector(), true) {
            if (global::App.Imaging.VisionNativeMethods.PendingExceptionStore.Pending) {
                throw global::App.Imaging.VisionNativeMethods.PendingExceptionStore.TakePendingException();
            }
        }
        
        public sealed class ResolutionVectorEnumerator : global::System.Collections.IEnumerator, global::System.IDisposable, global::System.Collections.Generic.IEnumerator<ResolutionProxy> {
            /// <summary>
            /// Live reference to the collection: Count and elements are read through it on each
            /// step, not copied up front.
            /// </summary>
            private ResolutionVector collectionRef;
            
            /// <summary>
            /// A value of -1 means the enumerator sits before the first element, which is its state
            /// after construction, Reset or Dispose.
            /// </summary>
            private int currentIndex;
            
            /// <summary>
            /// Element fetched by the last successful MoveNext. Current returns it without another
            /// native call.
            /// </summary>
            private object currentObject;
            
            public ResolutionVectorEnumerator(ResolutionVector collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
            }
            
            /// <summary>
            /// Throws before the first MoveNext, or when the index is past the present Count, for
            /// instance if the native vector shrank after the last step. Both messages come from
            /// numbered resource strings.
            /// </summary>
            public ResolutionProxy Current {
                get {
                    if ((currentIndex == -1)) {
                        throw new global::System.InvalidOperationException(global::App.Imaging.ResourceStrings.GetResource(21570));
                    }
                    if ((currentIndex > (this.collectionRef.Count - 1))) {
                        throw new global::System.InvalidOperationException(global::App.Imaging.ResourceStrings.GetResource(21611));
                    }
                    return ((ResolutionProxy)(currentObject));
                }
            }
            
            global::System.Object global::System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            /// <summary>
            /// With Count 2, the first call moves to index 0 and the second to index 1, and both
            /// return true. The third computes 1 + 1 &lt; 2, which is false, so it returns false
            /// and leaves the index and cached element at 1.
            /// </summary>
            public bool MoveNext() {
                int count = this.collectionRef.Count;
                bool moveOkay = ((this.currentIndex + 1) < count);
                if (moveOkay) {
                    currentIndex = (this.currentIndex + 1);
                    currentObject = this.collectionRef[this.currentIndex];
                }
                return moveOkay;
            }
            
            /// <summary>
            /// Returns to the before-first state, so the next MoveNext fetches index 0 again.
            /// </summary>
            public void Reset() {
                currentIndex = -1;
                currentObject = null;
            }
            
            /// <summary>
            /// Only resets the position. The collection and its native memory are left alone.
            /// </summary>
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }
        }
    }
    
    /// <summary>
    /// Same ownership, disposal and pending-exception pattern as ResolutionVector, with elements
    /// returned as strings.
    /// </summary>
    public class StringVectorVision : IEnumerable, IEnumerable<string> {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        
        protected bool swigCMemOwn;
        
        internal StringVectorVision(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        internal static global::System.Runtime.InteropServices.HandleRef GetCPointer(StringVectorVision obj) {
            if ((obj != null)) {
                return obj.swigCPtr;
            }
            else {
                return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }
        
        ~StringVectorVision() {
            this.Dispose();
        }
        
        public virtual void Dispose() {
            lock (this) {
                if ((swigCPtr.Handle != global::System.IntPtr.Zero)) {
                    if (swigCMemOwn) {
                        global::App.Imaging.VisionNativeMethods.CSharp_delete_StringVectorVision(swigCPtr);
                        swigCMemOwn = false;
                    }
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
        
        public string this[int index] {
            get {
                return this.getitem(index);
            }
        }
        
        public int Count {
            get {
                return ((int)(this.size()));
            }
        }
        
        global::System.Collections.Generic.IEnumerator<string> global::System.Collections.Generic.IEnumerable<string>.GetEnumerator() {
            return new StringVectorVisionEnumerator(this);
        }
        
        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
            return new StringVectorVisionEnumerator(this);
        }
        
        public StringVectorVisionEnumerator GetEnumerator() {
            return new StringVectorVisionEnumerator(this);
        }
        
        public uint size() {
            uint ret = global::App.Imaging.VisionNativeMethods.CSharp_StringVectorVision_size(swigCPtr);
            if (global::App.Imaging.VisionNativeMethods.PendingExceptionStore.Pending) {
                throw global::App.Imaging.VisionNativeMethods.PendingExceptionStore.TakePendingException();
            }
            return ret;
        }
        
        /// <summary>
        /// The string comes back from the native call. If that call set a pending exception, the
        /// exception is thrown and the string is discarded.
        /// </summary>
        public string getitem(int index) {
            string ret = global::App.Imaging.VisionNativeMethods.CSharp_StringVectorVision_getitem(swigCPtr, index);
            if (global::App.Imaging.VisionNativeMethods.PendingExceptionStore.Pending) {
                throw global::App.Imaging.VisionNativeMethods.PendingExceptionStore.TakePendingException();
            }
            return ret;
        }
        
        public StringVectorVision() : 
                this(global::App.Imaging.VisionNativeMethods.CSharp_new_StringVectorVision(), true) {
            if (global::App.Imaging.VisionNativeMethods.PendingExceptionStore.Pending) {
                throw global::App.Imaging.VisionNativeMethods.PendingExceptionStore.TakePendingException();
            }
        }
        
        /// <summary>
        /// Same index walk as ResolutionVectorEnumerator: -1 before the first step, Count reread on
        /// each MoveNext, element cached for Current.
        /// </summary>
        public sealed class StringVectorVisionEnumerator : global::System.Collections.IEnumerator, global::System.IDisposable, global::System.Collections.Generic.IEnumerator<string> {
            private StringVectorVision collectionRef;
            
            private int currentIndex;
            
            private object currentObject;
            
            public StringVectorVisionEnumerator(StringVectorVision collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
            }
            
            public string Current {
                get {
                    if ((currentIndex == -1)) {
                        throw new global::System.InvalidOperationException(global::App.Imaging.ResourceStrings.GetResource(21570));
                    }
                    if ((currentIndex > (this.collectionRef.Count - 1))) {
                        throw new global::System.InvalidOperationException(global::App.Imaging.ResourceStrings.GetResource(21611));
                    }
                    // currentObject only ever holds a value from the indexer, so this cast always
                    // sees a string or null.
                    return ((string)(currentObject));
                }
            }
            
            global::System.Object global::System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            public bool MoveNext() {
                int count = this.collectionRef.Count;
                bool moveOkay = ((this.currentIndex + 1) < count);
                if (moveOkay) {
                    currentIndex = (this.currentIndex + 1);
                    currentObject = this.collectionRef[this.currentIndex];
                }
                return moveOkay;
            }
            
            public void Reset() {
                currentIndex = -1;
                currentObject = null;
            }
            
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }
        }
    }
    
    /// <summary>
    /// Holds no state and has only an empty constructor.
    /// </summary>
    public class BrimetoBrasatecVision {
        public BrimetoBrasatecVision() {
        }
    }
}
