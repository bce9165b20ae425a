/*
 * Passes file-system calls straight through to System.IO's Directory and File classes and exports
 * them as one shared ICommonIOFile.
 */
using System.Collections.Generic;
using System.Composition;
using System.IO;
using Brimeto.Ems.Bsi.Files;

namespace Brimeto.Ems.Bsl.Files
{
    [Export(typeof(ICommonIOFile)), Shared]
    internal class CommonIOFile : ICommonIOFile
    {
        public void DirCreate(string path)
        {
            // Creates any missing parent folders and does nothing when the folder already exists.
            Directory.CreateDirectory(path);
        }

        public IEnumerable<string> DirSubFiles(string path, string searchPattern)
        {
            // Returns the full paths of the files directly inside the folder whose names match the
            // pattern, for example "*.txt"; subfolders are not searched.
            return Directory.GetFiles(path, searchPattern);
        }

        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public Stream FileOpen(string path, FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open(path, mode, access, share);
        }

        public byte[] FileReadAllBytes(string path)
        {
            return File.ReadAllBytes(path);
        }
    }
}
