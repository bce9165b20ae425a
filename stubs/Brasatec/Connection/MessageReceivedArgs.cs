// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System;

namespace Brimeto.Brasatec.Connection
{
    public class MessageReceivedArgs : EventArgs
    {
        public MessageReceivedArgs(byte[] message, int length)
        {
            Message = message;
            Length = length;
        }

        public byte[] Message { get; private set; }

        public int Length { get; private set; }
    }
}
