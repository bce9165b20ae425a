using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Focus;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Focus
{
    //==========================================================================
    /// <summary>
    /// Baseclass describing the focus feature of a camera.
    /// </summary>
    public abstract class CameraFeatureFocusBase : ICameraFeature, ICameraFeatureFocus
    {
        #region [Properties]

        private FocusState _currentFocusState;
        /// <summary>
        /// Indicates whether the current camera is focused
        /// </summary>
        public virtual FocusState CurrentFocusState
        {
            get { return _currentFocusState; }
            protected set
            {
                // The event fires on every set, even when the new state equals the old one, and it
                // runs on the thread doing the set, which may be a worker thread of an
                // asynchronous call.
                _currentFocusState = value;

                // The handler is read twice, so a handler removed on another thread between the
                // check and the call can leave a null delegate to be invoked.
                if (FocusStateChanged != null)
                    FocusStateChanged(this, new FocusStateChangedEventArgs(_currentFocusState));
            }
        }

        private FocusMode _currentFocusMode;
        /// <summary>
        /// The current focus mode of the camera feature.
        /// </summary>
        public FocusMode FocusMode
        {
            get { return _currentFocusMode; }
            set
            {
                //Only change focus mode if it is different than what we already know about
                if (_currentFocusMode != value)
                {
                    // The driver is called before the cache is updated, so if ChangeFocusMode
                    // throws, the cached mode keeps its old value and a retry calls the driver
                    // again.
                    ChangeFocusMode(value);
                    _currentFocusMode = value;
                }
            }
        }

        /// <summary>
        /// These bounds are only stored here; SetFocus implementations decide whether positions
        /// outside them are rejected.
        /// </summary>
        private int _minimalStepperPosition;
        /// <summary>
        /// When setting stepper position, this will be the minimal value allowed
        /// </summary>
        public int MinimalStepperPosition
        {
            get { return _minimalStepperPosition; }
            protected set { _minimalStepperPosition = value; }
        }

        private int _maximalStepperPosition;
        /// <summary>
        /// When setting stepper position, this will be the maximal value allowed
        /// </summary>
        public int MaximalStepperPosition
        {
            get { return _maximalStepperPosition; }
            protected set { _maximalStepperPosition = value; }
        }

        #endregion

        #region [Public Methods]

        #region SetFocus

        //----------------------------------------------------------------------
        /// <summary>
        /// Starts an asynchronous operation to focus the camera.
        /// </summary>
        /// <param name="stepperPosition">Stepper position int the camera.</param>
        /// <param name="callback">Function called, when setting ist done.</param>
        /// <param name="state">State of the current set operation.</param>
        /// <returns>Asynchronous result containing a call back handler function when an result is available.</returns>
        public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback, object state)
        {
            // The work runs through AsyncHelper, so any exception from SetFocus is expected to
            // surface when EndSetFocus is called rather than here.
            return AsyncHelper.BeginMethod<int>(SetFocus, stepperPosition, callback, state);
        }
        /// <summary>
        /// Starts an asynchronous operation to focus the camera.
        /// </summary>
        /// <param name="stepperPosition">Stepper position int the camera.</param>
        /// <param name="callback">Function called, when setting ist done.</param>
        /// <returns>Asynchronous result containing a call back handler function when an result is available.</returns>
        public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback)
        {
            return BeginSetFocus(stepperPosition, callback, null);
        }
        /// <summary>
        /// End a call to <see cref="BeginSetFocus(int,AsyncCallback,object)"/>
        /// </summary>
        /// <param name="asyncResult">The result object returned by <see cref="BeginSetFocus(int,AsyncCallback,object)"/>.</param>
        public void EndSetFocus(IAsyncResult asyncResult)
        {
            // Must receive the result returned by BeginSetFocus; this is where the caller waits
            // for completion and sees any failure.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        #region GetFocus

        //----------------------------------------------------------------------
        /// <summary>
        /// Starts an asynchronous task to get the camera focus.
        /// </summary>
        /// <param name="callback">UI thread used to call focus gets done.</param>
        /// <param name="state">State object to be passed to the callback.</param>
        /// <returns>Reference to an IAsyncResult object.</returns>
        public IAsyncResult BeginGetFocus(AsyncCallback callback, object state)
        {
            // GetFocus takes no argument, so the overload without a parameter value is used.
            return AsyncHelper.BeginMethod<int>(GetFocus, callback, state);
        }
        /// <summary>
        /// Starts an asynchronous task to get the camera focus.
        /// </summary>
        /// <param name="callback">UI thread used to call focus gets done.</param>
        /// <returns>Reference to an IAsyncResult object.</returns>
        public IAsyncResult BeginGetFocus(AsyncCallback callback)
        {
            return BeginGetFocus(callback, null);
        }
        /// <summary>
        /// End focus asynchronous call.
        /// </summary>
        /// <param name="asyncResult">IAsyncResult returned from BeginGetFocus method.</param>
        /// <returns>Stepper motor position.</returns>
        public int EndGetFocus(IAsyncResult asyncResult)
        {
            // The type argument must match the int used in BeginGetFocus.
            return AsyncHelper.EndMethod<int>(asyncResult);
        }

        #endregion

        #region FocusToDistance

        //----------------------------------------------------------------------
        /// <summary>
        /// Starts an asynchronous task to set the focus of a camera to a distance.
        /// </summary>
        /// <param name="distance">Distance in meters that we want to focus.</param>
        /// <param name="callback">UI thread used to call focus gets done.</param>
        /// <param name="state">State object to be passed to the callback.</param>
        /// <returns>Reference to an IAsyncResult object.</returns>
        public virtual IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback, object state)
        {
            // Virtual so that a driver can replace the asynchronous path for distance focusing,
            // while the abstract FocusToDistance still does the work in the default path.
            return AsyncHelper.BeginMethod<double>(FocusToDistance, distance, callback, state);
        }
        /// <summary>
        /// Starts an asynchronous task to set the focus of a camera to a distance.
        /// </summary>
        /// <param name="distance">Distance in meters that we want to focus.</param>
        /// <param name="callback">UI thread used to call focus gets done.</param>
        /// <returns>Reference to an IAsyncResult object.</returns>
        public virtual IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback)
        {
            return BeginFocusToDistance(distance, callback, null);
        }
        /// <summary>
        /// End focus asynchronous call.
        /// </summary>
        /// <param name="asyncResult">IAsyncResult returned from BeginFocusToDistance method.</param>
        public virtual void EndFocusToDistance(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        #region GetCurrentFocusDistance

        //----------------------------------------------------------------------
        /// <summary>
        /// Starts an asynchronous task to get the distance that the camera is focused to.
        /// </summary>
        /// <param name="callback">UI thread used to call focus gets done.</param>
        /// <param name="state">State object to be passed to the callback.</param>
        /// <returns>Reference to an IAsyncResult object.</returns>
        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback, object state)
        {
            // The result is typed double to match GetCurrentFocusDistance;
            // EndGetCurrentFocusDistance must read it as double.
            return AsyncHelper.BeginMethod<double>(GetCurrentFocusDistance, callback, state);
        }
        /// <summary>
        /// Starts an asynchronous task to get the distance that the camera is focused to.
        /// </summary>
        /// <param name="callback">UI thread used to call focus gets done.</param>
        /// <returns>Reference to an IAsyncResult object.</returns>
        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback)
        {
            return BeginGetCurrentFocusDistance(callback, null);
        }
        /// <summary>
        /// End get current focus distance asynchronous call.
        /// </summary>
        /// <param name="asyncResult">IAsyncResult returned from BeginGetCurrentFocusDistance method.</param>
        /// <returns>The distance in meters.</returns>
        public double EndGetCurrentFocusDistance(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<double>(asyncResult);
        }

        #endregion

        #region SetFocus & GetFocus

        //----------------------------------------------------------------------
        /// <summary>
        /// Moves the stepper motor to predefined position.
        /// </summary>
        /// <param name="stepperPosition">Stepper position of the camera</param>
        public abstract void SetFocus(int stepperPosition);

        //----------------------------------------------------------------------
        /// <summary>
        /// Gets the stepper motor position of the stepper motor in the camera
        /// </summary>
        /// <returns>Position of the stepper motor inside of the camera</returns>
        public abstract int GetFocus();

        #endregion

        #region ChangeFocusMode & FocusToDistance & GetCurrentFocusDistance

        //----------------------------------------------------------------------
        /// <summary>
        /// Method used to change the focus operation mode of a camera.
        /// </summary>
        /// <param name="mode">New focus mode of the camera.</param>
        protected abstract void ChangeFocusMode(FocusMode mode);

        //----------------------------------------------------------------------
        /// <summary>
        /// Tries to focus the camera to an object at a defined distance.
        /// </summary>
        /// <param name="distance">Distance in meters</param>
        public abstract void FocusToDistance(double distance);

        //----------------------------------------------------------------------
        /// <summary>
        /// Gets the current focus distance of the camera.
        /// </summary>
        /// <returns>The distance in meters that the camera is focused.</returns>
        public abstract double GetCurrentFocusDistance();

        #endregion

        #region ICameraFeature.IsSupported/CreateCaptureParameter/ListSupportedCaptureParameterTypes
        /// <summary>
        /// Checks if specified capture parameter type is supported
        /// </summary>
        /// <param name="captureParameterType">The capture parameter type.</param>
        /// <returns>Returns true if specified feature is supported</returns>
        public abstract bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        /// Creates the specified capture parameter.
        /// </summary>
        /// <param name="type">The capture parameter type</param>
        /// <returns>Returns created capture parameter</returns>
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        /// <summary>
        /// Lists the supported capture parameter types.
        /// </summary>
        /// <returns>Returns list with supported capture parameter types</returns>
        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
        #endregion

        #endregion

        #region [Interface Implementations]

        #region ICameraFeatureFocus Members

        /// <summary>
        /// Raised from the CurrentFocusState setter.
        /// </summary>
        public event EventHandler<FocusStateChangedEventArgs> FocusStateChanged;
        #endregion

        #region ICameraFeature Members

        public CameraFeatureType FeatureType
        {
            // This fixed type is what CameraBase.GetFeature matches on, so a camera must expose at
            // most one focus feature.
            get { return CameraFeatureType.Focus; }
        }

        #endregion

        #endregion
    }
}
