// Accessor of the assembly's string resources (Messages.resx), which the first commit does not
// hold: each lookup fails at run time with MissingManifestResourceException, and no text is put
// in their place.
using System.Resources;

namespace Brimeto.Brasatec.DriverCommon
{
    internal static class Messages
    {
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Messages));

        internal static string VALUE_EXCEEDS_MAXIMUM_LIMIT => resourceManager.GetString(nameof(VALUE_EXCEEDS_MAXIMUM_LIMIT));
        internal static string VALUE_UNDERCUTS_MINIMUM_LIMIT => resourceManager.GetString(nameof(VALUE_UNDERCUTS_MINIMUM_LIMIT));
    }
}
