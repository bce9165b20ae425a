/*
 * Elements come from CreateDisplayElement for a kind that ListSupportedElementTypes reports, and
 * UpdateDisplay then shows them together. ClearDisplay and the illumination pair act on the whole
 * display.
 */
namespace Brimeto.Brasatec.Interfaces.Display
{
    using System.Collections.Generic;

    /// <summary>
    /// The instrument's own display and its buttons.
    /// </summary>
    public interface IBrasatecDisplayBeta : IBrasatecInterface
    {
        IEnumerable<DisplayElementType> ListSupportedElementTypes();

        IEnumerable<ButtonType> ListSupportedButtonTypes();

        IDisplayElement CreateDisplayElement(DisplayElementType type);

        void UpdateDisplay(IEnumerable<IDisplayElement> displayElements);

        void ClearDisplay();

        bool GetIllumination();

        void SetIllumination(bool on);
    }
}
