/*
 * Base for target-aiming drivers. A subclass supplies the four abstract operations: listing
 * supported parameter types, creating a parameter, and setting and getting one. This class builds
 * the rest on them. IsSupported answers from the subclass's list, and each Begin/End pair runs the
 * matching synchronous set or get through AsyncHelper, so a subclass writes only blocking code.
 * InterfaceType is fixed to TargetAiming.
 */
using System;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming
{
    public abstract class BrasatecTargetAimingBase : IBrasatecTargetAimingBeta
    {
        public abstract System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType> ListSupportedParameterTypes();
        public abstract ITargetAimingParameter CreateParameter(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType parameterType);
        public abstract void SetTargetAimingParameter(ITargetAimingParameter parameter);
        public abstract ITargetAimingParameter GetTargetAimingParameter(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType parameter);
        public Brimeto.Brasatec.InterfaceType InterfaceType
        {
            get
            {
                return Brimeto.Brasatec.Interfaces.TotalStation.InterfaceTypeTotalStation.TargetAiming;
            }
        }


        /// <summary>
        /// Calls ListSupportedParameterTypes on every query and scans the result with a linear
        /// Contains, so an empty list makes every type unsupported.
        /// </summary>
        public virtual bool IsSupported(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType type)
        {
            return ListSupportedParameterTypes().Contains(type);
        }
        /// <summary>
        /// Hands SetTargetAimingParameter and its argument to AsyncHelper. The IAsyncResult
        /// returned here is the one EndSetTargetAimingParameter expects.
        /// </summary>
        public virtual IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<ITargetAimingParameter>(SetTargetAimingParameter, parameter, callback, state);
        }
        /// <summary>
        /// Overload for callers with no state object; it passes null as the state.
        /// </summary>
        public virtual IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback)
        {
            return BeginSetTargetAimingParameter(parameter, callback, null);
        }
        public virtual void EndSetTargetAimingParameter(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        public virtual IAsyncResult BeginGetTargetAimingParameter(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType parameter, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType, ITargetAimingParameter>(GetTargetAimingParameter, parameter, callback, state);
        }
        public virtual IAsyncResult BeginGetTargetAimingParameter(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType parameter, AsyncCallback callback)
        {
            return BeginGetTargetAimingParameter(parameter, callback, null);
        }
        /// <summary>
        /// Collects the parameter produced by GetTargetAimingParameter for the call started in
        /// BeginGetTargetAimingParameter.
        /// </summary>
        public virtual ITargetAimingParameter EndGetTargetAimingParameter(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<ITargetAimingParameter>(asyncResult);
        }
    }
}
