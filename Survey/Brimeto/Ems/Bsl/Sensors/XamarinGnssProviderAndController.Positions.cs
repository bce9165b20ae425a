/*
 * Turns each batch of positioning observations from the GNSS sensor into one GnssPositionReading,
 * and starts and stops that observation stream and an RTK survey. Starting subscribes
 * brasatecPosition_NewPositioningObservations before positioning begins. Each event then fills
 * LatestValue, marks the provider status DataReceived and publishes the reading through
 * OnPositionChanged. Stopping unsubscribes the handler and then ends positioning. The flags
 * positionStarted, positionStarting and positionStopping are shared across these paths, with
 * positionStopping claimed under lockStoppingPosition. Each sensor Begin/End pair is wrapped with
 * Task.Factory.FromAsync, and its outcome is mapped to a ReturnCode; start and stop work only
 * while IsReady is true.
 */
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Definition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Composition;
using Brimeto.Brasatec;
using Brimeto.Ems.Cross;
using Handler = Brimeto.Ems.Cross.Handler;
using Brimeto.Brasatec.Core.Portable;
using System.Threading.Tasks;
using Brimeto.Ems.Bsi.Communication;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using TectonicPlate = Brimeto.Brasatec.Interfaces.Gnss.Rtk.TectonicPlate;
using System.Globalization;
using Brimeto.Ems.Units;

namespace Brimeto.Ems.Bsl.Sensors
{
/// <summary>
/// Xamarin_Gnss_ProviderAndController driver interface implementation
/// </summary>
#pragma warning disable 1591
    internal partial class XamarinGnssProviderAndController
        : DisposableObject, IGnssPositionProvider, IGnssInstrumentController, IGnssInstrumentMonitor
#pragma warning restore 1591
    {
        /// <summary>
        /// Brasatec position changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void brasatecPosition_NewPositioningObservations(object sender, PositioningObservationEventArgs e)
        {
            // The container holds only the observation types the receiver sent in this batch, so
            // every read below is guarded by HasObservation, and a missing type leaves its default
            // in place.
            IObservationContainer ObsContainer = e.GetObservations();

            // These defaults go into the reading when an observation is absent. Empty strings mean
            // no text value. Zero fills most numbers, so a missing DOP or precision cannot be told
            // apart from a real zero.
            string solutionType = "";
            string gpsTime = "";
            string rtkStatus = "";
            // Age of correction starts as NaN rather than 0, so a reading without a correction-age
            // observation stays distinguishable from a correction that is zero milliseconds old.
            double ageOfCorrection = Double.NaN;
            double hRMS = 0;
            double hPrecision = 0;
            double vPrecision = 0;
            double latRadian = 0;
            double lonRadian = 0;
            double height = 0;
            double hdop = 0;
            double vdop = 0;
            double pdop = 0;
            double tdop = 0;
            double gdop = 0;
            int epoch = 0;
            // The reference frame defaults to WGS84 and the plate to None, so the reading always
            // carries a frame and plate name even when the receiver reports no reference system.
            Brimeto.Brasatec.Interfaces.Gnss.Rtk.ReferenceFrame referenceFrame = Brimeto.Brasatec.Interfaces.Gnss.Rtk.ReferenceFrame.WGS84;
            double referenceSystemEpoch = 0;
            TectonicPlate referenceSystemTectonicPlate = Brimeto.Brasatec.Interfaces.Gnss.Rtk.TectonicPlate.None;
            int numOfSatsInUse = 0;
            RTXPositionType rtxPositionType = RTXPositionType.NonRtx;

            // Coordinates are taken as radians here and converted to degrees only when the reading
            // is built; height is passed through unchanged.
            if (ObsContainer.HasObservation<ICoordinateObservation>(ObservationType.Coordinate))
            {
                ICoordinateObservation coordinateObservation
                    = ObsContainer.GetObservation<ICoordinateObservation>(ObservationType.Coordinate);

                latRadian = coordinateObservation.Coordinates.Latitude;
                lonRadian = coordinateObservation.Coordinates.Longitude;
                height = coordinateObservation.Coordinates.Height;
            }

            if (ObsContainer.HasObservation<ICorrectionAgeObservation>(ObservationType.CorrectionAge))
            {
                // TotalMilliseconds turns the TimeSpan age into a double, so an age of 1.5 seconds
                // becomes 1500.
                ageOfCorrection = ObsContainer.GetObservation<ICorrectionAgeObservation>(ObservationType.CorrectionAge).Age.TotalMilliseconds;
            }

            if (ObsContainer.HasObservation<IEpochObservation>(ObservationType.Epoch))
            {
                epoch = ObsContainer.GetObservation<IEpochObservation>(ObservationType.Epoch).Epoch;
            }

            if (ObsContainer.HasObservation<IDilutionOfPrecisionObservation>(ObservationType.DilutionOfPrecision))
            {
                IDilutionOfPrecisionObservation DilutionOfPrecisionObservation =
                ObsContainer.GetObservation<IDilutionOfPrecisionObservation>(ObservationType.DilutionOfPrecision);
                hdop = DilutionOfPrecisionObservation.HDOP;
                vdop = DilutionOfPrecisionObservation.VDOP;
                pdop = DilutionOfPrecisionObservation.PDOP;
            }

            // This block runs after the basic DOP block. When both observations are present, the
            // extended values overwrite HDOP, VDOP and PDOP. GDOP and TDOP come only from this
            // observation, so they stay 0 without it.
            if (ObsContainer.HasObservation<IExtendedDilutionOfPrecisionObservation>(ObservationType.ExtendedDilutionOfPrecision))
            {
                IExtendedDilutionOfPrecisionObservation exDilutionOfPrecisionObservation =
                ObsContainer.GetObservation<IExtendedDilutionOfPrecisionObservation>(ObservationType.ExtendedDilutionOfPrecision);

                hdop = exDilutionOfPrecisionObservation.HDOP;
                vdop = exDilutionOfPrecisionObservation.VDOP;
                pdop = exDilutionOfPrecisionObservation.PDOP;

                gdop = exDilutionOfPrecisionObservation.GDOP;
                tdop = exDilutionOfPrecisionObservation.TDOP;
            }

            if (ObsContainer.HasObservation<IGpsTimeObservation>(ObservationType.GpsTime))
            {
                // The GPS time is stored as an invariant-culture text with whole seconds.
                // GetDateTimeFromPosition later parses it back, so any fractional second is lost
                // in the reading's timestamp.
                gpsTime = ObsContainer.GetObservation<IGpsTimeObservation>(ObservationType.GpsTime).GpsTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }

            if (ObsContainer.HasObservation<ISolutionTypeObservation>(ObservationType.SolutionType))
            {
                solutionType = ObsContainer.GetObservation<ISolutionTypeObservation>(ObservationType.SolutionType).SolutionType.ToString();
            }

            // When an HD solution type is present, it replaces the plain solution type read just
            // above, because this check comes second.
            if (ObsContainer.HasObservation<IHDSolutionTypeObservation>(ObservationType.HDSolutionType))
            {
                solutionType = ObsContainer.GetObservation<IHDSolutionTypeObservation>(ObservationType.HDSolutionType).HDSolutionType.ToString();
            }

            if (ObsContainer.HasObservation<IRmsObservation>(ObservationType.Rms))
            {
                hRMS = ObsContainer.GetObservation<IRmsObservation>(ObservationType.Rms).Rms;
            }

            if (ObsContainer.HasObservation<IPrecisionObservation>(ObservationType.Precision))
            {
                IPrecisionObservation precisionObservation = ObsContainer.GetObservation<IPrecisionObservation>(ObservationType.Precision);
                // Each precision goes through the unit formatter and is parsed back into a double.
                // The reading therefore holds the value as the formatter renders it, not the raw
                // observation value.
                hPrecision = double.Parse(Units.StandardDeviations.Format(precisionObservation.HorizontalPrecision));
                vPrecision = double.Parse(Units.StandardDeviations.Format(precisionObservation.VerticalPrecision));
            }

            if (ObsContainer.HasObservation<IRtkStatusObservation>(ObservationType.RtkStatus))
            {
                rtkStatus = ObsContainer.GetObservation<IRtkStatusObservation>(ObservationType.RtkStatus).RTKErrorStatus.ToString();
            }

            if (ObsContainer.HasObservation<ISatellitesObservation>(ObservationType.Satellites))
            {
                numOfSatsInUse = ObsContainer.GetObservation<ISatellitesObservation>(ObservationType.Satellites).NumberOfSatellites;
            }

            if (ObsContainer.HasObservation<IReferenceSourceObservation>(ObservationType.ReferenceSource))
            {
                IReferenceSourceObservation referenceSourceObservation = ObsContainer.GetObservation<IReferenceSourceObservation>(ObservationType.ReferenceSource);
                var sourceLatitude = referenceSourceObservation.Coordinates.Latitude;
                var sourceLongitude = referenceSourceObservation.Coordinates.Longitude;
                var sourceHeight = referenceSourceObservation.Coordinates.Height;
                var sourceEpoch = referenceSourceObservation.Epoch;
                var sourceReferenceFrame = referenceSourceObservation.ReferenceFrame;
            }
            // The epoch, frame and plate from the reference system replace the defaults set at the
            // top; these three fields come only from this observation.
            if (ObsContainer.HasObservation<IReferenceSystemObservation>(ObservationType.ReferenceSystem))
            {
                IReferenceSystemObservation referenceSystemObservation = ObsContainer.GetObservation<IReferenceSystemObservation>(ObservationType.ReferenceSystem);
                referenceSystemEpoch = referenceSystemObservation.Epoch;
                referenceFrame = referenceSystemObservation.ReferenceFrame;
                referenceSystemTectonicPlate = referenceSystemObservation.TectonicPlate;
            }

            // When no RTX positioning type is reported, the value stays NonRtx and is stored in
            // the reading as its enum name.
            if (ObsContainer.HasObservation<IRTXPositionTypeObservation>(ObservationType.RTXPositioningType))
            {
                rtxPositionType = ObsContainer.GetObservation<IRTXPositionTypeObservation>(ObservationType.RTXPositioningType).RtxPositionType;
            }

            if (ObsContainer.HasObservation<IRTXVelocityObservation>(ObservationType.RTXVelocity))
            {
                IRTXVelocityObservation rtxVelocityObservation = ObsContainer.GetObservation<IRTXVelocityObservation>(ObservationType.RTXVelocity);
                var velocityX = rtxVelocityObservation.X;
                var velocityY = rtxVelocityObservation.Y;
                var velocityZ = rtxVelocityObservation.Z;
            }

            if (ObsContainer.HasObservation<IGeoidUndulationObservation>(ObservationType.GeoidUndulation))
            {
                var geoidUndulationDeviation = ObsContainer.GetObservation<IGeoidUndulationObservation>(ObservationType.GeoidUndulation).Deviation;
            }

            if (ObsContainer.HasObservation<IGroundCoordinateObservation>(ObservationType.GroundCoordinate))
            {
                IGroundCoordinateObservation groundCoordinateObservation =
                ObsContainer.GetObservation<IGroundCoordinateObservation>(ObservationType.GroundCoordinate);
                var latitudeGround = groundCoordinateObservation.Coordinates.Latitude;
                var longitudeGround = groundCoordinateObservation.Coordinates.Longitude;
                var heightGround = groundCoordinateObservation.Coordinates.Height;
            }

            if (ObsContainer.HasObservation<IGroundPrecisionObservation>(ObservationType.GroundPrecision))
            {
                var groundPrecisionObservation = ObsContainer.GetObservation<IGroundPrecisionObservation>(ObservationType.GroundPrecision);
                var hGroundPrecision = double.Parse(Units.StandardDeviations.Format(groundPrecisionObservation.HorizontalPrecision));
                var vGroundPrecision = double.Parse(Units.StandardDeviations.Format(groundPrecisionObservation.VerticalPrecision));
            }

            if (ObsContainer.HasObservation<IMagneticDisturbanceObservation>(ObservationType.MagneticDisturbance))
            {
                IMagneticDisturbanceObservation magneticDisturbanceObservation = 
                ObsContainer.GetObservation<IMagneticDisturbanceObservation>(ObservationType.MagneticDisturbance);
                var magneticDirectionDisturbance = magneticDisturbanceObservation.MagneticDirectionDisturbance;
                var magneticStrengthDisturbance = magneticDisturbanceObservation.MagneticStrengthDisturbance;
            }

            if (ObsContainer.HasObservation<IPositionSigmaObservation>(ObservationType.PositionSigma))
            {
                IPositionSigmaObservation positionSigmaObservation =
                ObsContainer.GetObservation<IPositionSigmaObservation>(ObservationType.PositionSigma);
                var covarianceNE = positionSigmaObservation.CovarianceNE;
                var orientation = positionSigmaObservation.Orientation;
                var semiMajorAxis = positionSigmaObservation.SemiMajorAxis;
                var semiMinorAxis = positionSigmaObservation.SemiMinorAxis;
                var sigmaEast = positionSigmaObservation.SigmaEast;
                var sigmaHeight = positionSigmaObservation.SigmaHeight;
                var sigmaNorth = positionSigmaObservation.SigmaNorth;
            }

            if (ObsContainer.HasObservation<IRatioAtInitializationObservation>(ObservationType.RatioAtInitialization))
            {
                IRatioAtInitializationObservation ratioObservation =
                ObsContainer.GetObservation<IRatioAtInitializationObservation>(ObservationType.RatioAtInitialization);
                var ratio = ratioObservation.Ratio;
            }

            if (ObsContainer.HasObservation<IRtkProgressObservation>(ObservationType.RtkProgress))
            {
                IRtkProgressObservation rtkProgressObservation =
                ObsContainer.GetObservation<IRtkProgressObservation>(ObservationType.RtkProgress);
                var rtkProgressStatus = rtkProgressObservation.RTKProgressStatus;
            }

            if (ObsContainer.HasObservation<ITiltObservation>(ObservationType.Tilt))
            {
                ITiltObservation tiltObservation = ObsContainer.GetObservation<ITiltObservation>(ObservationType.Tilt);
                var pitch = tiltObservation.Pitch;
                var roll = tiltObservation.Roll;
                var yaw = tiltObservation.Yaw;
            }

            if (ObsContainer.HasObservation<ITiltPrecisionObservation>(ObservationType.TiltPrecision))
            {
                ITiltPrecisionObservation tiltPrecisionObservation =
                ObsContainer.GetObservation<ITiltPrecisionObservation>(ObservationType.TiltPrecision);
                var pitchPrecision = double.Parse(Units.StandardDeviations.Format(tiltPrecisionObservation.PitchPrecision));
                var rollPrecision = double.Parse(Units.StandardDeviations.Format(tiltPrecisionObservation.RollPrecision));
                var yawPrecision = double.Parse(Units.StandardDeviations.Format(tiltPrecisionObservation.YawPrecision));
            }

            if (ObsContainer.HasObservation<IVCVObservation>(ObservationType.VCV))
            {
                IVCVObservation vcvObservation = ObsContainer.GetObservation<IVCVObservation>(ObservationType.VCV);
                var vcvUnitVariance = vcvObservation.UnitVariance;
                var vcvXX = vcvObservation.VCVxx;
                var vcvXY = vcvObservation.VCVxy;
                var vcvXZ = vcvObservation.VCVxz;
                var vcvYY = vcvObservation.VCVyy;
                var vcvYZ = vcvObservation.VCVyz;
                var vcvZZ = vcvObservation.VCVzz;
            }

            if (ObsContainer.HasObservation<IVelocityObservation>(ObservationType.Velocity))
            {
                IVelocityObservation velocityObservation = ObsContainer.GetObservation<IVelocityObservation>(ObservationType.Velocity);
                var velocityHeading = velocityObservation.Heading;
                var velocityHorizontal = velocityObservation.Horizontal;
                var velocityVertical = velocityObservation.Vertical;
            }

            // The reading is rebuilt from scratch on each event, so a field missing from this
            // batch does not carry over from the previous reading. The timestamp falls back to
            // DateTimeOffset.MinValue when no GPS time was received. All enum values are stored as
            // their names.
            LatestValue = new GnssPositionReading(GetDateTimeFromPosition(gpsTime), true)
            {
                Latitude = latRadian.ToDegree(),
                Longitude = lonRadian.ToDegree(),
                Height = height,

                RMS = hRMS,
                HPrecision = hPrecision,
                VPrecision = vPrecision,

                HDOP = hdop,
                VDOP = vdop,
                PDOP = pdop,
                GDOP = gdop,
                TDOP = tdop,

                SolutionType = solutionType,
                AgeOfCorrection = ageOfCorrection,
                Epoch = epoch,
                RtkStatus = rtkStatus,

                NumOfSatsInUse = numOfSatsInUse,

                ReferenceSystemEpoch = referenceSystemEpoch,
                RreferenceSystemTectonicPlate = referenceSystemTectonicPlate.ToString(),
                ReferenceSystemReferenceFrame = referenceFrame.ToString(),

                RtxPositionType = rtxPositionType.ToString()
            };

            // The status is set to DataReceived before publishing, so subscribers that check the
            // provider status while handling OnPositionChanged already see data as received.
            ChangePositionStatus(PositionProviderStatus.DataReceived);
            Handler.ProtectedEventHandlerHelper.Publish(OnPositionChanged, LatestValue);
        }

        /// <summary>
        /// Get date time from position
        /// </summary>
        /// <param name="time">time string</param>
        /// <returns>Datetime offset off position</returns>
        private DateTimeOffset GetDateTimeFromPosition(string time)
        {
            DateTime outputTime;
            // Parsing uses the invariant culture, so it matches the yyyy-MM-dd HH:mm:ss text
            // written by the observation handler regardless of device locale. An empty string,
            // used when no GPS time was received, fails to parse.
            if (DateTime.TryParse(time, CultureInfo.InvariantCulture, DateTimeStyles.None, out outputTime))
            {
                // The parsed time carries no zone, so it is marked as UTC. That gives the
                // DateTimeOffset a zero offset instead of the device's local offset.
                return new DateTimeOffset(DateTime.SpecifyKind(outputTime, DateTimeKind.Utc));
            }
            else
            {
                // MinValue is the marker for a reading whose time is unknown; callers must check
                // for it rather than expect an exception.
                return DateTimeOffset.MinValue;
            }
        }

        /// <exclude/>
        public void Stop() 
        {
            // The task from StopPosition is not awaited, so Stop returns as soon as the stop is
            // requested, and the resulting ReturnCode is not seen by the caller.
            StopPosition();
        }

        /// <summary>
        /// Stops the brasatec position. 
        /// </summary>
        /// <returns>Instrument interface ReturnCode</returns>
        private Task<ReturnCode> StopPosition()
        {
            // Stopping is attempted only after a successful start has set positionStarted. A stop
            // while positioning is not running, or is still starting, returns OperationFailed.
            if (positionStarted)
            {
                return StopPositionHandler();
            }

            return Task<ReturnCode>.FromResult(ReturnCode.OperationFailed);
        }

        /// <summary>
        /// Stops the BrasatecPosition asyn.
        /// </summary>
        /// <returns>Instrument interface ReturnCode</returns>
        private Task<ReturnCode> StopPositionHandler()
        {
            // If the sensor is not ready, nothing is touched and InvalidValue is returned; the
            // stopping flag is not claimed in that case.
            if (IsReady)
            {
                IBrasatecPositioning position;

                try
                {
                    // StoppingPosition claims the stop under a lock. A second caller that arrives
                    // while a stop is in flight gets Pending and does not issue another stop to
                    // the sensor.
                    if (StoppingPosition())
                    {
                        return Task<ReturnCode>.FromResult(ReturnCode.Pending);
                    }
                    // The continuation below completes this source, so callers receive a task that
                    // resolves to a ReturnCode instead of the raw FromAsync task.
                    TaskCompletionSource<ReturnCode> tcs = new TaskCompletionSource<ReturnCode>();
                    position = sensor.GetInterface<IBrasatecPositioning>();
                    // The handler is unsubscribed before the stop is issued, so no further
                    // readings are published while the sensor winds down.
                    position.NewPositioningObservations -= brasatecPosition_NewPositioningObservations;

                    var task = Task.Factory.FromAsync(position.BeginStopPositioning, position.EndStopPositioning, null);
                    task.ContinueWith(t =>
                    {
                        // Only RanToCompletion counts as success; a faulted or cancelled stop
                        // takes the else branch.
                        if (t.IsCompleted && (t.Status == TaskStatus.RanToCompletion))
                        {
                            // Clearing positionStarted only on success means a failed stop leaves
                            // positioning marked as running, so a later Stop will try again.
                            positionStarted = false;
                            positionStopping = false;
                            tcs.TrySetResult(ReturnCode.Success);
                        }
                        else
                        {
                            // The stopping claim is released on failure as well, otherwise every
                            // later stop would be answered with Pending.
                            positionStopping = false;
                            tcs.TrySetResult(ReturnCode.OperationFailed);
                        }
                    });

                    return tcs.Task;
                }
                catch (Exception ex)
                {
                    // Releasing the stopping claim here lets a later Stop try again after an
                    // exception thrown while the stop was being set up.
                    positionStopping = false;
                    Log.Logger<XamarinGnssProviderAndController>(this).Error("StopPosition: {0}", ex.Message);
                    return Task<ReturnCode>.FromResult(ReturnCode.InvalidValue);
                }
            }
            else
            {
                return Task<ReturnCode>.FromResult(ReturnCode.InvalidValue);
            }
        }

        /// <summary>
        /// Starts the BrasatecPosition at the report interval.
        /// </summary>
        /// <returns>Instrument interface ReturnCode</returns>
        private Task<ReturnCode> StartPositionHandler()
        {
            // A start requires a ready sensor; otherwise InvalidValue is returned without claiming
            // the starting flag.
            if (IsReady)
            {
                // IsPositionStarting claims the start; a second caller during a start gets Pending.
                if (IsPositionStarting())
                {
                    return Task<ReturnCode>.FromResult(ReturnCode.Pending);
                }

                try
                {
                    IBrasatecPositioning position = sensor.GetInterface<IBrasatecPositioning>();
                    // The handler is subscribed before positioning begins, so observations that
                    // arrive as soon as the sensor starts are not missed.
                    position.NewPositioningObservations += brasatecPosition_NewPositioningObservations;
                    // ReportInterval is taken as milliseconds; a value of 1000 asks the sensor for
                    // a one-second observation interval.
                    return Task.Factory.FromAsync(position.BeginStartPositioning, position.EndStartPositioning, TimeSpan.FromMilliseconds(ReportInterval), null)
                        .ContinueWith(t =>
                        {
                            // positionStarted reflects only a start that ran to completion.
                            // positionStarting is cleared either way, so a later start can be
                            // attempted.
                            positionStarted = t.Status == TaskStatus.RanToCompletion;
                            positionStarting = false;
                            if (!positionStarted)
                            {
                                // On a failed start the subscription made above is removed, so a
                                // sensor that did not start leaves no handler attached.
                                position.NewPositioningObservations -= brasatecPosition_NewPositioningObservations;
                                return ReturnCode.OperationFailed;
                            }
                            // The provider status becomes Enabled only after the sensor confirms
                            // the start; DataReceived follows once the first observations arrive.
                            ChangePositionStatus(PositionProviderStatus.Enabled);
                            return ReturnCode.Success;
                        });
                }
                catch (Exception ex)
                {
                    // The starting claim made by IsPositionStarting is released when setup throws,
                    // so the start can be retried.
                    positionStarting = false;
                    Log.Logger<XamarinGnssProviderAndController>(this).Error("StartPosition: {0}", ex.Message);
                    return Task<ReturnCode>.FromResult(ReturnCode.InvalidValue);
                }
            }

            return Task<ReturnCode>.FromResult(ReturnCode.InvalidValue);
        }

        /// <summary>
        /// Stopping the position.
        /// </summary>
        /// <returns>Stop is currently processing</returns>
        private bool StoppingPosition()
        {
            // The check and the set happen inside one lock, so exactly one concurrent caller gets
            // false and goes on to stop the sensor.
            lock (lockStoppingPosition)
            {
                if (positionStopping)
                {
                    return true;
                }

                // Returning false tells the caller that it now owns the stop. The caller must
                // clear positionStopping when the stop ends, whether it succeeds or fails.
                positionStopping = true;
                return false;
            }
        }

        /// <summary>
        /// Asynchronously starts surveying using the specified settings.
        /// </summary>
        /// <returns>The surveying process.</returns>
        /// <param name="linkParamTypeStr">Link parameter type.</param>
        /// <param name="corrDataSourceTypeStr">Correction data source type.</param>
        /// <param name="apn">APN.</param>
        /// <param name="pin">PIN.</param>
        /// <param name="user">User.</param>
        /// <param name="pwd">Password.</param>
        /// <param name="radioChannelId">Radio channel identifier.</param>
        /// <param name="portExRadio">Port external radio.</param>
        /// <param name="rate">Rate.</param>
        /// <param name="bits">Bits.</param>
        /// <param name="parity">Parity.</param>
        /// <param name="stopbits">Stopbits.</param>
        /// <param name="ip">Ip.</param>
        /// <param name="port">Port.</param>
        /// <param name="userName">User name.</param>
        /// <param name="password">Password.</param>
        /// <param name="correctionFormatStr">Correction format string.</param>
        /// <param name="mountPoint">Mountpoint.</param>
        /// <param name="baseStationIndex">Base station index.</param>
        /// <param name="basePointLat">Base point lat.</param>
        /// <param name="basePointLon">Base point lon.</param>
        /// <param name="basePointH">Base point h.</param>
        /// <param name="basePointName">Base point name.</param>
        /// <param name="basePointCode">Base point code.</param>
        /// <param name="antennaHeight">Antenna height.</param>
        public Task<ReturnCode> StartRtk(string linkParamTypeStr,
                string corrDataSourceTypeStr,
                string apn = "",
                string pin = "",
                string user = "",
                string pwd = "",
                int radioChannelId = -1,
                int portExRadio = -1,
                BaudRate rate = BaudRate.Baud38400,
                CharSize bits = CharSize.Seven,
                Parity parity = Parity.None,
                StopBits stopbits = StopBits.One,
                string ip = "",
                int port = -1,
                string userName = "",
                string password = "",
                string correctionFormatStr = "",
                string mountPoint = "",
                string bluetoothAddr = "",
                int baseStationIndex = -1,
                double basePointLat = -1,
                double basePointLon = -1,
                double basePointH = -1,
                string basePointName = "",
                string basePointCode = "",
                double antennaHeight = -1)
        {
            // Any exception while building settings or starting the survey is logged and reported
            // as OperationFailed. Invalid inputs and a sensor that is not ready give InvalidValue
            // instead.
            try
            {
                if (IsReady)
                {
                    IBrasatecRtkSurvey survey = sensor.GetInterface<IBrasatecRtkSurvey>();
                    // Not sure why but android needs the namespace for Linkparamter type
                    Brimeto.Brasatec.Interfaces.Gnss.Rtk.LinkParameterType linkParamType;
                    // Enum.TryParse is case-sensitive here. It also accepts numeric strings, so a
                    // number such as "5" parses even if no member has that value.
                    if (!Enum.TryParse<Brimeto.Brasatec.Interfaces.Gnss.Rtk.LinkParameterType>(linkParamTypeStr, out linkParamType))
                    {
                        return Task<ReturnCode>.FromResult(ReturnCode.InvalidValue);
                    }

                    Brimeto.Brasatec.Interfaces.Gnss.Rtk.CorrectionDataSourceType corrDataSourceType;
                    if (!Enum.TryParse<Brimeto.Brasatec.Interfaces.Gnss.Rtk.CorrectionDataSourceType>(corrDataSourceTypeStr, out corrDataSourceType))
                    {
                        return Task<ReturnCode>.FromResult(ReturnCode.InvalidValue);
                    }

                    // The link settings (APN and PIN, radio channel or serial line) are built from
                    // the parameters that fit the parsed link type. The -1 and empty-string
                    // defaults stand for values the caller did not supply.
                    var linkParameter = GetLinkParameter(survey, linkParamType, apn, pin, user, pwd, radioChannelId, portExRadio,
                                                         rate, bits, parity, stopbits);

                    // A null link parameter means the combination could not be built, and the
                    // survey is not started.
                    if (linkParameter == null)
                    {
                        return Task<ReturnCode>.FromResult(ReturnCode.InvalidValue);
                    }
                     
                    // The correction source takes the network, mount point, base station and base
                    // point values together with the Bluetooth address. The four empty strings
                    // fill arguments this method has no parameters for.
                    var correctiondatasource = GetCorrectionDataSource(survey, corrDataSourceType, correctionFormatStr,
                                                                       ip, port, userName, password, mountPoint, baseStationIndex,
                                                                       basePointLat, basePointLon, basePointH, basePointName,
                                                                       basePointCode, antennaHeight, "", "", "", "", bluetoothAddr);

                    if (correctiondatasource == null)
                    {
                        return Task<ReturnCode>.FromResult(ReturnCode.InvalidValue);
                    }

                    TaskCompletionSource<ReturnCode> tcs = new TaskCompletionSource<ReturnCode>();

                    // The survey starts with an empty RTK feature list, so no optional features
                    // are requested.
                    var settings = new SurveySettings(linkParameter, correctiondatasource, new List<IRtkFeature>());
                    var task = Task.Factory.FromAsync(survey.BeginStartSurvey, survey.EndStartSurvey, settings, null);
                    task.ContinueWith(t =>
                    {
                        // Only a start that ran to completion yields Success; a faulted or
                        // cancelled start becomes OperationFailed, and no position flags are
                        // changed here.
                        if (t.IsCompleted && (t.Status == TaskStatus.RanToCompletion))
                        {
                            tcs.TrySetResult(ReturnCode.Success);
                        }
                        else
                        {
                            tcs.TrySetResult(ReturnCode.OperationFailed);
                        }
                    });
                    return tcs.Task;
                }

                // A sensor that is not ready gets InvalidValue, the same code as bad input.
                return Task<ReturnCode>.FromResult(ReturnCode.InvalidValue);
            }
            catch (Exception ex)
            {
                // The message is appended to the text rather than passed as a format argument, and
                // only the exception message is logged.
                Log.Logger<XamarinGnssProviderAndController>(this).Error("StartRTK failed " + ex.Message);
                return Task<ReturnCode>.FromResult(ReturnCode.OperationFailed);
            }
        }

    }
}
