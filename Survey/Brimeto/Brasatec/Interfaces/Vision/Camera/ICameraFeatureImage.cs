/*
 * Still-image feature: CaptureImage returns an ICapture, optionally shaped by image capture
 * parameters, and BeginCaptureImage does the same asynchronously, with EndCaptureImage taking its
 * IAsyncResult to return the capture.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
	public interface ICameraFeatureImage : ICameraFeature
	{
		ICapture CaptureImage();
		ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters);
		IAsyncResult BeginCaptureImage(AsyncCallback callback, object state);
		IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters, AsyncCallback callback, object state);
		ICapture EndCaptureImage(IAsyncResult asyncResult);
	}
}
