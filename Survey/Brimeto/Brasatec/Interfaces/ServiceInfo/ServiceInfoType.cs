/*
 * Names the kinds of service information and offers four shared keys, each typed by the info it
 * yields, so GetServiceInfo can return that type without a cast.
 */
namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    using System;

    /// <summary>
    /// Names a kind of service information of an instrument.
    /// </summary>
    public class ServiceInfoType
    {
        public static readonly ServiceInfoType<IServiceInfo<bool>> ServiceRequired = new ServiceInfoType<IServiceInfo<bool>>("ServiceRequired");
        public static readonly ServiceInfoType<IServiceInfo<DateTime>> NextServiceDate = new ServiceInfoType<IServiceInfo<DateTime>>("NextServiceDate");
        public static readonly ServiceInfoType<IServiceInfo<TimeSpan>> Runtime = new ServiceInfoType<IServiceInfo<TimeSpan>>("Runtime");
        public static readonly ServiceInfoType<IServiceInfo<TimeSpan>> RuntimeLeft = new ServiceInfoType<IServiceInfo<TimeSpan>>("RuntimeLeft");

        private readonly string name;

        /// <summary>
        /// The constructor is protected, so new kinds can come only from derived types.
        /// </summary>
        protected ServiceInfoType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
