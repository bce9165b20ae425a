// Accessor of the assembly's string resources (Strings.resx).
namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    using System.Resources;

    /// <summary>
    /// Exposes string resources as static properties; each read calls GetString with the property's
    /// name, so the text is resolved against the current UI culture at that moment, and a later
    /// culture change takes effect on the next read.
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// Created once when the class is first used and shared by all properties; built from the
        /// type, it looks for resources named after this class's full name in its assembly, and a
        /// missing resource set surfaces as MissingManifestResourceException on the first lookup
        /// rather than here.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Strings));

        /// <summary>
        /// nameof ties each key to its property name, so renaming a property changes the key it
        /// reads and the resource entry must be renamed with it; a key absent from the resources
        /// makes the property return null.
        /// </summary>
        internal static string Measurement => resourceManager.GetString(nameof(Measurement));
        internal static string Tracking => resourceManager.GetString(nameof(Tracking));
        internal static string Search => resourceManager.GetString(nameof(Search));
        internal static string MultiTargetSearch => resourceManager.GetString(nameof(MultiTargetSearch));
        internal static string Target => resourceManager.GetString(nameof(Target));
        internal static string CorrectionValues => resourceManager.GetString(nameof(CorrectionValues));
        internal static string TrackLight => resourceManager.GetString(nameof(TrackLight));
        internal static string Reticle => resourceManager.GetString(nameof(Reticle));
        internal static string ReferenceCircle => resourceManager.GetString(nameof(ReferenceCircle));
        internal static string HorizontalAngleAdjustment => resourceManager.GetString(nameof(HorizontalAngleAdjustment));
        internal static string CoordinateBasedTargetAiming => resourceManager.GetString(nameof(CoordinateBasedTargetAiming));
        internal static string Face => resourceManager.GetString(nameof(Face));
        internal static string IdleAngles => resourceManager.GetString(nameof(IdleAngles));
        internal static string ServoFocus => resourceManager.GetString(nameof(ServoFocus));
        internal static string TiltOutOfRange => resourceManager.GetString(nameof(TiltOutOfRange));
        internal static string StandardDeviationNotReached => resourceManager.GetString(nameof(StandardDeviationNotReached));
        internal static string TargetDistInvalid => resourceManager.GetString(nameof(TargetDistInvalid));
        internal static string InvalidTrackingObservation => resourceManager.GetString(nameof(InvalidTrackingObservation));
        internal static string ValuesCannotBeLessThanZeroOrGreaterThan100 => resourceManager.GetString(nameof(ValuesCannotBeLessThanZeroOrGreaterThan100));
        internal static string NotAValidProgressPercentage => resourceManager.GetString(nameof(NotAValidProgressPercentage));
        /// <summary>
        /// These three keys share their names with the laser service information interfaces, but
        /// nothing here links them.
        /// </summary>
        internal static string LaserNeedsService => resourceManager.GetString(nameof(LaserNeedsService));
        internal static string LaserLowPowerRuntime => resourceManager.GetString(nameof(LaserLowPowerRuntime));
        internal static string LaserHighPowerRuntime => resourceManager.GetString(nameof(LaserHighPowerRuntime));
        internal static string TargetNotSupported => resourceManager.GetString(nameof(TargetNotSupported));
        internal static string TargetNotSupportedLaserPointer => resourceManager.GetString(nameof(TargetNotSupportedLaserPointer));
        internal static string TargetNotSupportedWorkingMode => resourceManager.GetString(nameof(TargetNotSupportedWorkingMode));
        internal static string MoreThanOneTargetConfiguredStationInstrument => resourceManager.GetString(nameof(MoreThanOneTargetConfiguredStationInstrument));
    }
}
