namespace Services.Pcl.Utils
{
    public interface IStakeoutCalculator
    {
        /// <summary>
        /// Takes the next position (east, north, height); false when it holds no position.
        /// </summary>
        bool Step(double e, double n, double h);

        /// <summary>
        /// The last position taken, east, north and height; null before the first.
        /// </summary>
        double[] CurrPosition { get; }
    }
}
