namespace Brimeto.Ems.Cross.Mathematic
{
    public static class MathTool
    {
        /// <summary>
        /// The remainder of value by modulus, in [0, modulus): ModPositive(-90, 360) is 270.
        /// </summary>
        public static double ModPositive(double value, double modulus)
        {
            return ((value % modulus) + modulus) % modulus;
        }
    }
}
