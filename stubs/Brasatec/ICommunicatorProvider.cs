// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System;
using Brimeto.Brasatec.Connection;
using Communicator.RSeries;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Makes the communicators of one connection type. CommunicatorReady is called once the
    /// communicator to the instrument named in IntializeCommunicator exists.
    /// </summary>
    public interface ICommunicatorProvider
    {
        EventHandler CommunicatorReady { get; set; }

        RSeriesCommunicator CurrentCommunicator { get; }

        IConnectionParameter Communicator { get; }

        void IntializeCommunicator(string instrumentId);
    }
}
