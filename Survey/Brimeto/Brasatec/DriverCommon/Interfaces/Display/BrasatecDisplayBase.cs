/*
 * Defines the common base for display drivers: it fixes the interface type to Display and leaves
 * listing element and button types, creating elements, updating or clearing the screen, and
 * illumination to subclasses.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Display;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Display
{
    /// <summary>
    /// Base for drivers of the instrument's display.
    /// </summary>
    public abstract class BrasatecDisplayBase : IBrasatecDisplayBeta
    {
        protected BrasatecDisplayBase(IButtonListener buttonListener)
        {
        }

        /// <summary>
        /// Every subclass reports Display here; it cannot be overridden.
        /// </summary>
        public InterfaceType InterfaceType => InterfaceType.Display;

        public abstract IEnumerable<DisplayElementType> ListSupportedElementTypes();

        public abstract IEnumerable<ButtonType> ListSupportedButtonTypes();

        public abstract IDisplayElement CreateDisplayElement(DisplayElementType type);

        public abstract void UpdateDisplay(IEnumerable<IDisplayElement> displayElements);

        public abstract void ClearDisplay();

        public abstract bool GetIllumination();

        public abstract void SetIllumination(bool on);
    }
}
