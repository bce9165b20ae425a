namespace App.Droid.License
{
    /// <summary>The limits of the trial mode.</summary>
    public static class TrialVersionLimitation
    {
        /// <summary>How many station intervals from a road's start a road stakeout may go.</summary>
        public const int StationNumberInRoad = 5;

        /// <summary>How many points a job may hold.</summary>
        public const int PointNumberInJob = 50;
    }
}
