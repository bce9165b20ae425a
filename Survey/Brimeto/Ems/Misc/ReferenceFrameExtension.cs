using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;

namespace Brimeto.Ems.Misc
{
    /// <summary>
    /// Reads a reading's reference frame name: an RTX position not yet brought to a regional
    /// frame is in ITRF2008, at the reading's epoch.
    /// </summary>
    public static class ReferenceFrameExtension
    {
        public static bool IsRawRtx(this string referenceFrame)
        {
            return referenceFrame == ReferenceFrameRtx.ITRF2008.ToString();
        }

        public static CoordinateTypes GetCoordinateTypeByReferenceFrame(this string referenceFrame)
        {
            return referenceFrame.IsRawRtx() ? CoordinateTypes.Itrf08LLH : CoordinateTypes.ReferenceGlobalLLH;
        }
    }
}
