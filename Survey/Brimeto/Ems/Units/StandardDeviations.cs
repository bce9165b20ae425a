namespace Brimeto.Ems.Units
{
    public static class StandardDeviations
    {
        /// <summary>
        /// A precision in metres as text to the millimetre, in the current culture, as double.Parse
        /// reads it back.
        /// </summary>
        public static string Format(double meters)
        {
            return meters.ToString("F3");
        }
    }
}
