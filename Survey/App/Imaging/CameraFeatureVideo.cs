/*
 * Adapts a camera's video proxy object to the app's video and camera-feature interfaces,
 * translating capture parameter types through CameraAdapter's two-way map and forwarding start,
 * change and stop calls to the proxy. Two listener bridge containers, built in the constructor
 * from the proxy's add and remove methods, relay the proxy's frame and streaming-state callbacks
 * to the VideoUpdate and VideoStreamingStateChanged events. StartVideo gives the proxy a
 * communicator created at construction before starting the stream. Each Begin method runs its
 * synchronous counterpart through AsyncHelper, and the matching End method completes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace App.Imaging
{
    internal class CameraFeatureVideo : IProxyObjectHolder<ICameraFeatureVideoProxy>, ICameraFeature, ICameraFeatureVideo
    {
        private readonly ListenerBridgeContainer<VideoStreamingUpdateEventArgs,VideoStreamingUpdateListener> videoStreamingUpdateListener;
        private readonly ListenerBridgeContainer<StreamingStateChangedEventArgs,StreamingStateListener> streamingStateChangedListener;
        private readonly ICommunicatorProxy communicator;

        /// <summary>
        /// ProxyObject is assigned first because the containers are built from the proxy's register
        /// and unregister methods, which they receive together with the sensor.
        /// </summary>
        public CameraFeatureVideo(ProxySensor su, ICameraFeatureVideoProxy sv)
        {
            ProxyObject=sv;
            videoStreamingUpdateListener = new ListenerBridgeContainer<VideoStreamingUpdateEventArgs,VideoStreamingUpdateListener>(su,sv.addVideoStreamingUpdateListener,sv.removeVideoStreamingUpdateListener);
            // Built once per feature instance from a configured integer and reused by every
            // StartVideo call.
            communicator = new UdpCommunicatorProxy(ConstantData.GetInt(26));
            streamingStateChangedListener = new ListenerBridgeContainer<StreamingStateChangedEventArgs,StreamingStateListener>(su,sv.addStreamingStateChangedListener,sv.removeStreamingStateChangedListener);
        }

        #region ICameraFeature Implementation
        public CameraFeatureType FeatureType
        {
            get { return CameraFeatureType.Video; }
        }

        public bool IsSupported(CaptureParameterType captureParameterType)
        {
            // Types with no entry in the map are reported unsupported without asking the proxy;
            // mapped types are translated to the proxy's value and the proxy decides.
            if (CameraAdapter.CaptureParameterTypeMap.Map.HasValueForKey(captureParameterType))
                return ProxyObject.isSupported(CameraAdapter.CaptureParameterTypeMap.Map.MapKeyToValue(captureParameterType));

            return false;
        }

        public ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            // Unlike IsSupported, there is no map check first, so an unmapped type goes straight
            // to MapKeyToValue.
            return CameraAdapter.CreateCaptureParameter(ProxyObject.getCaptureParameter(CameraAdapter.CaptureParameterTypeMap.Map.MapKeyToValue(type)));
        }
        
        /// <summary>
        /// Iterated lazily: the proxy is only queried once enumeration begins, and proxy types with
        /// no app-side key are skipped, so the result can be shorter than the proxy's list.
        /// </summary>
        public IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            var vector = ProxyObject.listSupportedCaptureParameterTypes();
            foreach (var element in vector)
            {
                if (CameraAdapter.CaptureParameterTypeMap.Map.HasKeyForValue(element))
                    yield return CameraAdapter.CaptureParameterTypeMap.Map.MapValueToKey(element);
            }
        }
        #endregion

        #region Video Implementation

        /// <summary>
        /// Subscribing and unsubscribing are delegated to the container, which holds the proxy's
        /// registration methods.
        /// </summary>
        public event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate 
        {
            add 
            {
                videoStreamingUpdateListener.Add(value);
            }
            remove 
            {
                videoStreamingUpdateListener.Remove(value);
            }
        }

        public event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged 
        {
            add
            {
                streamingStateChangedListener.Add(value);
            }
            remove
            {
                streamingStateChangedListener.Remove(value);
            }
        }

        public StreamingState VideoStreamingState
        {
            // Uses the map owned by StreamingStateListener in the value-to-key direction to turn
            // the proxy's state into the app's StreamingState.
            get { return StreamingStateListener.StreamingStateMap.Map.MapValueToKey(ProxyObject.getVideoStreamingState()); }
        }

        public void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            if (communicator != null)
            {
                // Set on every start, before startVideo, so the proxy has the communicator when
                // streaming begins.
                ProxyObject.setCommunicator(communicator);
            }
            
            ProxyObject.startVideo(CameraAdapter.ToCaptureParameterVector(captureParameters));
        }

        public IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, object state)
        {
            // The lambda captures the parameter collection, so it is handed to StartVideo only
            // when the action runs, not when BeginStartVideo is called.
            Action action = () =>
            {
                StartVideo(videoCaptureParameters);
            };

            return AsyncHelper.BeginMethod(action, callback, state);
        }

        public void EndStartVideo(IAsyncResult asyncResult)
        {
            // Takes the IAsyncResult returned by BeginStartVideo and completes it through
            // AsyncHelper.
            AsyncHelper.EndMethod(asyncResult);
        }

        public void StopVideo()
        {
            ProxyObject.stopVideo();
        }
        public IAsyncResult BeginStopVideo(AsyncCallback callback, object state)
        {
            Action action = () => 
            {
                StopVideo();
            };

            return AsyncHelper.BeginMethod(action , callback, state);
        }

        public void EndStopVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            // Unlike StartVideo, this does not set the communicator on the proxy before forwarding
            // the new parameters.
            ProxyObject.changeVideo(CameraAdapter.ToCaptureParameterVector(captureParameters));
        }
        public IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            Action action = () =>
            {
                ChangeVideo(captureParameters);
            };

            return AsyncHelper.BeginMethod(action, callback, state);
        }

        public void EndChangeVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        #region IProxyObjectHolder Implementation

        /// <summary>
        /// Assigned only in the constructor; every proxy call in this class goes through it.
        /// </summary>
        public ICameraFeatureVideoProxy ProxyObject  { get; private set; }
 
        #endregion

        #region IProxyUpdater Implementation 

        public void UpdateFromProxy()
        {
        }

        #endregion

        
    }
}
