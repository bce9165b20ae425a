using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Where the camera sits in the telescope: its optical centre in metres and its rotation in radians. The values are read from the native object each time.
    /// </summary>
    public class ExtrinsicCameraRelativeToTelescopeProperty
    {
        private readonly IExtrinsicCameraRelativeToTelescopeImagePropertyProxy proxy;

        public ExtrinsicCameraRelativeToTelescopeProperty(IExtrinsicCameraRelativeToTelescopeImagePropertyProxy proxy)
        {
            this.proxy = proxy;
        }

        public double CameraPositionX
        {
            get { return proxy.getCameraPositionX(); }
        }

        public double CameraPositionY
        {
            get { return proxy.getCameraPositionY(); }
        }

        public double CameraPositionZ
        {
            get { return proxy.getCameraPositionZ(); }
        }

        public double CameraRotationX
        {
            get { return proxy.getCameraRotationX(); }
        }

        public double CameraRotationY
        {
            get { return proxy.getCameraRotationY(); }
        }

        public double CameraRotationZ
        {
            get { return proxy.getCameraRotationZ(); }
        }

        public void UpdateFromProxy()
        {
        }
    }
}
