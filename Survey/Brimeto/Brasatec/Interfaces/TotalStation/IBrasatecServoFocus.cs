namespace Brimeto.Brasatec.Interfaces.TotalStation
{

    /// <summary>
    /// Focuses the telescope to a slope distance.
    /// </summary>
    public interface IBrasatecServoFocus : IBrasatecInterface
    {
        void SetFocusDistance(double slopeDistance);
    }
}
