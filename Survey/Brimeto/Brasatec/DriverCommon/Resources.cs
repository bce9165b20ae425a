// Accessor of the assembly's string resources (Resources.resx).
using System.Resources;

namespace Brimeto.Brasatec.DriverCommon
{
    internal static class Resources
    {
        /// <summary>
        /// The base name is the full name of the Resources class, so the embedded resources must
        /// carry that name.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Resources));

        /// <summary>
        /// Each property looks its key up again on every read, with no cached value, so a change of
        /// CurrentUICulture shows on the next read.
        /// </summary>
        internal static string ExceptionForAngle1IsOutofValidRangeWithAngle2 => resourceManager.GetString(nameof(ExceptionForAngle1IsOutofValidRangeWithAngle2));
        internal static string ExceptionForAngle1IsOutofValidRangeWithMaximumIsAngle2 => resourceManager.GetString(nameof(ExceptionForAngle1IsOutofValidRangeWithMaximumIsAngle2));
        internal static string ExceptionForParameterIsNotSupported => resourceManager.GetString(nameof(ExceptionForParameterIsNotSupported));
        internal static string ExceptionForTimeWithMinimumIsOutOfValidAngleWith1_2 => resourceManager.GetString(nameof(ExceptionForTimeWithMinimumIsOutOfValidAngleWith1_2));
        internal static string StrTheSpecifiedStateIsNotSupportedByDriver => resourceManager.GetString(nameof(StrTheSpecifiedStateIsNotSupportedByDriver));
        /// <summary>
        /// The key is the property name through nameof, long as it is; renaming the property means
        /// renaming the resource entry too.
        /// </summary>
        internal static string BrasatecServoFocus_SetFocusDistance_Slope_distance_cannot_be_less_than_zero_ => resourceManager.GetString(nameof(BrasatecServoFocus_SetFocusDistance_Slope_distance_cannot_be_less_than_zero_));
    }
}
