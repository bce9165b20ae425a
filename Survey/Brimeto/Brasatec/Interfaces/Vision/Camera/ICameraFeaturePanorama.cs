/*
 * Panorama feature: a run is started with a sequence of panoramic capture parameters and stopped
 * on demand, either blocking or through Begin/End pairs whose IAsyncResult goes from Begin to the
 * matching End. While a run is active, events report state changes, images and status updates, and
 * State reads as Running or NotRunning.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
	public interface ICameraFeaturePanorama : ICameraFeature
	{
		event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;
		event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;
		event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;
		PanoramaState State { get; }
		void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);
		IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback, object state);
		IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback);
		void EndStartPanorama(IAsyncResult asyncResult);
		void StopPanorama();
		IAsyncResult BeginStopPanorama(AsyncCallback callback, object state);
		IAsyncResult BeginStopPanorama(AsyncCallback callback);
		void EndStopPanorama(IAsyncResult asyncResult);
		/// <summary>
		/// Takes the same parameter sequence as StartPanorama and returns an estimate with
		/// progress, time and image counts.
		/// </summary>
		IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);
	}
}
