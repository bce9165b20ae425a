using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// The camera's image geometry: its size and principal point in pixels. The values are read from the native object each time.
    /// </summary>
    public class IntrinsicProperty
    {
        private readonly IIntrinsicImagePropertyProxy proxy;

        public IntrinsicProperty(IIntrinsicImagePropertyProxy proxy)
        {
            this.proxy = proxy;
        }

        public int WidthInPixel
        {
            get { return proxy.getWidthInPixel(); }
        }

        public int HeightInPixel
        {
            get { return proxy.getHeightInPixel(); }
        }

        public double PrincipalDistanceInPixel
        {
            get { return proxy.getPrincipalDistanceInPixel(); }
        }

        public double PrincipalPointColumnInPixel
        {
            get { return proxy.getPrincipalPointColumnInPixel(); }
        }

        public double PrincipalPointRowInPixel
        {
            get { return proxy.getPrincipalPointRowInPixel(); }
        }

        public void UpdateFromProxy()
        {
        }
    }
}
