// Accessor of the assembly's string resources (Messages.resx).
using System.Resources;

namespace Brimeto.Brasatec.DriverCommon
{
    internal static class Messages
    {
        /// <summary>
        /// The base name is the class's full name, so the resources must be embedded under that
        /// name.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Messages));

        /// <summary>
        /// nameof makes each property name the resource key, so renaming a property changes what it
        /// reads.
        /// </summary>
        internal static string VALUE_EXCEEDS_MAXIMUM_LIMIT => resourceManager.GetString(nameof(VALUE_EXCEEDS_MAXIMUM_LIMIT));
        internal static string VALUE_UNDERCUTS_MINIMUM_LIMIT => resourceManager.GetString(nameof(VALUE_UNDERCUTS_MINIMUM_LIMIT));
    }
}
