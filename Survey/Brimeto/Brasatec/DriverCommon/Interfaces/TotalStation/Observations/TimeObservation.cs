using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Instrument internal time in UTC.
    /// </summary>
    public class TimeObservation: ITimeObservation
    {      
        /// <summary>
        /// Simple constructor.
        /// </summary>
        /// <param name="timeUtc">The instrument time in UTC</param>
        public TimeObservation(DateTime timeUtc)
        {
            // Stored as given. The DateTime Kind is not checked or converted, so callers must
            // already pass UTC.
            TimeUtc = timeUtc;
        }
        #region ITime Members
        
        /// <summary>
        /// The time in UTC of instrument
        /// </summary>
        public DateTime TimeUtc { get; private set; }

        #endregion
    }
}
