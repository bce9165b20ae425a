using System;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// Implement this class to communicate with a total station instrument that has
    /// functionality to adjust the horizontal angle
    /// </summary>
    public abstract class BrasatecHorizontalAngleAdjustmentBase : IBrasatecHorizontalAngleAdjustment
    {
        /// <summary>
        /// Identifies this object to callers as the horizontal angle adjustment interface of a
        /// total station.
        /// </summary>
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.HorizontalAngleAdjustment;

        /// <summary>
        /// Subclasses apply the offset on the instrument; this base places no range check on the
        /// value, so any limits belong to the implementation.
        /// </summary>
        public abstract void SetHorizontalAngleOffset(double horizontalAngleOffset);

        /// <summary>
        /// Subclasses return the offset currently held by the instrument, in whatever unit
        /// SetHorizontalAngleOffset takes.
        /// </summary>
        public abstract double GetHorizontalAngleOffset();

        /// <summary>
        /// Starts an asynchronous SetHorizontalAngleOffset operation. Must be paired with a call to <see cref="EndSetHorizontalAngleOffset(IAsyncResult)"/>.
        /// </summary>
        /// <param name="horizontalAngleOffset">
        /// The offset to apply to the horizontal angle
        /// </param>
        /// <param name="callback">
        /// The callback that is called when the SetHorizontalAngleOffset operation completes
        /// </param>
        /// <param name="state">
        /// A user-state object that can be passed to <see cref="EndSetHorizontalAngleOffset(IAsyncResult)"/>
        /// </param>
        /// <returns>
        /// This operation will complete with <see cref="System.Threading.WaitHandle"/>, which will be 
        /// signaled when the SetHorizontalAngleOffset operation completes and <see cref="EndSetHorizontalAngleOffset(IAsyncResult)"/> can be called.
        /// </returns>
        public virtual IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback, object state)
        {
            // The offset is passed to AsyncHelper along with the method, so the value in effect is
            // the one given at the Begin call, not any later one.
            return AsyncHelper.BeginMethod(SetHorizontalAngleOffset, horizontalAngleOffset, callback, state);
        }

        public virtual IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback)
        {
            // Convenience overload that passes a null state object to the full overload.
            return BeginSetHorizontalAngleOffset(horizontalAngleOffset, callback, null);
        }

        /// <summary>
        /// Ends a pending asynchronous SetHorizontalAngleOffset operation.
        /// </summary>
        /// <seealso cref="BeginSetHorizontalAngleOffset(double,System.AsyncCallback,object)"/> 
        public virtual void EndSetHorizontalAngleOffset(IAsyncResult asyncResult)
        {
            // Must be called with the asyncResult returned by BeginSetHorizontalAngleOffset to
            // complete the operation.
            AsyncHelper.EndMethod(asyncResult);
        }

        #region GetHorizontalAngleOffset

        /// <summary>
        /// Starts the asynchronous GetHorizontalAngleOffset operation. Must be paired with a call to <see cref="EndGetHorizontalAngleOffset(IAsyncResult)"/>.
        /// </summary>
        /// <param name="callback">
        /// The callback that is called when the GetHorizontalAngleOffset operation completes
        /// </param>
        /// <param name="state">
        /// A user-state object that can be passed to <see cref="EndGetHorizontalAngleOffset(IAsyncResult)"/>
        /// </param>
        /// <returns>
        /// This operation will complete with the result of the operation.
        /// </returns>
        public virtual IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetHorizontalAngleOffset, callback, state);
        }

        public virtual IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback)
        {
            return BeginGetHorizontalAngleOffset(callback, null);
        }

        /// <summary>
        /// Ends a pending asynchronous GetHorizontalAngleOffset operation
        /// </summary>
        /// <param name="asyncResult">
        /// When invoked, contains the value of the operation.
        /// </param> 
        public virtual double EndGetHorizontalAngleOffset(IAsyncResult asyncResult)
        {
            // The result is read back as a double, so the asyncResult must come from
            // BeginGetHorizontalAngleOffset.
            return AsyncHelper.EndMethod<double>(asyncResult);
        }

        #endregion
    }
}
