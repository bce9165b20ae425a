namespace Brimeto.Brasatec.Interfaces.TotalStation
{

    /// <summary>
    /// The brightness of the reticle's illumination.
    /// </summary>
    public interface IBrasatecReticle : IBrasatecInterface
    {
        void SetReticleBrightness(int level);

        int GetReticleBrightness();
    }
}
