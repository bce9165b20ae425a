/*
 * Declares the native entry points of the Brimeto.CsdManagement library for a blob container:
 * creating one empty or from a pointer and size, deleting it, reading its data pointer, and
 * reading or writing its data length.
 */
namespace Brimeto.CsdManagementWrapper {

using System;
using System.Runtime.InteropServices;

class CsdManagementPINVOKE {

  /// <summary>
  /// Sequential layout keeps the fields in declared order when the bundle is passed by value: the
  /// data pointer first, then its unsigned 32-bit size.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct ArrayAndSizeBundle {
    public IntPtr data;
    public uint size;

    public ArrayAndSizeBundle(IntPtr data, uint size) {
      this.data = data;
      this.size = size;
    }
  }

  [DllImport("Brimeto.CsdManagement", EntryPoint="CSharp_delete_CSMCsibBlobContainer")]
  public static extern void delete_CSMCsibBlobContainer(HandleRef jarg1);

  [DllImport("Brimeto.CsdManagement", EntryPoint="CSharp_new_CSMCsibBlobContainer__SWIG_0")]
  public static extern IntPtr new_CSMCsibBlobContainer__SWIG_0();

  [DllImport("Brimeto.CsdManagement", EntryPoint="CSharp_new_CSMCsibBlobContainer__SWIG_1")]
  public static extern IntPtr new_CSMCsibBlobContainer__SWIG_1(ArrayAndSizeBundle jarg1);

  [DllImport("Brimeto.CsdManagement", EntryPoint="CSharp_CSMCsibBlobContainer_pCSIBData_get")]
  public static extern IntPtr CSMCsibBlobContainer_pCSIBData_get(HandleRef jarg1);

  [DllImport("Brimeto.CsdManagement", EntryPoint="CSharp_CSMCsibBlobContainer_CSIBDataLength_set")]
  public static extern void CSMCsibBlobContainer_CSIBDataLength_set(HandleRef jarg1, uint jarg2);

  [DllImport("Brimeto.CsdManagement", EntryPoint="CSharp_CSMCsibBlobContainer_CSIBDataLength_get")]
  public static extern uint CSMCsibBlobContainer_CSIBDataLength_get(HandleRef jarg1);
}

}
