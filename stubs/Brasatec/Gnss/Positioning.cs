// Stand-in for the vendor SDK runtime (see Brasatec.csproj): positioning and its observations.
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Core.Portable;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Starts and stops the stream of positions; each epoch comes as NewPositioningObservations.
    /// </summary>
    public interface IBrasatecPositioning : IBrasatecInterface
    {
        event EventHandler<PositioningObservationEventArgs> NewPositioningObservations;

        IAsyncResult BeginStartPositioning(TimeSpan interval, AsyncCallback callback, object state);

        void EndStartPositioning(IAsyncResult asyncResult);

        IAsyncResult BeginStopPositioning(AsyncCallback callback, object state);

        void EndStopPositioning(IAsyncResult asyncResult);

        IList<PositioningParameterType> ListSupportedPositioningParameterTypes();
    }

    public class PositioningObservationEventArgs : EventArgs
    {
        private readonly IObservationContainer observations;

        public PositioningObservationEventArgs(IObservationContainer observations)
        {
            this.observations = observations;
        }

        public IObservationContainer GetObservations()
        {
            return observations;
        }
    }

    public enum PositioningParameterType { MotionState, PositionRate }

    public enum MotionState { Static, Kinematic }

    public enum PositionRate { OneHz, FiveHz, TenHz }

    public enum SolutionType { None, Autonomous, Differential, RTKFloat, RTKFixed, RTX, SBAS }

    public enum HDSolutionType { None, HDRTK }

    public enum RTKErrorStatus { None }

    public enum RTKProgressStatus { None }

    public enum RTXPositionType { NonRtx, Rtx }

    public enum ObservationType
    {
        Coordinate, CorrectionAge, Epoch, DilutionOfPrecision, ExtendedDilutionOfPrecision, GpsTime, SolutionType,
        HDSolutionType, Rms, Precision, RtkStatus, Satellites, ReferenceSource, ReferenceSystem, RTXPositioningType,
        RTXVelocity, GeoidUndulation, GroundCoordinate, GroundPrecision, MagneticDisturbance, PositionSigma,
        RatioAtInitialization, RtkProgress, Tilt, TiltPrecision, VCV, Velocity
    }

    public interface ICoordinateObservation { Coordinates Coordinates { get; } }

    public interface ICorrectionAgeObservation { TimeSpan Age { get; } }

    public interface IEpochObservation { int Epoch { get; } }

    public interface IDilutionOfPrecisionObservation { double HDOP { get; } double VDOP { get; } double PDOP { get; } }

    public interface IExtendedDilutionOfPrecisionObservation : IDilutionOfPrecisionObservation { double GDOP { get; } double TDOP { get; } }

    public interface IGpsTimeObservation { DateTime GpsTime { get; } }

    public interface ISolutionTypeObservation { SolutionType SolutionType { get; } }

    public interface IHDSolutionTypeObservation { HDSolutionType HDSolutionType { get; } }

    public interface IRmsObservation { double Rms { get; } }

    public interface IPrecisionObservation { double HorizontalPrecision { get; } double VerticalPrecision { get; } }

    public interface IRtkStatusObservation { RTKErrorStatus RTKErrorStatus { get; } }

    public interface ISatellitesObservation { int NumberOfSatellites { get; } }

    public interface IReferenceSourceObservation { Coordinates Coordinates { get; } double Epoch { get; } ReferenceFrame ReferenceFrame { get; } }

    public interface IReferenceSystemObservation { double Epoch { get; } ReferenceFrame ReferenceFrame { get; } TectonicPlate TectonicPlate { get; } }

    public interface IRTXPositionTypeObservation { RTXPositionType RtxPositionType { get; } }

    public interface IRTXVelocityObservation { double X { get; } double Y { get; } double Z { get; } }

    public interface IGeoidUndulationObservation { double Deviation { get; } }

    public interface IGroundCoordinateObservation { Coordinates Coordinates { get; } }

    public interface IGroundPrecisionObservation : IPrecisionObservation { }

    public interface IMagneticDisturbanceObservation { double MagneticDirectionDisturbance { get; } double MagneticStrengthDisturbance { get; } }

    public interface IPositionSigmaObservation
    {
        double CovarianceNE { get; }
        double Orientation { get; }
        double SemiMajorAxis { get; }
        double SemiMinorAxis { get; }
        double SigmaEast { get; }
        double SigmaHeight { get; }
        double SigmaNorth { get; }
    }

    public interface IRatioAtInitializationObservation { double Ratio { get; } }

    public interface IRtkProgressObservation { RTKProgressStatus RTKProgressStatus { get; } }

    public interface ITiltObservation { double Pitch { get; } double Roll { get; } double Yaw { get; } }

    public interface ITiltPrecisionObservation { double PitchPrecision { get; } double RollPrecision { get; } double YawPrecision { get; } }

    public interface IVCVObservation
    {
        double UnitVariance { get; }
        double VCVxx { get; }
        double VCVxy { get; }
        double VCVxz { get; }
        double VCVyy { get; }
        double VCVyz { get; }
        double VCVzz { get; }
    }

    public interface IVelocityObservation { double Heading { get; } double Horizontal { get; } double Vertical { get; } }
}
