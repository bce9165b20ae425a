/*
 * Wraps a display element proxy behind the public display element interface. It takes the proxy's
 * bounds once at construction into a Rectangle and keeps the proxy so display updates can pass it
 * back to the driver.
 */
using Brimeto.Brasatec.Interfaces.Display;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;

namespace TotalStationBridge
{
	internal class DisplayElement : IProxyObjectHolder<IDisplayElementProxy>, IDisplayElement
	{
		#region IDisplayElement

		public Rectangle Bounds { get; private set; }

		public DisplayElementType Type { get; private set; }

		#endregion IDisplayElement

		#region IProxyObjectHolder

		public IDisplayElementProxy ProxyObject { get; private set; }

		#endregion IProxyObjectHolder

		protected internal DisplayElement(IDisplayElementProxy proxy, DisplayElementType type)
		{
			ProxyObject = proxy;
			RectangleProxy rectProxy = proxy.getBounds();
			// The bounds are a snapshot taken once; later changes on the proxy are not reflected
			// in Bounds.
			Bounds = new Rectangle(rectProxy.X, rectProxy.Y, rectProxy.Width, rectProxy.Height);
			Type = type;
		}

		public void UpdateFromProxy()
		{
			// not used
		}
	}
}
