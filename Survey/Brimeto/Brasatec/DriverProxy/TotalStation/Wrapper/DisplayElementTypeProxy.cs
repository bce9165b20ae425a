/*
 * Lists display element types; text is the only one, reachable under two names with value 0.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    public enum DisplayElementTypeProxy
    {
        /// <summary>
        /// Text.
        /// </summary>
        DET_Text = 0,
        BRASATEC_DISPLAYELEMENTTYPE_TEXT = DET_Text
    }
}
