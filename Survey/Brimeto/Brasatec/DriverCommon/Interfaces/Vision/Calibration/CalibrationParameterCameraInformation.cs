/*
 * Holds the chosen camera for a vision calibration definition and keeps that choice within a fixed
 * set of supported cameras. The constructor takes a snapshot of the supported cameras and rejects
 * a default outside it. The setter checks each new value through IsSupported against the same
 * snapshot, so the current camera always stays a member of that set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Calibration
{
    //==========================================================================
    /// <summary>
    /// This class defines one parameter of <see cref="ICalibrationDefinitionVision"/> definitions. The parameter contains the <see cref="CameraInformation.Id"/> of the camera unit
    /// being pointed to.
    /// </summary>
    public class CalibrationParameterCameraInformation : ICalibrationParameterCameraInformation
    {
        #region [Constructors/Dispose/Close]

        /// <summary>
        /// <see cref="CalibrationParameterCameraInformation"/>.
        /// </summary>
        public CalibrationParameterCameraInformation(CameraInformation defaultCameraInformation, IEnumerable<CameraInformation> supportedCameraInformation)
        {
            // Enumerates the sequence once into an array, so later changes to the caller's source
            // sequence do not change what counts as supported; a null sequence throws here before
            // any check.
            _supportedCameraInformation = supportedCameraInformation.ToArray();

            // Membership uses the default equality of CameraInformation; an empty supported list
            // makes every default fail this check.
            if (!_supportedCameraInformation.Contains(defaultCameraInformation))
            {
                throw new ArgumentException("The default camera information is not supported");
            }

            // Assigned only after the check, so a constructed instance never holds an unsupported
            // camera.
            _cameraInformation = defaultCameraInformation;
        }

        #endregion

        #region [Interface Implementations]

        #region ICalibrationParameterCameraInformation

        /// <summary>
        /// Returns <see cref="CalibrationParameterTypeVision.CameraInformation"/>
        /// </summary>
        public global::Brimeto.Brasatec.Interfaces.Calibration.CalibrationParameterType Type
        {
            get { return CalibrationParameterTypeVision.CameraInformation; }
        }

        //------------------------------------------------------------------

        private readonly CameraInformation[] _supportedCameraInformation;
        /// <summary>
        /// Returns the array taken in the constructor rather than re-reading the original sequence.
        /// </summary>
        public IEnumerable<CameraInformation> ListSupportedCameras()
        {
            return _supportedCameraInformation;
        }

        private CameraInformation _cameraInformation;
        public CameraInformation CameraInformation
        {
            get { return _cameraInformation; }
            set
            {
                // Uses the same membership test as the constructor; if it fails, the previous
                // camera is kept unchanged.
                if (!IsSupported(value))
                {
                    throw new ArgumentException("The camera information is not supported");
                }

                _cameraInformation = value;
            }
        }

        public bool IsSupported(CameraInformation cameraInformation)
        {
            return _supportedCameraInformation.Contains(cameraInformation);
        }
        #endregion

        #endregion
    }
}
