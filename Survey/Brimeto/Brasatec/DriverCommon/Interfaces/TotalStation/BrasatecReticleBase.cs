/*
 * Wraps a driver's synchronous reticle brightness setter and getter in Begin/End pairs, so a
 * subclass implements only SetReticleBrightness and GetReticleBrightness. Each Begin call hands
 * the method to AsyncHelper.BeginMethod, along with the level for the setter. The matching End
 * call goes through AsyncHelper.EndMethod, which is typed as int for the getter. The level is
 * passed on as given, with no range check here.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    public abstract class BrasatecReticleBase : IBrasatecReticle
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.Reticle;

        #region Setters

        public abstract void SetReticleBrightness(int level);

        public virtual IAsyncResult BeginSetReticleBrightness(
            int level,
            AsyncCallback callback,
            object state)
        {
            return AsyncHelper.BeginMethod(SetReticleBrightness, level, callback, state);
        }

        /// <summary>
        /// Same as the three-argument overload, with a null state.
        /// </summary>
        public virtual IAsyncResult BeginSetReticleBrightness(
            int level,
            AsyncCallback callback)
        {
            return BeginSetReticleBrightness(level, callback, null);
        }

        public virtual void EndSetReticleBrightness(
            IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        #region Getters

        public abstract int GetReticleBrightness();

        public virtual IAsyncResult BeginGetReticleBrightness(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetReticleBrightness, callback, state);
        }

        public virtual IAsyncResult BeginGetReticleBrightness(AsyncCallback callback)
        {
            return BeginGetReticleBrightness(callback, null);
        }

        public virtual int EndGetReticleBrightness(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<int>(asyncResult);
        }
        #endregion
    }
}
