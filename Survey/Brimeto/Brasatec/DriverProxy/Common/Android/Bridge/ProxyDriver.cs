using System.Collections.Generic;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Android.Bridge
{
    /// <summary>
    /// A driver whose sensors are served by a native driver library, loaded after the libraries it
    /// depends on; every sensor it creates shares that native driver.
    /// </summary>
    public abstract class ProxyDriver : IDriver
    {
        protected readonly IApplicationLicense _license;
        protected readonly IDriverProxy _driverProxy;
        private readonly string _libraryName;

        protected ProxyDriver(IApplicationLicense license, string libraryName, IEnumerable<string> dependencies)
        {
            _license = license;
            _libraryName = libraryName;
            foreach (string dependency in dependencies)
            {
                System.Runtime.InteropServices.NativeLibrary.Load(dependency);
            }
            _driverProxy = new IDriverProxy(libraryName);
        }

        public ISensor CreateSensor()
        {
            return CreateSensorInternal();
        }

        public void RemoveSensor(ISensor sensor)
        {
            sensor.Disconnect(DisconnectMode.Forced);
        }

        protected string GetBrimetoId()
        {
            return _libraryName;
        }

        protected abstract ISensor CreateSensorInternal();
    }
}
