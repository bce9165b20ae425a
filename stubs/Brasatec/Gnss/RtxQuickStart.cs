// Stand-in for the vendor SDK runtime (see Brasatec.csproj): RTX quick start from a known position.
using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.RtxQuickStart
{
    /// <summary>
    /// Initialising from a reference position goes to Initializing; completing it makes the
    /// receiver Initialized, cancelling leaves it Initializable.
    /// </summary>
    public interface IBrasatecRtxQuickStartBeta : IBrasatecInterface
    {
        event EventHandler<RtxInitializationStateChangedEventArgs> RtxInitializationStateChanged;

        IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates, AsyncCallback callback, object state);

        void EndInitRtxReferencePosition(IAsyncResult asyncResult);

        IAsyncResult BeginCancelRtxInitialization(AsyncCallback callback, object state);

        void EndCancelRtxInitialization(IAsyncResult asyncResult);

        IAsyncResult BeginCompleteRtxInitialization(AsyncCallback callback, object state);

        void EndCompleteRtxInitialization(IAsyncResult asyncResult);
    }

    public enum RtxQuickStartState { NotInitializable, Initializable, Initializing, Initialized }

    public class RtxInitializationStateChangedEventArgs : EventArgs
    {
        public RtxInitializationStateChangedEventArgs(RtxQuickStartState state)
        {
            State = state;
        }

        public RtxQuickStartState State { get; private set; }
    }
}
