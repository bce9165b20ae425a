/*
 * Reflective foil sticker target. It hands its modes and size to the sized-prism base, which
 * rejects a negative size or an unsupported initial mode, and it fixes the type to
 * ReflectiveFoilSticker.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultReflectiveFoilStickerTarget : DefaultPrismWithSizeTarget, IReflectiveFoilStickerTarget
    {
        public DefaultReflectiveFoilStickerTarget(IEnumerable<WorkingMode> supportedWorkingModes, 
            WorkingMode initialWorkingMode, 
            double targetSize) : base(supportedWorkingModes, initialWorkingMode, targetSize, TargetType.ReflectiveFoilSticker)
        {
        }
    }
}
