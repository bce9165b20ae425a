// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Brimeto.Brasatec.DriverManagement
{
    /// <summary>
    /// Finds the drivers in the assemblies registered with it. An application id must be granted
    /// by the licence service before any driver is handed out; the developer mode skips the check.
    /// A driver that takes the application's licence is created with it.
    /// A handler added to NewDriver is told of every driver found so far.
    /// </summary>
    public class DriverManager
    {
        private readonly List<IDriver> drivers = new List<IDriver>();
        private readonly IsvDetails isvDetails;
        private EventHandler<NewDriverEventArgs> newDriver;

        public DriverManager(IsvDetails isvDetails, object context)
        {
            if (isvDetails != IsvDetails.Developer && !LicenseService.Grants(isvDetails))
                throw new UnauthorizedAccessException("The license service refused the application id " + isvDetails.ApplicationId + ".");
            this.isvDetails = isvDetails;
        }

        public event EventHandler LicenseException;

        public event EventHandler<NewDriverEventArgs> NewDriver
        {
            add
            {
                newDriver += value;
                foreach (var driver in drivers.ToList())
                    value(this, new NewDriverEventArgs(driver));
            }
            remove
            {
                newDriver -= value;
            }
        }

        public void RegisterDriverAssembly(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(t => typeof(IDriver).IsAssignableFrom(t) && !t.IsAbstract))
            {
                var driver = (IDriver)(type.GetConstructor(new[] { typeof(IApplicationLicense) }) != null
                    ? Activator.CreateInstance(type, isvDetails) : Activator.CreateInstance(type));
                drivers.Add(driver);
                newDriver?.Invoke(this, new NewDriverEventArgs(driver));
            }
        }
    }
}
