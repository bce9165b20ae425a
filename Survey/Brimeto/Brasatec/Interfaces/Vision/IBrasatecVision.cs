/*
 * Vision entry point: lists and tests available cameras, returns a camera by its value, and turns
 * an H264 buffer of given width and height into a Stream.
 */
using System.Collections.Generic;
using System.IO;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace Brimeto.Brasatec.Interfaces.Vision
{
	public interface IBrasatecVision : IBrasatecInterface
	{
		IEnumerable<CameraInformation> ListAvailableCameras();
		bool HasCamera(CameraInformation cameraInformation);
		ICamera GetCamera(CameraInformation cameraId);
		Stream DecodeH264Frame(byte[] h264buffer, int width, int height);
	}
}
