using System;

namespace Brimeto.Ems.Cross
{
    /// <summary>
    /// Disposable through DisposableObject, which releases managed and unmanaged resources once.
    /// </summary>
    public interface IDisposableEx : IDisposable
    {
    }
}
