namespace Services.Pcl.Interface
{
    /// <summary>
    /// Where the target lies from the last position: the offsets are target minus position, in
    /// east (X), north (Y) and height. Reached is true within the horizontal tolerance.
    /// </summary>
    public interface IStakeoutProgressInfo
    {
        bool Reached { get; }

        double GridXOffset { get; }

        double GridYOffset { get; }

        double VertOffset { get; }
    }
}
