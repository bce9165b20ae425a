/*
 * Receives video frame callbacks from the driver proxy and raises them as
 * VideoStreamingUpdateEventArgs to one stored handler, wrapping each proxy image capture in an
 * ImageCapture. Exceptions from the handler are logged through the owning sensor and passed to
 * EventHandlerExceptionNotifier rather than propagating back into the proxy.
 */
using System;

using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Video;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace App.Imaging
{
    internal class VideoStreamingUpdateListener : IVideoStreamingUpdateListenerProxy, IListenerBridge<VideoStreamingUpdateEventArgs>
    {
        #region IListenerBridge Implementation 
       
        SensorBase m_owner;
        public SensorBase SensorBase
        {
            get { return m_owner; }
            set { m_owner = value; }
        }

        EventHandler<VideoStreamingUpdateEventArgs> m_eventHandler;
        public EventHandler<VideoStreamingUpdateEventArgs> EventHandler
        {
            get { return m_eventHandler; }
            set { m_eventHandler = value;  }
        }

        #endregion 

        
        public override void videoStreamigUpdate(VideoStreamingUpdateEventProxy arg0)
        {
            // Copying the handler to a local means a concurrent reset of EventHandler between the
            // null check and the call cannot cause a null invocation.
            var videoStreamingUpdateHandler = EventHandler; 
            if (videoStreamingUpdateHandler != null)
            {
                // The image is wrapped only when a handler is set, so frames with no subscriber
                // are not converted.
                var imageCapture = new ImageCapture(arg0.getImageCapture());
                try
                {
                    videoStreamingUpdateHandler(this, new VideoStreamingUpdateEventArgs(imageCapture));
                }
                catch (System.Exception ex)
                {
                    this.SensorBase.ErrorLog("VideoStreamingUpdateListener.videoStreamingUpdate: Failed to notify listener of new video event",ex,"Exception occured in Data Controller" );
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
                }
            }
        }
    }
}
