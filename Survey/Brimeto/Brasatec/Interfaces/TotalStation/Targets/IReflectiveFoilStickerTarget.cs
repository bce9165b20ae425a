/*
 * Marks a reflective foil sticker target whose size comes from IPrismWithSizeTarget.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface IReflectiveFoilStickerTarget : IPrismWithSizeTarget
    {
    }
}
