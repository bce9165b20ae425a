/*
 * Base class for a camera's video feature. Subclasses supply starting, stopping and changing the
 * stream and the capture-parameter queries, while the base supplies shared plumbing. Subscriptions
 * to the update and state events are added and removed with a lock-free compare-and-swap loop on
 * private event fields. Subclasses raise updates through OnVideoUpdate and report state by
 * assigning VideoStreamingState. The Begin/End pairs wrap the abstract operations through
 * AsyncHelper.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Video;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces;
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Video
{
    public abstract class CameraFeatureVideoBase : ICameraFeatureVideo
    {
		public abstract void StartVideo(System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IVideoCaptureParameter> captureParameters);
		public abstract void StopVideo();
		public abstract void ChangeVideo(System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IVideoCaptureParameter> captureParameters);

		public abstract bool IsSupported (CaptureParameterType captureParameterType);
		public abstract ICaptureParameter CreateCaptureParameter (CaptureParameterType type);
		public abstract System.Collections.Generic.IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes ();

		/// <summary>
		/// Delegates are immutable, so each pass builds a new combined delegate from the value it
		/// read. It stores that delegate only if the field still holds the same value. If another
		/// thread changed the field in the meantime, CompareExchange returns the newer value and
		/// the loop retries from it, so no concurrent subscription is lost.
		/// </summary>
		public event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate
		{
			add
			{
				EventHandler<VideoStreamingUpdateEventArgs> original, current;
				original = videoUpdate;
				//loop until EventHandler is successfully updated
				do
				{
					current = original;
					EventHandler<VideoStreamingUpdateEventArgs> updated = current + value;
					
					//updates the EventHandler to the most recent value
					original = System.Threading.Interlocked.CompareExchange(ref videoUpdate, updated, current);
					
				}
				while (original != current); 
			}
			remove
			{
				EventHandler<VideoStreamingUpdateEventArgs> original, current;
				original = videoUpdate;
				//loop until EventHandler is successfully updated
				do
				{
					current = original;
					// Removing a handler that is not subscribed leaves the delegate unchanged.
					// Removing the last handler yields null, which OnVideoUpdate treats as having
					// no subscribers.
					EventHandler<VideoStreamingUpdateEventArgs> updated = current - value;
					
					//updates the EventHandler to the most recent value
					original = System.Threading.Interlocked.CompareExchange(ref videoUpdate, updated, current);
					
				}
				while (original != current);
			}
		}

		/// <summary>
		/// Uses the same compare-exchange loop as VideoUpdate, applied to the state-changed field.
		/// </summary>
		public event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged {
			add {
				EventHandler<StreamingStateChangedEventArgs> original, current;
				original = videoStreamingStateChanged;
				//loop until EventHandler is successfully updated
				do {
					current = original;
					EventHandler<StreamingStateChangedEventArgs> updated = current + value;


					//updates the EventHandler to the most recent value
					original = System.Threading.Interlocked.CompareExchange (ref videoStreamingStateChanged, updated, current);

				}
				while (original != current); 
			}
			remove {
				EventHandler<StreamingStateChangedEventArgs> original, current;
				original = videoStreamingStateChanged;
				//loop until EventHandler is successfully updated
				do {
					current = original;
					EventHandler<StreamingStateChangedEventArgs> updated = current - value;


					//updates the EventHandler to the most recent value
					original = System.Threading.Interlocked.CompareExchange (ref videoStreamingStateChanged, updated, current);

				}
				while (original != current);
			}
		}
		/// <summary>
		/// Only subclasses can set the state. Assigning the current value again is ignored, so
		/// setting the same state twice raises only one event.
		/// </summary>
		public StreamingState VideoStreamingState { get { return this.videoStreamingState;} protected set{ 
				if (value != videoStreamingState) {
					videoStreamingState = value;

					//Event will be null if no subscribers
					if (videoStreamingStateChanged != null) {
						videoStreamingStateChanged (this, new StreamingStateChangedEventArgs (videoStreamingState));
					}
		}
		}}
		/// <summary>
		/// Each Begin method hands the matching abstract operation and its arguments to
		/// AsyncHelper. The IAsyncResult it returns is what the paired End method expects. These
		/// methods are virtual so a driver can replace them.
		/// </summary>
		public virtual IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, Object state) {
			return AsyncHelper.BeginMethod (StartVideo, videoCaptureParameters, callback, state);
		}
		public virtual void EndStartVideo(IAsyncResult asyncResult){
			AsyncHelper.EndMethod(asyncResult);
		}
		public virtual IAsyncResult BeginStopVideo(AsyncCallback callback, Object state) {
			return AsyncHelper.BeginMethod (StopVideo, callback, state);
		}
		public virtual void EndStopVideo(IAsyncResult asyncResult){
			AsyncHelper.EndMethod(asyncResult);
		}
		public virtual IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, Object state) {
			return AsyncHelper.BeginMethod (ChangeVideo, captureParameters, callback, state);
		}
		public virtual void EndChangeVideo(IAsyncResult asyncResult){
			AsyncHelper.EndMethod(asyncResult);
		}
		#region ICameraFeatureVideo implementation

    

		public CameraFeatureType FeatureType
		{
			get { return CameraFeatureType.Video; }
		}
		#endregion

		/// <summary>
		/// Subclasses call this to deliver each video update to subscribers, passing their event
		/// arguments through unchanged.
		/// </summary>
		protected void OnVideoUpdate(VideoStreamingUpdateEventArgs eventArgs) 
		{
			// The field is read once, so a handler removed after that read may
			// still be invoked.
			EventHandler<VideoStreamingUpdateEventArgs> handler = videoUpdate;
			if (handler != null) {
				handler (this, eventArgs);
			}
		}

		/// <summary>
		/// Backing field for VideoUpdate. Declaring it as a private event gives a field that
		/// Interlocked.CompareExchange can take by ref.
		/// </summary>
		private event EventHandler<VideoStreamingUpdateEventArgs> videoUpdate;

		/// <summary>
		/// Starts as Undefined, so the first assignment of any other state raises
		/// VideoStreamingStateChanged.
		/// </summary>
		StreamingState videoStreamingState = StreamingState.Undefined;

		private event EventHandler<StreamingStateChangedEventArgs> videoStreamingStateChanged;


    }
}
