// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System;

namespace Brimeto.Brasatec.DriverManagement
{
    public class NewDriverEventArgs : EventArgs
    {
        public NewDriverEventArgs(IDriver driver)
        {
            Driver = driver;
        }

        public IDriver Driver { get; private set; }
    }
}
