/*
 * Holds one GNSS position fix on top of the time stamp and validity from SensorReadingBase. It
 * carries geographic coordinates, optional grid east/north/elevation, quality figures such as DOP
 * and precision, and reference-system details. The full constructor sets every double to NaN so an
 * unset measure can be told apart from a real zero. The short constructor skips those defaults.
 * ToString gives a compact, culture-invariant summary.
 */
using System;
using System.Globalization;
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Definition
{
    [Code(Developers.Peter)]
    class GnssPositionReading : SensorReadingBase, IGnssPositionReading
    {
        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public double Height { get; set; }

        public string SolutionType { get; set; }

        public string Datum { get; set; }

        public string RtkStatus { get; set; }

        public double HVelocity { get; set; }

        public double VVelocity { get; set; }

        public double Heading { get; set; }

        public GnssPositionDimension Dimension { get; set; }

        public double AgeOfCorrection { get; set; }

        public int Epoch { get; set; }

        public int NumOfEpochs { get; set; }

        public int NumOfSatsInUse { get; set; }

        public double ClockOffset { get; set; }

        public double ClockDrift { get; set; }

        public double GDOP { get; set; }

        public double PDOP { get; set; }

        public double HDOP { get; set; }

        public double VDOP { get; set; }

        public double TDOP { get; set; }

        public double HPrecision { get; set; }

        public double VPrecision { get; set; }

        public double RMS { get; set; }

        public double East { get; set; }

        public double North { get; set; }

        public double Elevation { get; set; }

        /// <summary>
        /// True only when none of East, North and Elevation counts as a default value for
        /// Defaults.IsDefaultValue; one such coordinate makes the whole grid triple unusable.
        /// </summary>
        public bool IsNEECalculated
        {
            get
            {
                return !Brimeto.Ems.Cross.Defaults.IsDefaultValue(East) && !Brimeto.Ems.Cross.Defaults.IsDefaultValue(North) && !Brimeto.Ems.Cross.Defaults.IsDefaultValue(Elevation);
            }
        }




        public double HeightCorrection {get;set;}

        public string ReferenceSystemReferenceFrame { get; set; }

        public double ReferenceSystemEpoch { get; set; }

        public string RreferenceSystemTectonicPlate { get; set; }

        public string RtxPositionType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GnssPositionReading"/> class.
        /// </summary>
        /// <param name="timeStamp">Time stamp.</param>
        public GnssPositionReading(DateTimeOffset timeStamp, bool isValid) : base(timeStamp, isValid) 
        {
            // All 22 double properties start as NaN. RtxPositionType is not set here and stays
            // null.
            this.AgeOfCorrection = double.NaN;
            this.ClockDrift = double.NaN;
            this.ClockOffset = double.NaN;
            this.GDOP = double.NaN;
            this.HDOP = double.NaN;
            this.Heading = double.NaN;
            this.Height = double.NaN;
            this.HeightCorrection = double.NaN;
            this.HPrecision = double.NaN;
            this.HVelocity = double.NaN;
            this.ReferenceSystemEpoch = double.NaN;
            this.Latitude = double.NaN;
            this.East = double.NaN;
            this.Elevation = double.NaN;
            this.North = double.NaN;
            this.Longitude = double.NaN;
            this.PDOP = double.NaN;
            this.RMS = double.NaN;
            this.TDOP = double.NaN;
            this.VDOP = double.NaN;
            this.VPrecision = double.NaN;
            this.VVelocity = double.NaN;
            // A fresh fix counts as one epoch with no satellites, labelled "Autonomous" until a
            // parser overwrites SolutionType.
            this.Dimension = GnssPositionDimension.LatLonHgt;
            this.Epoch = 0;
            this.NumOfEpochs = 1;
            this.NumOfSatsInUse = 0;
            this.Datum = "";
            this.RtkStatus = "";
            this.SolutionType = "Autonomous";
            this.RreferenceSystemTectonicPlate = "";
            this.ReferenceSystemReferenceFrame = String.Empty;
        }

        /// <summary>
        /// Takes the local clock for the time stamp and sets none of the defaults above, so doubles
        /// read 0, strings null, NumOfEpochs 0 and Dimension its enum default.
        /// </summary>
        public GnssPositionReading(bool isValid=true) : base(DateTimeOffset.Now, isValid) { }

        public override string ToString()
        {
            // The UTC time ({11}) leads the text. The two "L:" labels are longitude then latitude,
            // and the two "H:" labels are height then elevation, each with six decimals.
            return String.Format (CultureInfo.InvariantCulture, "{11} L:{0:0.000000}, L:{1:0.000000}, H:{2:0.000000}, E:{6:0.000000}, N:{7:0.000000}, H:{8:0.000000}, PDOP:{3:0.00}, RMS:{4:0.00}, FIX:{5}, HeightCorrection:{9:0.000000}, NumOfEpochs:{10}", this.Longitude, this.Latitude, this.Height, this.PDOP, this.RMS, this.SolutionType, this.East, this.North, this.Elevation, this.HeightCorrection, this.NumOfEpochs, TimeStamp.UtcDateTime);
        }

    }
}
