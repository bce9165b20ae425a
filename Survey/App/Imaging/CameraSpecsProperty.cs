/*
 * Exposes a camera's specification data, here the pixel size, as an image property of kind
 * CameraSpecs by wrapping a vision proxy object. The base class keeps the proxy and reports the
 * property type. A contract-level CameraProperty built from the same proxy supplies the pixel
 * size, and UpdateFromProxy refreshes both in turn.
 */
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace App.Imaging
{
    internal class CameraSpecsProperty : ImagePropertyBase, IImagePropertyCameraSpecs, ICameraProperty
    {
        private readonly Brimeto.ContractsProxy.Bridge.CameraProperty cameraProperty;

        public CameraSpecsProperty(IImagePropertyCameraSpecsProxy proxyObject) : base(proxyObject)
        {
            // Built once from the proxy passed to the base constructor; the field is readonly, so
            // it is never replaced afterwards.
            cameraProperty = new Brimeto.ContractsProxy.Bridge.CameraProperty(IImagePropertyCameraSpecsProxy.getContractProperty(proxyObject));
        }

        public CameraPropertyType CameraPropertyType
        {
            get { return CameraPropertyType.CameraSpecs; }
        }

        public double PixelSize
        {
            get
            {
                // Read through the wrapped CameraProperty on every access; this class caches
                // nothing.
                return cameraProperty.PixelSize;
            }
        }

        public override void UpdateFromProxy()
        {
            // The base is refreshed before the wrapped camera property.
            base.UpdateFromProxy();
            cameraProperty.UpdateFromProxy();
        }
    }
}
