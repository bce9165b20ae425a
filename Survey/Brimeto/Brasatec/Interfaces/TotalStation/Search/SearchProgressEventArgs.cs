namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    using System;

    /// <summary>
    /// Provides data for the search progress events 
    /// </summary>
    public class SearchProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchProgressEventArgs"/> class
        /// </summary>
        /// <param name="percentage">Percentage for progress</param>
        public SearchProgressEventArgs(int percentage)
        {
            // Both ends are inclusive: 0 and 100 pass, while -1 or 101 throw before any state is
            // set.
            if (percentage < 0 || percentage > 100)
                throw new ArgumentOutOfRangeException(Strings.ValuesCannotBeLessThanZeroOrGreaterThan100,
                                                      Strings.NotAValidProgressPercentage);
            Percentage = percentage;
        }

        /// <summary>
        /// Gets the Percentage of progress 
        /// </summary>
        public int Percentage { get; private set; }
    }
}
