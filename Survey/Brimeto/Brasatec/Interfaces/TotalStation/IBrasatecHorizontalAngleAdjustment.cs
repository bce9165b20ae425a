namespace Brimeto.Brasatec.Interfaces.TotalStation
{

    /// <summary>
    /// Sets and reads the offset that the instrument adds to its horizontal angles.
    /// </summary>
    public interface IBrasatecHorizontalAngleAdjustment : IBrasatecInterface
    {
        void SetHorizontalAngleOffset(double horizontalAngleOffset);

        double GetHorizontalAngleOffset();
    }
}
