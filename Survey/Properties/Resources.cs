// Accessor of the assembly's string resources (Resources.resx).
using System.Resources;

namespace Properties
{
    internal static class Resources
    {
        /// <summary>
        /// Looks strings up under the full name of the Resources type, in that type's assembly.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Resources));

        /// <summary>
        /// Gives the entry for the current UI culture, or null when no entry has that name.
        /// </summary>
        internal static string AutoLockedAttributeHintMandatory => resourceManager.GetString(nameof(AutoLockedAttributeHintMandatory));
    }
}
