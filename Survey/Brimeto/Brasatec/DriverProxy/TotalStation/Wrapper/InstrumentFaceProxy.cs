/*
 * Names the two instrument faces; the BRASATEC_ left and right aliases reuse values 0 and 1, so
 * each face has two names.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    public enum InstrumentFaceProxy
    {
        /// <summary>
        /// Face 1.
        /// </summary>
        IF_Face1 = 0,
        /// <summary>
        /// Face 2.
        /// </summary>
        IF_Face2 = 1,
        BRASATEC_INSTRUMENTFACE_LEFT = IF_Face1,
        BRASATEC_INSTRUMENTFACE_RIGHT = IF_Face2
    }
}
