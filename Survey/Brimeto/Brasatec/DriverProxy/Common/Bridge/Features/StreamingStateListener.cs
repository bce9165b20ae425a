/*
 * Native listener that converts each reported stream state to the managed enum and raises it.
 * ListenerBridgeContainer assigns the handler and sensor when it registers the listener.
 */
using System;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features
{
    /// <summary>
    /// Raises a stream's state changes, as the native driver reports them.
    /// </summary>
    public class StreamingStateListener : IStreamingStateChangedListenerProxy, IListenerBridge<StreamingStateChangedEventArgs>
    {
        public SensorBase SensorBase { get; set; }

        public EventHandler<StreamingStateChangedEventArgs> EventHandler { get; set; }

        public override void streamingStateChanged(StreamingStateChangedEventProxy arg0)
        {
            try
            {
                // MapValueToKey goes from native to managed; for example,
                // StreamingStateProxy.Stopping becomes StreamingState.Stopping. A native state
                // missing from the table throws KeyNotFoundException, which is logged instead of
                // raised.
                EventHandler?.Invoke(this, new StreamingStateChangedEventArgs(StreamingStateMap.Map.MapValueToKey(arg0.getStreamingState())));
            }
            catch (Exception exception)
            {
                SensorBase.ErrorLog("StreamingStateListener streamingStateChanged", exception);
                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, exception);
            }
        }

        /// <summary>
        /// Built once through MappingTable.Map. Each of the five states pairs with the native value
        /// of the same name. Both sides must stay unique, or Fill throws on first use.
        /// </summary>
        public class StreamingStateMap : MappingTable<StreamingStateMap, StreamingState, StreamingStateProxy>
        {
            protected override void Fill()
            {
                Add(StreamingState.Undefined, StreamingStateProxy.Undefined);
                Add(StreamingState.Starting, StreamingStateProxy.Starting);
                Add(StreamingState.Streaming, StreamingStateProxy.Streaming);
                Add(StreamingState.Stopping, StreamingStateProxy.Stopping);
                Add(StreamingState.Stopped, StreamingStateProxy.Stopped);
            }
        }
    }
}
