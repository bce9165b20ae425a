/*
 * Lets a servo-focus driver implement only SetFocusDistance, which takes a slope distance.
 * BeginSetFocusDistance passes the method and the distance to AsyncHelper.BeginMethod, and
 * EndSetFocusDistance finishes it with AsyncHelper.EndMethod, yielding no value.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    public abstract class BrasatecServoFocusBase : IBrasatecServoFocus
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.ServoFocus;

        public abstract void SetFocusDistance(double slopeDistance);

        public virtual IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(SetFocusDistance, slopeDistance, asyncCallback, state);
        }

        /// <summary>
        /// Two-argument form, forwarding a null state object.
        /// </summary>
        public virtual IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback callback)
        {
            return BeginSetFocusDistance(slopeDistance, callback, null);
        }

        public virtual void EndSetFocusDistance(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
