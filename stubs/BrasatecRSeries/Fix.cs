// Stand-in for the vendor's R-series receiver driver (see BrasatecRSeries.csproj).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.Brasatec.Core.Portable;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.Driver.RSeries
{
    /// <summary>
    /// One epoch of the simulated receiver, read from a line of the fixes file:
    /// latitude, longitude (degrees), height (metres), solution (a SolutionType name).
    /// </summary>
    internal class Fix : ICoordinateObservation, ISolutionTypeObservation, IGpsTimeObservation
    {
        public const string FixesSetting = "BRASATEC_GNSS_FIXES";

        public Coordinates Coordinates { get; private set; }

        public SolutionType SolutionType { get; private set; }

        public DateTime GpsTime { get; private set; }

        public static string FixesPath
        {
            get { return Environment.GetEnvironmentVariable(FixesSetting); }
        }

        /// <summary>
        /// The fix on the given line of the fixes file, or its last fix once the lines are used up;
        /// the file is read again each time, so lines added while the receiver runs are served.
        /// </summary>
        public static Fix Read(int index)
        {
            string path = FixesPath;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            var lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0 && !l.TrimStart().StartsWith("#")).ToList();
            if (lines.Count == 0)
                return null;
            string[] fields = lines[Math.Min(index, lines.Count - 1)].Split(',').Select(f => f.Trim()).ToArray();
            double latitude = double.Parse(fields[0], CultureInfo.InvariantCulture);
            double longitude = double.Parse(fields[1], CultureInfo.InvariantCulture);
            return new Fix
            {
                Coordinates = new Coordinates(longitude * Math.PI / 180, latitude * Math.PI / 180, double.Parse(fields[2], CultureInfo.InvariantCulture)),
                SolutionType = (SolutionType)Enum.Parse(typeof(SolutionType), fields[3], true),
                GpsTime = DateTime.UtcNow
            };
        }

        public ObservationContainer ToObservations()
        {
            var observations = new ObservationContainer();
            observations.Add(ObservationType.Coordinate, this);
            observations.Add(ObservationType.SolutionType, this);
            observations.Add(ObservationType.GpsTime, this);
            return observations;
        }
    }
}
