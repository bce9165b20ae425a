/*
 * Lets a reference-circle driver implement only the synchronous SetHorizontalAngle. The Begin
 * overloads pass it and the angle to AsyncHelper.BeginMethod, and EndSetHorizontalAngle completes
 * the call through AsyncHelper.EndMethod with no result value.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    public abstract class BrasatecReferenceCircleBase : IBrasatecReferenceCircle
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.ReferenceCircle;

        public abstract void SetHorizontalAngle(double horizontalAngle);

        public virtual IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback,
            object state)
        {
            return AsyncHelper.BeginMethod<double>(SetHorizontalAngle, horizontalAngle, callback, state);
        }

        /// <summary>
        /// Forwards with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback)
        {
            return BeginSetHorizontalAngle(horizontalAngle, callback, null);
        }

        public virtual void EndSetHorizontalAngle(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
