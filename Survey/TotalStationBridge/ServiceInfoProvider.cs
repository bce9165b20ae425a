/*
 * Exposes the instrument's service information as a lazily produced sequence of typed info
 * objects. The constructor requires a CONNECTED sensor and obtains the service-info proxy. The
 * ServiceInfos iterator then queries that proxy once per info type in a fixed order and converts
 * each value it finds into its public info class. It skips any type whose proxy cast returns null.
 * Because ServiceInfos is an iterator, the connection check and every proxy query run only as the
 * sequence is enumerated, and each new enumeration queries the instrument again.
 */
using System;
using System.Collections.Generic;

using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;

using Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo;

using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.ServiceInfo;

using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServiceInfo;

namespace TotalStationBridge
{
    internal class ServiceInfoProvider : Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo.BrasatecServiceInfoBase
    {
        private readonly TotalStationSensor _Driver = null;

        private readonly Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IBrasatecServiceInfoProxy _BrasatecServiceInfoProxy = null;

        public ServiceInfoProvider (TotalStationSensor driver, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy brasatecYopInterface)
        {
            _Driver = driver;
            // Checked before the proxy is obtained, so construction fails with
            // NotConnectedException on a disconnected sensor.
            if (_Driver.ConnectionState != ConnectionState.CONNECTED)
            {
                throw new NotConnectedException();
            }
            _BrasatecServiceInfoProxy = Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IBrasatecServiceInfoProxy.getBrasatecServiceInfo(brasatecYopInterface);
        }

        protected override System.Collections.Generic.IEnumerable<IServiceInfo> ServiceInfos
        {
            get 
            { 
                // Runs at the first MoveNext, not when the property is read, so a disconnection
                // shows up as NotConnectedException during enumeration.
                if (_Driver.ConnectionState != ConnectionState.CONNECTED)
                {
                    throw new NotConnectedException(); 
                }

                // ServiceInfoType Service Required Binding
                IServiceRequiredInfoProxy yopServiceRequired = IServiceInfoProxy.getServiceRequiredInfo(_BrasatecServiceInfoProxy.getInfo(ServiceInfoTypeProxy.SERVICE_INFO_TYPE_SERVICE_REQUIRED));
                // A null cast result leaves this type out of the sequence, and the later types are
                // still queried.
                if (yopServiceRequired != null)
                {
                    ServiceRequiredInfo triServiceRequired = new ServiceRequiredInfo();
                    triServiceRequired.Value = yopServiceRequired.getValue();
                    yield return triServiceRequired;
                }

                // ServiceInfoType Next Service Binding
                INextServiceDateInfoProxy yopNextService = IServiceInfoProxy.getNextServiceDateInfo(_BrasatecServiceInfoProxy.getInfo(ServiceInfoTypeProxy.SERVICE_INFO_TYPE_NEXT_SERVICE_DATE));
                if (yopNextService != null)
                {
                    // The value is treated as seconds since the Unix epoch. Because the base
                    // DateTime has Kind Unspecified, ToLocalTime treats the sum as UTC. Example:
                    // 86400 gives one day after the epoch in UTC, which is then shifted to local
                    // time.
                    double doutest_NextServiceLongSeconds = yopNextService.getValue();
                    System.DateTime baseDate = new System.DateTime(1970, 1, 1);
                    System.DateTime bidouillePlusStart = baseDate.AddSeconds(doutest_NextServiceLongSeconds);
                    System.DateTime bidouilleLocalDate = bidouillePlusStart.ToLocalTime();
                    NextServiceDateInfo triNextService = new NextServiceDateInfo();
                    triNextService.Value = bidouilleLocalDate;
                    yield return triNextService;
                }

                // ServiceInfoType Runtime Binding 
                IRuntimeInfoProxy yopRuntime = IServiceInfoProxy.getRuntimeInfo(_BrasatecServiceInfoProxy.getInfo(ServiceInfoTypeProxy.SERVICE_INFO_TYPE_RUNTIME));
                if (yopRuntime != null)
                {
                    RuntimeInfo triRuntime = new RuntimeInfo();
                    // Total runtime is read as seconds through TimeSpan(0, 0, s), so 3600 becomes
                    // one hour.
                    triRuntime.Value = new System.TimeSpan(0, 0, yopRuntime.getValue());
                    yield return triRuntime;
                }

                // ServiceInfoType Runtime Left Binding			
                IRuntimeLeftInfoProxy yopRuntimeLeft = IServiceInfoProxy.getRuntimeLeftInfo(_BrasatecServiceInfoProxy.getInfo(ServiceInfoTypeProxy.SERVICE_INFO_TYPE_RUNTIME_LEFT));
                if (yopRuntimeLeft != null)
                {
                    RuntimeLeftInfo triRuntimeLeft = new RuntimeLeftInfo();
                    // Remaining runtime is read as hours rather than seconds, so a value of 5
                    // becomes a five-hour TimeSpan.
                    triRuntimeLeft.Value = new System.TimeSpan(yopRuntimeLeft.getValue(), 0, 0);
                    yield return triRuntimeLeft;
                }

                // ServiceInfoType Laser Needs Service Binding
                ILaserNeedsServiceInfoProxy yopLaserNeedsService = IServiceInfoProxy.getLaserNeedsServiceInfo(_BrasatecServiceInfoProxy.getInfo(ServiceInfoTypeProxy.SERVICE_INFO_TYPE_LASER_NEEDS_SERVICE));
                if (yopLaserNeedsService != null)
                {
                    LaserNeedsServiceInfo triLaserNeedsService = new LaserNeedsServiceInfo(yopLaserNeedsService.getValue());
                    yield return triLaserNeedsService;
                }

                // ServiceInfoType Laser Low Power Runtime Binding
                ILaserLowPowerRuntimeInfoProxy yopLaserLowPowerRuntimeInfo = IServiceInfoProxy.getLaserLowPowerRuntimeInfo(_BrasatecServiceInfoProxy.getInfo(ServiceInfoTypeProxy.SERVICE_INFO_TYPE_LASER_LOW_POWER_RUNTIME));
                if (yopLaserLowPowerRuntimeInfo != null)
                {
                    // Laser low-power runtime is read as seconds, the same as total runtime.
                    LaserLowPowerRuntimeInfo triLaserLowPowerRuntimeInfo = new LaserLowPowerRuntimeInfo(new TimeSpan(0, 0, yopLaserLowPowerRuntimeInfo.getValue()));
                    yield return triLaserLowPowerRuntimeInfo;
                }

                // ServiceInfoType Laser High Power Runtime 
                ILaserHighPowerRuntimeInfoProxy yopLaserHighPowerRuntimeInfo = IServiceInfoProxy.getLaserHighPowerRuntimeInfo(_BrasatecServiceInfoProxy.getInfo(ServiceInfoTypeProxy.SERVICE_INFO_TYPE_LASER_HIGH_POWER_RUNTIME));
                if (yopLaserHighPowerRuntimeInfo != null)
                {
                    // Laser high-power runtime is also read as seconds, so 7200 becomes two hours.
                    LaserHighPowerRuntimeInfo triLaserHighPowerRuntimeInfo = new LaserHighPowerRuntimeInfo(new TimeSpan(0, 0, yopLaserHighPowerRuntimeInfo.getValue()));
                    yield return triLaserHighPowerRuntimeInfo;
                }
            }
        }
    }
}
