/*
 * Registers the total-station interface keys. Each static field is a typed key that pairs one
 * device interface with a localized name, so a capability can be asked for by key and comes back
 * as the matching interface type. All fourteen keys are created in the static constructor, which
 * the runtime runs before any of them is first read, so none is seen unset.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    using Brimeto.Brasatec;
    using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.TotalStation.Search;
    using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;
    using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

    public class InterfaceTypeTotalStation : InterfaceType
    {
        /// <summary>
        /// Readonly, so each key is assigned only in the static constructor and stays the same
        /// instance afterwards.
        /// </summary>
        public static readonly InterfaceType<IBrasatecMeasurement> Measurement;
        public static readonly InterfaceType<IBrasatecTracking> Tracking;
        public static readonly InterfaceType<IBrasatecSearch> Search;
        public static readonly InterfaceType<IBrasatecMultiTargetSearch> MultiTargetSearch;
        public static readonly InterfaceType<IBrasatecTargets> Target;
        public static readonly InterfaceType<IBrasatecCorrectionValues> CorrectionValues;
        public static readonly InterfaceType<IBrasatecTrackLight> TrackLight;
        public static readonly InterfaceType<IBrasatecReticle> Reticle;
        public static readonly InterfaceType<IBrasatecReferenceCircle> ReferenceCircle;
        public static readonly InterfaceType<IBrasatecHorizontalAngleAdjustment> HorizontalAngleAdjustment;
        public static readonly InterfaceType<IBrasatecTargetAimingBeta> TargetAiming;
        public static readonly InterfaceType<IBrasatecFace> Face;
        public static readonly InterfaceType<IBrasatecIdleAngles> IdleAngles;
        public static readonly InterfaceType<IBrasatecServoFocus> ServoFocus;

        /// <summary>
        /// Protected so subclasses can declare further keys. The name goes straight to the base.
        /// </summary>
        protected InterfaceTypeTotalStation(string name)
            : base(name)
        {
        }

        /// <summary>
        /// The assignments are independent of each other, so their order does not matter. Adding a
        /// key means declaring a field above and assigning it here.
        /// </summary>
        static InterfaceTypeTotalStation()
        {
            Measurement = new InterfaceType<IBrasatecMeasurement>(Strings.Measurement);
            Tracking = new InterfaceType<IBrasatecTracking>(Strings.Tracking);
            Search = new InterfaceType<IBrasatecSearch>(Strings.Search);
            MultiTargetSearch = new InterfaceType<IBrasatecMultiTargetSearch>(Strings.MultiTargetSearch);
            Target = new InterfaceType<IBrasatecTargets>(Strings.Target);
            CorrectionValues = new InterfaceType<IBrasatecCorrectionValues>(Strings.CorrectionValues);
            TrackLight = new InterfaceType<IBrasatecTrackLight>(Strings.TrackLight);
            Reticle = new InterfaceType<IBrasatecReticle>(Strings.Reticle);
            ReferenceCircle = new InterfaceType<IBrasatecReferenceCircle>(Strings.ReferenceCircle);
            HorizontalAngleAdjustment = new InterfaceType<IBrasatecHorizontalAngleAdjustment>(Strings.HorizontalAngleAdjustment);
            // The key's name comes from the coordinate-based target-aiming resource, not from a
            // string matching the field name.
            TargetAiming = new InterfaceType<IBrasatecTargetAimingBeta>(Strings.CoordinateBasedTargetAiming);
            Face = new InterfaceType<IBrasatecFace>(Strings.Face);
            IdleAngles = new InterfaceType<IBrasatecIdleAngles>(Strings.IdleAngles);
            ServoFocus = new InterfaceType<IBrasatecServoFocus>(Strings.ServoFocus);
        }
    }
}
