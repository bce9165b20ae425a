using System;

namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// A file in the receiver's memory.
    /// </summary>
    public class ReceiverFileInfo
    {
        public string FileName { get; set; }
        public DateTime Created { get; set; }
        public long Size { get; set; }
    }
}
