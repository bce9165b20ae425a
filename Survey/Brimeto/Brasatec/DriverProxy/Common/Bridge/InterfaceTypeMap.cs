/*
 * Subclasses extend Fill with their own pairs, and the table is filled the first time any lookup
 * reaches ProxyTypes. TryGetProxyType goes from a managed key to the native key, which
 * ProxySensor.IsSupported passes on to the native driver. GetInterfaceType goes the other way,
 * from an interface type to its key. It scans only the filled keys, so a key that Fill never added
 * is found in neither direction.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Authentication;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Display;
using Brimeto.Brasatec.Interfaces.Joystick;
using Brimeto.Brasatec.Interfaces.RadioConfiguration;
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.Servo;
using Brimeto.Brasatec.Interfaces.StartupConfiguration;
using Brimeto.Brasatec.Interfaces.Tilt;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Pairs the keys of the sensor interfaces with the native driver's keys, filled on first use.
    /// The interface of a typed key is its type argument; the common keys are untyped, so their
    /// interfaces are named here.
    /// </summary>
    public abstract class InterfaceTypeMap
    {
        /// <summary>
        /// Static and shared by every map. Display, StartupConfiguration and RadioConfiguration are
        /// listed here but absent from the base Fill, so GetInterfaceType finds them only if a
        /// subclass adds them.
        /// </summary>
        private static readonly Dictionary<InterfaceType, Type> commonInterfaces = new Dictionary<InterfaceType, Type>
        {
            { InterfaceType.Servo, typeof(IBrasatecServo) },
            { InterfaceType.Tilt, typeof(IBrasatecTilt) },
            { InterfaceType.TiltCompensator, typeof(IBrasatecTiltCompensator) },
            { InterfaceType.ServiceInfo, typeof(IBrasatecServiceInfo) },
            { InterfaceType.PpmCorrectionParameter, typeof(IBrasatecPpmCorrectionParameter) },
            { InterfaceType.Pressure, typeof(IBrasatecPressure) },
            { InterfaceType.Authentication, typeof(IBrasatecAuthentication) },
            { InterfaceType.Calibration, typeof(IBrasatecCalibration) },
            { InterfaceType.Joystick, typeof(IBrasatecJoystick) },
            { InterfaceType.StartupConfiguration, typeof(IBrasatecStartupConfiguration) },
            { InterfaceType.Display, typeof(IBrasatecDisplayBeta) },
            { InterfaceType.RadioConfiguration, typeof(IBrasatecRadioConfiguration) }
        };

        /// <summary>
        /// Kept per instance, unlike commonInterfaces, so different maps can pair keys differently.
        /// </summary>
        private readonly Dictionary<InterfaceType, BrasatecInterfaceTypeProxy> proxyTypes = new Dictionary<InterfaceType, BrasatecInterfaceTypeProxy>();
        /// <summary>
        /// Read and written only while holding the lock on proxyTypes.
        /// </summary>
        private bool filled;

        /// <summary>
        /// Adds nine common keys. An override that calls base.Fill keeps them; one that does not
        /// starts from an empty table. Joystick pairs with IsUserTurn rather than with a value of
        /// its own name.
        /// </summary>
        protected virtual void Fill()
        {
            Add(InterfaceType.Servo, BrasatecInterfaceTypeProxy.IsServo);
            Add(InterfaceType.Tilt, BrasatecInterfaceTypeProxy.IsTilt);
            Add(InterfaceType.TiltCompensator, BrasatecInterfaceTypeProxy.IsTiltCompensator);
            Add(InterfaceType.ServiceInfo, BrasatecInterfaceTypeProxy.IsServiceInfo);
            Add(InterfaceType.PpmCorrectionParameter, BrasatecInterfaceTypeProxy.IsPPmCorrectionParameter);
            Add(InterfaceType.Pressure, BrasatecInterfaceTypeProxy.IsPressure);
            Add(InterfaceType.Authentication, BrasatecInterfaceTypeProxy.IsAuthentication);
            Add(InterfaceType.Calibration, BrasatecInterfaceTypeProxy.IsCalibration);
            Add(InterfaceType.Joystick, BrasatecInterfaceTypeProxy.IsUserTurn);
        }

        protected void Add(InterfaceType interfaceType, BrasatecInterfaceTypeProxy proxyType)
        {
            // Adding a key twice, for instance one a subclass repeats from base.Fill, throws
            // ArgumentException out of the first lookup.
            proxyTypes.Add(interfaceType, proxyType);
        }

        public bool TryGetProxyType(InterfaceType interfaceType, out BrasatecInterfaceTypeProxy proxyType)
        {
            return ProxyTypes.TryGetValue(interfaceType, out proxyType);
        }

        public InterfaceType GetInterfaceType(Type brasatecInterface)
        {
            foreach (InterfaceType interfaceType in ProxyTypes.Keys)
            {
                // The key's runtime type decides the match. A generic key type matches on its
                // first type argument, so a key of type K<IBrasatecTilt> matches
                // typeof(IBrasatecTilt). A non-generic key matches only through commonInterfaces.
                Type keyType = interfaceType.GetType();
                Type commonInterface;
                if (keyType.IsGenericType ? keyType.GetGenericArguments()[0] == brasatecInterface
                    : commonInterfaces.TryGetValue(interfaceType, out commonInterface) && commonInterface == brasatecInterface)
                {
                    return interfaceType;
                }
            }
            // No filled key matched; IsSupported<T> treats null as unsupported.
            return null;
        }

        private Dictionary<InterfaceType, BrasatecInterfaceTypeProxy> ProxyTypes
        {
            get
            {
                // filled is set before Fill runs, so a Fill that reads ProxyTypes again on the
                // same thread re-enters the lock without recursing. Other threads wait until
                // filling is done.
                lock (proxyTypes)
                {
                    if (!filled)
                    {
                        filled = true;
                        Fill();
                    }
                }
                return proxyTypes;
            }
        }
    }
}
