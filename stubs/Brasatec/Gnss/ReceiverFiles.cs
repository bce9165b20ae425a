// Stand-in for the vendor SDK runtime (see Brasatec.csproj): the files in the receiver's memory.
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles
{
    public interface IBrasatecReceiverFiles : IBrasatecInterface
    {
        event EventHandler<FileImportProgressEventArgs> FileImportProgress;

        IAsyncResult BeginListFiles(AsyncCallback callback, object state);

        IReadOnlyList<ReceiverFileInfo> EndListFiles(IAsyncResult asyncResult);

        /// <summary>
        /// Copies a receiver file to the controller: into the destination folder, or to the
        /// destination path when no such folder exists.
        /// </summary>
        IAsyncResult BeginImportFile(string fileName, string destination, AsyncCallback callback, object state);

        void EndImportFile(IAsyncResult asyncResult);

        IAsyncResult BeginCancelImportFile(AsyncCallback callback, object state);

        void EndCancelImportFile(IAsyncResult asyncResult);

        IAsyncResult BeginDeleteFile(string fileName, AsyncCallback callback, object state);

        void EndDeleteFile(IAsyncResult asyncResult);
    }

    public class ReceiverFileInfo
    {
        public string FileName { get; set; }
        public DateTime Created { get; set; }
        public long Size { get; set; }
    }

    public class FileImportProgressEventArgs : EventArgs
    {
        public FileImportProgressEventArgs(int progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// Percent done.
        /// </summary>
        public int Progress { get; private set; }
    }
}
