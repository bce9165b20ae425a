/*
 * Wraps a native blob container reached through a handle. It can be created empty or from a signed
 * byte array, and it reads and writes the container's data pointer and length through native
 * calls. The native object is deleted on Dispose or finalization, but only when this wrapper owns
 * it.
 */
namespace Brimeto.CsdManagementWrapper {

using System;
using System.Runtime.InteropServices;

public class CSMCsibBlobContainer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CSMCsibBlobContainer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSMCsibBlobContainer obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSMCsibBlobContainer() {
    Dispose();
  }

  /// <summary>
  /// The handle is zeroed after the first call, so repeated calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CsdManagementPINVOKE.delete_CSMCsibBlobContainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CSMCsibBlobContainer() : this(CsdManagementPINVOKE.new_CSMCsibBlobContainer__SWIG_0(), true) {
  }

 private unsafe static IntPtr SwigConstructCSMCsibBlobContainer(sbyte[] csibBlob)
 {
  // The array stays pinned only while the native constructor runs. A null array throws when its
  // Length is read.
  fixed (sbyte* swigTarrayset = csibBlob)
   return CsdManagementPINVOKE.new_CSMCsibBlobContainer__SWIG_1(new CsdManagementPINVOKE.ArrayAndSizeBundle((IntPtr)swigTarrayset, (uint)csibBlob.Length));
 }


    public CSMCsibBlobContainer(sbyte[] csibBlob) : this(SwigConstructCSMCsibBlobContainer(csibBlob), true) {
  }

  public IntPtr pCSIBData {
    get {
      return CsdManagementPINVOKE.CSMCsibBlobContainer_pCSIBData_get(swigCPtr);
    } 
  }

  public uint CSIBDataLength {
    set {
      CsdManagementPINVOKE.CSMCsibBlobContainer_CSIBDataLength_set(swigCPtr, value);
    } 
    get {
      return CsdManagementPINVOKE.CSMCsibBlobContainer_CSIBDataLength_get(swigCPtr);
    } 
  }

}

}
