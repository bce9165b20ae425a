using System.Collections.Generic;
using System.IO;

namespace Brimeto.Ems.Bsi.Files
{
    /// <summary>
    /// The file system as the managers use it.
    /// </summary>
    public interface ICommonIOFile
    {
        void DirCreate(string path);
        IEnumerable<string> DirSubFiles(string path, string searchPattern);
        bool FileExists(string path);
        Stream FileOpen(string path, FileMode mode, FileAccess access, FileShare share);
        byte[] FileReadAllBytes(string path);
    }
}
