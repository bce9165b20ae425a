/*
 * Base for image properties backed by a vision proxy object. It holds the proxy and reports the
 * property's kind by translating the proxy's type code into the app-side ImagePropertyType. It
 * also offers an empty refresh hook that CameraSpecsProperty extends. The nested map pairs each
 * app-side type with its proxy counterpart for that translation.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace App.Imaging
{
    internal abstract class ImagePropertyBase : IProxyObjectHolder<IImagePropertyProxy>, IImageProperty
    {
        private IImagePropertyProxy proxyImageProperty;

        protected ImagePropertyBase(IImagePropertyProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public IImagePropertyProxy ProxyObject
        {
            get { return proxyImageProperty; }
            // The setter is private and only the constructor assigns it, so the proxy never
            // changes after construction.
            private set { proxyImageProperty = value; }
        }

        public ImagePropertyType ImagePropertyType
        {
            get
            {
                // Queried from the proxy and mapped on every read, not stored; MapValueToKey turns
                // the proxy value back into the app-side enum using the pairs registered in
                // ImagePropertyTypeMap.Fill.
                return MappingTable<ImagePropertyTypeMap, ImagePropertyType, ImagePropertyTypeProxy>.Map.MapValueToKey(ProxyObject.getImagePropertyType());
            }
        }
        /// <summary>
        /// Does nothing here; CameraSpecsProperty's override calls it first and then refreshes its
        /// own wrapped camera property.
        /// </summary>
        public virtual void UpdateFromProxy()
        {
        }

        internal class ImagePropertyTypeMap : MappingTable<ImagePropertyTypeMap, ImagePropertyType, ImagePropertyTypeProxy>
        {
            /// <summary>
            /// Registers fifteen pairs, each linking an app-side value to the proxy value of the
            /// same name.
            /// </summary>
            protected override void Fill()
            {
                Add(ImagePropertyType.Aperture, ImagePropertyTypeProxy.Aperture);
                Add(ImagePropertyType.Intrinsic, ImagePropertyTypeProxy.Intrinsic);
                Add(ImagePropertyType.Lens, ImagePropertyTypeProxy.Lens);
                Add(ImagePropertyType.Distortion, ImagePropertyTypeProxy.Distortion);
                Add(ImagePropertyType.Orientation, ImagePropertyTypeProxy.Orientation);
                Add(ImagePropertyType.TelescopeRelativeToInstrument, ImagePropertyTypeProxy.TelescopeRelativeToInstrument);
                Add(ImagePropertyType.CameraSpecs, ImagePropertyTypeProxy.CameraSpecs);
                Add(ImagePropertyType.CameraRelativeToTelescope, ImagePropertyTypeProxy.CameraRelativeToTelescope);
                Add(ImagePropertyType.Exposure, ImagePropertyTypeProxy.Exposure);
                Add(ImagePropertyType.ExposureCompensation, ImagePropertyTypeProxy.ExposureCompensation);
                Add(ImagePropertyType.JpegSettings, ImagePropertyTypeProxy.JpegSettings);
                Add(ImagePropertyType.IntrinsicImage, ImagePropertyTypeProxy.IntrinsicImage);
                Add(ImagePropertyType.SerialNumber, ImagePropertyTypeProxy.SerialNumber);
                Add(ImagePropertyType.CalibrationDate, ImagePropertyTypeProxy.CalibrationDate);
                Add(ImagePropertyType.WhiteBalance, ImagePropertyTypeProxy.WhiteBalance);
            }
        }
    }
}
