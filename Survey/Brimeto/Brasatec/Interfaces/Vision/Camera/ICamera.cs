/*
 * Camera reached through type keys: HasProperty and HasFeature test presence, and each Get pair
 * returns either the base interface or, through the generic overload that takes a typed key, the
 * specific interface without a cast.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
	public interface ICamera
	{
		CameraInformation CameraInfo { get; }
		bool HasProperty(CameraPropertyType type);
		ICameraProperty GetProperty(CameraPropertyType type);
		TCameraProperty GetProperty<TCameraProperty>(CameraPropertyType<TCameraProperty> type) where TCameraProperty : class, ICameraProperty;
		bool HasFeature(CameraFeatureType type);
		ICameraFeature GetFeature(CameraFeatureType type);
		TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type) where TCameraFeature : class, ICameraFeature;
	}
}
