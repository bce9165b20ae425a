using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Where the telescope sits in the instrument: its rotation centre in metres and its rotation in radians. The values are read from the native object each time.
    /// </summary>
    public class ExtrinsicTelescopeRelativeToInstrumentProperty
    {
        private readonly IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy proxy;

        public ExtrinsicTelescopeRelativeToInstrumentProperty(IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy proxy)
        {
            this.proxy = proxy;
        }

        public double PositionX
        {
            get { return proxy.getPositionX(); }
        }

        public double PositionY
        {
            get { return proxy.getPositionY(); }
        }

        public double PositionZ
        {
            get { return proxy.getPositionZ(); }
        }

        public double RotationX
        {
            get { return proxy.getRotationX(); }
        }

        public double RotationY
        {
            get { return proxy.getRotationY(); }
        }

        public double RotationZ
        {
            get { return proxy.getRotationZ(); }
        }

        public void UpdateFromProxy()
        {
        }
    }
}
