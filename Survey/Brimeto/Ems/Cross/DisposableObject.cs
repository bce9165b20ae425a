namespace Brimeto.Ems.Cross
{
    /// <summary>
    /// Dispose releases the managed resources, then the unmanaged ones, and only the first time it
    /// is called.
    /// </summary>
    public abstract class DisposableObject : IDisposableEx
    {
        private bool disposed;

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            ReleaseManagedResources();
            ReleaseUnmanagedResources();
        }

        protected virtual void ReleaseManagedResources()
        {
        }

        protected virtual void ReleaseUnmanagedResources()
        {
        }
    }
}
