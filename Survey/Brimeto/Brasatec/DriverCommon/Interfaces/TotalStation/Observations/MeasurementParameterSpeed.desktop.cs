/*
 * Represents a speed measurement parameter offering standard and tracking modes, and lets a caller
 * choose one through Mode, whose setter checks the value against that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    public class MeasurementParameterSpeed : IMeasurementParameter, IMeasurementParameterMode
    {
        #region Implementation of IMeasurementParameter

        /// <summary>
        /// Gets the type.
        /// </summary>
        public MeasurementParameterType Type
        {
            get { return MeasurementParameterType.Speed; }
        }

        /// <summary>
        /// Lists the supported measurement modes.
        /// </summary>
        public IEnumerable<MeasurementMode> ListSupportedMeasurementModes()
        {
            yield return MeasurementMode.Standard;
            yield return MeasurementMode.Tracking;
        }

        #endregion

        #region Implementation of IMeasurementParameterMode

        /// <summary>
        /// Until Mode is set, this holds the enum's default value, which never passes through the
        /// setter's check.
        /// </summary>
        private MeasurementMode _mode;

        /// <summary>
        ///  Gets and sets the measurement mode
        /// </summary>
        public virtual MeasurementMode Mode
        {
            get { return _mode; }
            set
            {
                // Any mode not yielded above throws before the field is written, so a rejected
                // value leaves the previous mode in place.
                if (ListSupportedMeasurementModes().Contains(value) == false)
                {
                    throw new ArgumentException("The supplied measurement mode argument is invalid", "value");
                }
                _mode = value;
            }
        }

        #endregion
    }
}
