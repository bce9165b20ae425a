/*
 * Marks a Cateye sticker target; its size comes from IPrismWithSizeTarget.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface ICateyeStickerTarget : IPrismWithSizeTarget
    {
    }
}
