using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// The specification of a camera, as the native driver gives it. The values are read from the native object each time.
    /// </summary>
    public class CameraProperty
    {
        private readonly ICameraPropertyProxy proxy;

        public CameraProperty(ICameraPropertyProxy proxy)
        {
            this.proxy = proxy;
        }

        public double PixelSize
        {
            get { return proxy.getPixelSize(); }
        }

        public void UpdateFromProxy()
        {
        }
    }
}
