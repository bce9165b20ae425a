/*
 * Tests the driver bridge layer: the two-way enum tables between public and proxy types, the map
 * from public interfaces to interface keys and proxy flags, a container that shares one native
 * listener among many managed handlers, the per-thread slot for an error raised in a native
 * callback, the connection events of the camera's UDP video link, and the inflater reading a
 * stored block from a stream that gives one byte per read. Each test builds its own objects,
 * except that the pending-error test uses the static slot of its thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using App.Imaging;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Servo;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using TotalStationBridge;
using Xunit;

namespace Tests.Instruments
{
    // The rules of the driver bridges that run without the native driver libraries.
    public class DriverBridgeTests
    {
        [Fact]
        public void EnumTablesMapBothWaysAndRefuseWhatTheyDoNotHold()
        {
            // SearchStateMap pairs public SearchState values with proxy values; Idle has no pair,
            // so HasValueForKey is false and MapKeyToValue throws KeyNotFoundException instead of
            // returning a default.
            var searchStates = TotalStationSearch.SearchStateMap.Map;
            Assert.Equal(SearchStateProxy.Running, searchStates.MapKeyToValue(SearchState.Running));
            Assert.Equal(SearchState.Stopped, searchStates.MapValueToKey(SearchStateProxy.Stopped));
            Assert.False(searchStates.HasValueForKey(SearchState.Idle));
            Assert.Throws<KeyNotFoundException>(() => searchStates.MapKeyToValue(SearchState.Idle));

            // The camera names that differ only in spelling stay apart in both directions.
            var cameras = BrasatecVision.CameraInformationMap.Map;
            Assert.Equal(CameraInformationProxy.UNKONWN, cameras.MapKeyToValue(CameraInformation.UNKONWN));
            Assert.Equal(CameraInformation.Unknown, cameras.MapValueToKey(CameraInformationProxy.Unknown));
            // The capture type table is checked from the proxy side back to the public value.
            Assert.Equal(CaptureType.ImageOperator, ImageCapture.CaptureTypeMap.Map.MapValueToKey(CaptureTypeProxy.CaptureTypeProxyImageOperator));
        }

        [Fact]
        public void InterfaceKeysOfTheSensorNameTheirNativeInterfaces()
        {
            var map = DefaultInterfaceTypeMap.Instance;
            BrasatecInterfaceTypeProxy proxyType;

            // GetInterfaceType returns the shared key object itself, so Assert.Same holds, and
            // that key's ToString gives the bare name.
            InterfaceType measurement = map.GetInterfaceType(typeof(IBrasatecMeasurement));
            Assert.Same(InterfaceTypeTotalStation.Measurement, measurement);
            Assert.Equal("Measurement", measurement.ToString());
            Assert.True(map.TryGetProxyType(measurement, out proxyType));
            Assert.Equal(BrasatecInterfaceTypeProxy.IsMeasurement, proxyType);

            // The common keys are untyped; the map knows their interfaces by name.
            Assert.Same(InterfaceType.Servo, map.GetInterfaceType(typeof(IBrasatecServo)));
            // TryGetProxyType turns the public key into the proxy flag used on the native side.
            Assert.True(map.TryGetProxyType(InterfaceType.Servo, out proxyType));
            Assert.Equal(BrasatecInterfaceTypeProxy.IsServo, proxyType);
            Assert.Same(InterfaceTypeVision.Vision, map.GetInterfaceType(typeof(IBrasatecVision)));

            // The reference circle has no entry: the lookup by type gives null, and the lookup by
            // key returns false instead of throwing.
            Assert.Null(map.GetInterfaceType(typeof(IBrasatecReferenceCircle)));
            Assert.False(map.TryGetProxyType(InterfaceTypeTotalStation.ReferenceCircle, out proxyType));
        }

        /// <summary>
        /// Minimal listener: it only holds the sensor and the EventHandler that the container
        /// assigns, which the test then invokes.
        /// </summary>
        private class Listener : IListenerBridge<EventArgs>
        {
            public SensorBase SensorBase { get; set; }

            public EventHandler<EventArgs> EventHandler { get; set; }
        }

        [Fact]
        public void ListenerContainerRegistersOneNativeListenerForAllHandlers()
        {
            var added = new List<Listener>();
            var removed = new List<Listener>();
            // The two delegates record each listener the container hands out for registration and
            // each one it releases, so the test can count native registrations.
            var container = new ListenerBridgeContainer<EventArgs, Listener>(null, added.Add, removed.Add);
            int first = 0, second = 0;
            EventHandler<EventArgs> firstHandler = (s, e) => first++;
            EventHandler<EventArgs> secondHandler = (s, e) => second++;

            container.Add(firstHandler);
            container.Add(secondHandler);
            // Two handlers but one listener: only the first Add creates a native listener.
            Listener listener = Assert.Single(added);
            Assert.Same(listener, container.GetListener());
            // Calling the listener's single handler reaches both managed handlers, and each counts
            // once.
            listener.EventHandler(listener, EventArgs.Empty);
            Assert.Equal((1, 1), (first, second));

            // Removing one of two handlers keeps the native listener, which now reaches only the
            // second handler.
            container.Remove(firstHandler);
            Assert.Empty(removed);
            listener.EventHandler(listener, EventArgs.Empty);
            Assert.Equal((1, 2), (first, second));

            // The last removal releases the listener and clears it from the container.
            container.Remove(secondHandler);
            Assert.Same(listener, Assert.Single(removed));
            Assert.Null(container.GetListener());

            // A handler added again gets a new native listener.
            container.Add(firstHandler);
            Assert.Equal(2, added.Count);
            Assert.NotSame(listener, added[1]);
        }

        [Fact]
        public void PendingNativeErrorWaitsOnItsThreadUntilTaken()
        {
            // The test starts from an empty slot on this thread; an error left there earlier would
            // be returned here and fail the test.
            Assert.Null(NativeCallbacks.PendingException.TakePendingException());
            var error = new InvalidOperationException("native");
            NativeCallbacks.PendingException.SetException(error);
            Assert.True(NativeCallbacks.PendingException.IsExceptionPending);
            bool pendingElsewhere = true;
            // A fresh thread reads the flag and sees no pending error, which shows that the slot
            // is kept per thread.
            var other = new Thread(() => pendingElsewhere = NativeCallbacks.PendingException.IsExceptionPending);
            other.Start();
            other.Join();
            Assert.False(pendingElsewhere);

            // A second error while one waits is refused at once, and the first one stays.
            Assert.ThrowsAny<Exception>(() => NativeCallbacks.PendingException.SetException(new ArgumentException()));
            // Taking the error returns the first one and empties the slot.
            Assert.Same(error, NativeCallbacks.PendingException.TakePendingException());
            Assert.False(NativeCallbacks.PendingException.IsExceptionPending);
        }

        [Fact]
        public void CameraVideoLinkReportsItsConnection()
        {
            // Connect and Disconnect each return true and each raise one ConnectionStateChanged,
            // in that order.
            var link = new UdpCommunicator();
            var states = new List<ConnectionState>();
            link.ConnectionStateChanged += (sender, e) => states.Add(e.ConnectionState);
            Assert.True(link.Connect());
            Assert.True(link.Disconnect());
            Assert.Equal(new[] { ConnectionState.Connected, ConnectionState.Disconnected }, states);
        }

        /// <summary>A stream that gives one byte a read, as a network or decrypting stream may.</summary>
        private class Trickle : MemoryStream
        {
            public Trickle(byte[] bytes) : base(bytes) { }
            /// <summary>
            /// Caps every read at one byte, so a reader that trusts a single Read to fill its
            /// buffer gets partial data.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count) => base.Read(buffer, offset, Math.Min(count, 1));
        }

        [Fact]
        public void StoredBlockIsUnpackedFromShortReadsAndRefusedWhenCutShort()
        {
            // The last block's flag and the stored type 2, then the length 5 masked with 24502 (24499, low byte first).
            byte[] block = { 5, 0xB3, 0x5F, (byte)'h', (byte)'e', (byte)'l', (byte)'l', (byte)'o' };
            var output = new MemoryStream();
            // Through the Trickle, each header byte and each data byte arrives in its own read.
            Inflater.Decompress(new Trickle(block), output);
            Assert.Equal("hello", Encoding.ASCII.GetString(output.ToArray()));
            // The first six bytes keep the three header bytes and "hel", three of the five bytes
            // the length promises, so the input ends early and is refused.
            Assert.Throws<InvalidDataException>(() => Inflater.Decompress(new Trickle(block[..6]), new MemoryStream()));
        }
    }
}
