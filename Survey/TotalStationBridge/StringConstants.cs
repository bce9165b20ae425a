// Accessor of the driver's string resources (StringConstants.resx).
using System.Resources;

namespace TotalStationBridge
{
    internal static class StringConstants
    {
        /// <summary>
        /// Built from this type, the manager looks up resources whose base name is the class's full
        /// name, in this type's assembly.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(StringConstants));

        /// <summary>
        /// Each key is the property's own name via nameof, so renaming a property changes its key;
        /// GetString gives null for a missing key.
        /// </summary>
        internal static string ParameterNotSupported => resourceManager.GetString(nameof(ParameterNotSupported));
        internal static string ERROR_CalibrationRequirementTypeNotSupported => resourceManager.GetString(nameof(ERROR_CalibrationRequirementTypeNotSupported));
    }
}
