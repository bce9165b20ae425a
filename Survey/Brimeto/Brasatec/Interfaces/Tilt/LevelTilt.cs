namespace Brimeto.Brasatec.Interfaces.Tilt
{
    /// <summary>
    /// The tilt of the instrument across (trunnion) and along (sighting) the telescope, and how
    /// well it is levelled.
    /// </summary>
    public class LevelTilt
    {
        public LevelTilt(TiltState tiltState, double trunnion, double sighting)
        {
            TiltState = tiltState;
            Trunnion = trunnion;
            Sighting = sighting;
        }

        public TiltState TiltState { get; private set; }

        public double Trunnion { get; private set; }

        public double Sighting { get; private set; }
    }
}
