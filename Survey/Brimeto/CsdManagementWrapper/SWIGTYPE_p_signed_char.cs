/*
 * Holds a native pointer in a HandleRef for native calls; getCPtr returns a zero handle when given
 * null.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.CsdManagementWrapper {

public class SWIGTYPE_p_signed_char {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_signed_char(IntPtr cPtr, bool futureUse) {
    // Using this as the wrapper keeps the object from being collected during a platform invoke
    // call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_signed_char() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_signed_char obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
