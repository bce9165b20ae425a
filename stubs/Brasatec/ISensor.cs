// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System;
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// An instrument that a driver created.
    /// </summary>
    public interface ISensor : IBrasatecInterfaceProvider
    {
        event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        bool IsSupported(InterfaceType interfaceType);
    }
}
