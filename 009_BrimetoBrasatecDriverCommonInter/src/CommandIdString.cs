// Accessor of the assembly's string resources (CommandIdString.resx), which the first commit does
// not hold: each lookup fails at run time with MissingManifestResourceException, and no text is
// put in their place.
using System.Resources;

namespace Brimeto.Brasatec.DriverCommon
{
    internal static class CommandIdString
    {
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(CommandIdString));

        internal static string HorizontalAngle => resourceManager.GetString(nameof(HorizontalAngle));
        internal static string VerticalAngle => resourceManager.GetString(nameof(VerticalAngle));
    }
}
