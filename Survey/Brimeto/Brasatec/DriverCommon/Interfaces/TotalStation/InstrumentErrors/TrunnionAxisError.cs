using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    /// <summary>
    /// Instrument error describing the angle error of the trunion axis
    /// </summary>
    public class TrunnionAxisError: ITrunnionAxisError
    {
        /// <summary>
        /// The angle error
        /// </summary>
        public double Angle
        {
            // Unlike the other error and correction types here, the setter is public, so the angle
            // can change after construction.
            get; set;
        }

        /// <summary>
        /// Simple constructor
        /// </summary>
        /// <param name="angle">The angle error</param>
        public TrunnionAxisError(double angle)
        {
            // No unit or range check is made.
            Angle = angle;
        }
    }
}
