/*
 * Focus feature of a camera: focus is set either by stepper position or by distance, can be read
 * back as either, and FocusMode switches between manual and automatic. The stepper range is
 * reported by the Minimal and Maximal stepper position properties. Every operation comes as a
 * blocking call plus Begin/End methods in the async result pattern, where the IAsyncResult
 * returned by a Begin call is handed to the matching End call to collect the result.
 * FocusStateChanged reports moves between idle and focusing.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.Focus;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
	public interface ICameraFeatureFocus : ICameraFeature
	{
		event EventHandler<FocusStateChangedEventArgs> FocusStateChanged;
		FocusState CurrentFocusState { get; }
		FocusMode FocusMode { get; set; }
		int MinimalStepperPosition { get; }
		int MaximalStepperPosition { get; }
		void SetFocus(int stepperPosition);
		IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback, object state);
		IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback);
		void EndSetFocus(IAsyncResult asyncResult);
		int GetFocus();
		IAsyncResult BeginGetFocus(AsyncCallback callback, object state);
		IAsyncResult BeginGetFocus(AsyncCallback callback);
		int EndGetFocus(IAsyncResult asyncResult);
		double GetCurrentFocusDistance();
		IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback, object state);
		IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback);
		double EndGetCurrentFocusDistance(IAsyncResult asyncResult);
		void FocusToDistance(double distance);
		IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback, object state);
		IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback);
		void EndFocusToDistance(IAsyncResult asyncResult);
	}
}
