namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A target (prism, foil, reflectorless surface) that the instrument aims at.
    /// </summary>
    public interface ITarget
    {
        TargetType TargetType { get; }
    }
}
