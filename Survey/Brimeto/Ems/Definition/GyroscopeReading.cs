using System;
using System.Globalization;
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// Gyroscope sensor reading.
    /// </summary>
    [Code(Developers.Peter | Developers.Joshua | Developers.Alex)]
    public class GyroscopeReading : SensorReadingBase
    {

        /// <summary>
        /// Gets the Palstance x.
        /// </summary>
        /// <value>The palstance x.</value>
        public double Palstance_X { get; private set; }

        /// <summary>
        /// Gets the Palstance y.
        /// </summary>
        /// <value>The palstance y.</value>
        public double Palstance_Y { get; private set; }

        /// <summary>
        /// Gets the Palstance z.
        /// </summary>
        /// <value>The palstance z.</value>
        public double Palstance_Z { get; private set; }


        /// <summary>
        /// The three angular rates are fixed at construction and cannot be changed afterwards.
        /// </summary>
        public GyroscopeReading(double x, double y, double z, DateTimeOffset timeStamp, bool isValid)
            : base(timeStamp, isValid)
        {
            Palstance_X = x;
            Palstance_Y = y;
            Palstance_Z  = z;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="GyroscopeReading"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="GyroscopeReading"/>.</returns>
        public override string ToString()
        {
            // The invariant culture fixes the number format. Each value is written on its own
            // line.
            return String.Format(CultureInfo.InvariantCulture, "[Gyroscope:\n Palstance_X={0},\n Palstance_Y={1},\n Palstance_Z={2},\n Time={3}\n IsValid={4}\n]",
                this.Palstance_X, this.Palstance_Y, this.Palstance_Z, this.TimeStamp, this.IsValid);
        }

    }
}
