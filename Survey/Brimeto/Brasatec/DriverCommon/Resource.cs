// Accessor of the assembly's string resources (Resource.resx).
using System.Resources;

namespace Brimeto.Brasatec.DriverCommon
{
    internal static class Resource
    {
        /// <summary>
        /// The base name is the class's full name, so the resources must be embedded under that
        /// name.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Resource));

        /// <summary>
        /// nameof makes each property name the resource key, so renaming a property changes the key
        /// looked up.
        /// </summary>
        internal static string BrasatecSearchDirectionalPrecision => resourceManager.GetString(nameof(BrasatecSearchDirectionalPrecision));
        internal static string BrasatecSearchDistancePrecision => resourceManager.GetString(nameof(BrasatecSearchDistancePrecision));
    }
}
