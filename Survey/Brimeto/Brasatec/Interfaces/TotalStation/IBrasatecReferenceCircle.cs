namespace Brimeto.Brasatec.Interfaces.TotalStation
{

    /// <summary>
    /// Sets the horizontal circle of the instrument to a given angle.
    /// </summary>
    public interface IBrasatecReferenceCircle : IBrasatecInterface
    {
        void SetHorizontalAngle(double horizontalAngle);
    }
}
