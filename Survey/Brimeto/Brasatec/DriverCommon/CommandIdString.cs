// Accessor of the assembly's string resources (CommandIdString.resx).
using System.Resources;

namespace Brimeto.Brasatec.DriverCommon
{
    internal static class CommandIdString
    {
        /// <summary>
        /// Looks up resources under this type's full name in its assembly; each property reads the
        /// current UI culture on every access.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(CommandIdString));

        /// <summary>
        /// The key is the property's own name, so renaming a property breaks its lookup.
        /// </summary>
        internal static string HorizontalAngle => resourceManager.GetString(nameof(HorizontalAngle));
        internal static string VerticalAngle => resourceManager.GetString(nameof(VerticalAngle));
    }
}
