using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Interfaces = Brimeto.Brasatec.Interfaces;

namespace TotalStationBridge
{
    /// <summary>
    /// Converts the LTS Display property into a DisplayElementText type
    /// </summary>
    internal class DisplayTextElement : DisplayElement, Brimeto.Brasatec.Interfaces.Display.IDisplayElement, Brimeto.Brasatec.Interfaces.Display.IDisplayElementText
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TotalStationBridge.DisplayTextElement"/> class.
        /// </summary>
        /// <param name="proxyDisplayElementText">The ProxyObject for the DisplayTextElement</param>
        /// <param name="eType">The type of display element</param>
        public DisplayTextElement(IDisplayElementProxy proxyDisplayElementText, Interfaces.Display.DisplayElementType eType): base(proxyDisplayElementText, eType)
            {
            }

        /// <summary>
        /// Gets or sets the starting point of the text element
        /// </summary>
        /// <value>The start.</value>
        public Interfaces.Display.Point Start
        {
            get
            {
                PointProxy proxyPoint = IDisplayElementProxy.getDisplayElementText(ProxyObject).getStartPoint();
                // A new Point is returned, so editing its X or Y does not move the text; assign
                // Start instead.
                return new Interfaces.Display.Point(proxyPoint.X, proxyPoint.Y);
            }
            set
            {
                // Only X and Y of the fetched start point are overwritten, so the existing point
                // proxy is reused rather than built anew.
                PointProxy proxyPoint = IDisplayElementProxy.getDisplayElementText(ProxyObject).getStartPoint();
                proxyPoint.X = value.X;
                proxyPoint.Y = value.Y;
                // Writing back through setStartPoint hands the changed point to the element.
                IDisplayElementProxy.getDisplayElementText(ProxyObject).setStartPoint(proxyPoint);
            }
        }

        /// <summary>
        /// Gets or sets the text to display
        /// </summary>
        /// <value>The text.</value>
        public string Text
        {
            get
            {
                // Every access goes through the proxy; nothing is cached here.
                return IDisplayElementProxy.getDisplayElementText(ProxyObject).getText();
            }
            set
            {
                IDisplayElementProxy.getDisplayElementText(ProxyObject).setText(value);
            }
        }
    }
}
