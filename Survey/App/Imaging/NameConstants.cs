// Accessor of the camera driver's string resources (NameConstants.resx).
using System.Resources;

namespace App.Imaging
{
    internal static class NameConstants
    {
        /// <summary>
        /// ResourceManager(Type) looks the resources up by the type's full name in the type's own
        /// assembly, so moving or renaming this class breaks the lookup.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(NameConstants));

        /// <summary>
        /// nameof keeps the resource key equal to the property's name.
        /// </summary>
        internal static string Sensor_Exception_InvalidCaptureParameterType => resourceManager.GetString(nameof(Sensor_Exception_InvalidCaptureParameterType));
    }
}
