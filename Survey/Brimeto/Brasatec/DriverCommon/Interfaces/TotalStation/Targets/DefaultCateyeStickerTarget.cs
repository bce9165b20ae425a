/*
 * Cateye sticker target. It passes its working modes, initial mode and size unchanged to the
 * sized-prism base, which validates them, and it fixes the type to CateyeSticker.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultCateyeStickerTarget : DefaultPrismWithSizeTarget, ICateyeStickerTarget
    {
        public DefaultCateyeStickerTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, double targetSize)
            : base(supportedWorkingModes, initialWorkingMode, targetSize, TargetType.CateyeSticker)
        {
        }
    }
}
