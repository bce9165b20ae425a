// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System;

namespace Brimeto.Brasatec.Connection
{
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectionStateChangedEventArgs(object source, ConnectionState connectionState)
        {
            Source = source;
            ConnectionState = connectionState;
        }

        public object Source { get; private set; }

        public ConnectionState ConnectionState { get; private set; }
    }
}
