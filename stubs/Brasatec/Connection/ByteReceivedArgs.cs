// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System;

namespace Brimeto.Brasatec.Connection
{
    public class ByteReceivedArgs : EventArgs
    {
    }
}
