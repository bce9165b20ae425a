// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System;
using System.Collections.Generic;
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

        /// <summary>
        /// Connects over the first connected communicator among the parameters.
        /// </summary>
        void Connect(IList<IConnectionParameter> parameters);

        void Disconnect(DisconnectMode disconnectMode);

        IList<DisconnectMode> ListSupportedDisconnectModes();
    }
}
