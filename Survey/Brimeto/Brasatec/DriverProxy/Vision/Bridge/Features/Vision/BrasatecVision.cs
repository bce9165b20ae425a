/*
 * Wraps the vision interface of a connected sensor: it lists and checks cameras, hands out one
 * cached adapter per camera, and decodes H.264 video frames into a byte stream. Camera identifiers
 * cross the boundary through CameraInformationMap, which converts between app-side and proxy-side
 * values in both directions. The constructor needs a connected sensor and sets up the vision proxy
 * and a decoder that may be absent. DecodeH264Frame depends on that decoder and reuses one shared
 * raw buffer for every frame. It copies the decoded pixels behind two packed headers into a fresh
 * read-only MemoryStream.
 */
using System;
using System.Collections.Generic;
using App.Imaging;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using System.IO;
using System.Runtime.InteropServices;
using BrasatecVisionProxy = Brimeto.Brasatec.DriverProxy.Vision.Wrapper.IBrasatecVisionProxy;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision
{
    public class BrasatecVision : Brimeto.Brasatec.Interfaces.Vision.IBrasatecVision
    {
        private readonly ProxySensor mProxySensor;

        private readonly BrasatecVisionProxy mBrasatecVisionProxy;
        private readonly IFrameDecoderProxy frameDecoderProxy;

        /// <summary>
        /// Scratch target for every decode, sized 1920 * 1080 * 4 = 8,294,400 bytes; each
        /// DecodeH264Frame call overwrites it, which is why the pixels are copied into a new array
        /// before a stream is returned.
        /// </summary>
        private byte[] imageBuffer = new byte[1920 * 1080 * 4];

        /// <summary>
        /// Cache of camera adapters keyed by CameraInformation.ToString(), so repeated GetCamera
        /// calls for the same camera return the same adapter instance.
        /// </summary>
        private Dictionary<string, Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera> mCamera = new Dictionary<string, Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera>();

        public BrasatecVision(ProxySensor proxySensor, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy interfaceProxy)
        {
            this.mProxySensor = proxySensor;
            // The connection is checked before any proxy call, so a disconnected sensor fails with
            // NotConnectedException and no vision proxy or decoder is created.
            if (this.mProxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.CONNECTED)
            {
                throw new NotConnectedException();
            }
            this.mBrasatecVisionProxy = BrasatecVisionProxy.getBrasatecVision(interfaceProxy);
            this.frameDecoderProxy = mBrasatecVisionProxy.CreateFrameDecoder(FrameDecoderTypeProxy.H264);
            // A null decoder is tolerated here; DecodeH264Frame then throws
            // OperationNotSupportedException instead of construction failing.
            if(this.frameDecoderProxy != null)
            {
                this.frameDecoderProxy.InitDecoder(1920,1920);
            }
        }

        public Brimeto.Brasatec.InterfaceType InterfaceType
        {
            get { return Brimeto.Brasatec.Interfaces.Vision.InterfaceTypeVision.Vision; }
        }

        public IEnumerable<CameraInformation> ListAvailableCameras()
        {
            // As an iterator method, nothing runs until enumeration starts, and each new
            // enumeration calls listAvailableCameras again, so results reflect the cameras
            // available at that moment.
            CameraInformationVector proxyCameraInformationVector = this.mBrasatecVisionProxy.listAvailableCameras();

            foreach (CameraInformationProxy cameraInformationProxy in proxyCameraInformationVector)
            {
                yield return MappingTable<CameraInformationMap, CameraInformation, CameraInformationProxy>.Map.MapValueToKey(cameraInformationProxy);
            }
        }

        public bool HasCamera(CameraInformation cameraInformation)
        {
            return mBrasatecVisionProxy.hasCamera(MappingTable<CameraInformationMap, CameraInformation, CameraInformationProxy>.Map.MapKeyToValue(cameraInformation));
        }

        public ICamera GetCamera(CameraInformation cameraId)
        {
            string lCameraIdStr = cameraId.ToString();
            // Keyed by the enum's name, so distinct values such as UNKONWN and Unknown get
            // separate cache entries; only the first request for a camera asks the proxy and
            // builds a CameraAdapter.
            if (!mCamera.ContainsKey(lCameraIdStr))
            {
                CameraAdapter value = new CameraAdapter(mProxySensor, mBrasatecVisionProxy.getCamera(MappingTable<CameraInformationMap, CameraInformation, CameraInformationProxy>.Map.MapKeyToValue(cameraId)));
                mCamera[lCameraIdStr] = value;
                return value;
            }
            else
            {
                return mCamera[lCameraIdStr];
            }
        }

        internal class CameraInformationMap : MappingTable<CameraInformationMap, CameraInformation, CameraInformationProxy>
        {
            /// <summary>
            /// Each app-side value maps to the proxy value of the same name, including the three
            /// separate UNKONWN, UNDEFINED and Unknown entries.
            /// </summary>
            protected override void Fill()
            {
                Add(CameraInformation.WIDE_ANGLE, CameraInformationProxy.WIDE_ANGLE);
                Add(CameraInformation.NARROW_ANGLE, CameraInformationProxy.NARROW_ANGLE);
                Add(CameraInformation.LASERPOINTER, CameraInformationProxy.LASERPOINTER);
                Add(CameraInformation.UNKONWN, CameraInformationProxy.UNKONWN);
                Add(CameraInformation.UNDEFINED, CameraInformationProxy.UNDEFINED);
                Add(CameraInformation.Unknown, CameraInformationProxy.Unknown);
            }
        }

        public Stream DecodeH264Frame(byte[] h264buffer, int width, int height)
        {
            if (frameDecoderProxy == null)
            {
                throw new OperationNotSupportedException("Video stream is not supported on this version of the driver proxy.");
            }

            // The decoder writes into imageBuffer and returns a count. A stream is built only when
            // that count equals width * height * 4 (1920 x 1080 gives 8,294,400); otherwise the
            // method returns null, which callers must handle.
            if (frameDecoderProxy.DecodeFrame(h264buffer, imageBuffer) == width * height * 4)
            {
                return ConvertRawToMemoryStream(width, height, imageBuffer);   
            }

            return null;
        }

        /// <summary>
        /// Builds one byte array laid out as FrameHeader, then FrameInfo, then the first width *
        /// height * 4 bytes of imageRgb. With Pack = 1 the headers marshal to 14 and 40 bytes, so a
        /// 1920 x 1080 frame gives an array of 54 + 8,294,400 = 8,294,454 bytes with pixels
        /// starting at offset 54.
        /// </summary>
        private static Stream ConvertRawToMemoryStream(int width, int height, byte[] imageRgb)
        {
            // PayloadLength is set to the combined header size, 54 bytes, which is the offset at
            // which pixel data starts in the returned array.
            var header = new FrameHeader
            {
                Kind = 0x4D42,
                HeaderLength = Marshal.SizeOf(typeof(FrameHeader)),
                Reserved = 0,
                Flags = 0,
                PayloadLength = Marshal.SizeOf(typeof(FrameHeader)) + Marshal.SizeOf(typeof(FrameInfo))
            };

            // Height is stored negated, and DataLength repeats the width * height * 4 size used
            // for the decode check and for the copy below.
            var info = new FrameInfo
            {
                HeaderSize = Marshal.SizeOf(typeof(FrameInfo)),
                Width = width,
                Height = -height,
                BitsPerPixel = 1,
                Format = 32,
                Flags = 0,
                DataLength = width * height * 4,
                ReservedA = 0,
                ReservedB = 0,
                ReservedC = 0,
                ReservedD = 0
            };

            var headerBytes = new byte[Marshal.SizeOf(typeof(FrameHeader))];
            // Pinning keeps the array at a fixed address while StructureToPtr writes the struct's
            // packed bytes into it; the handle is freed right after so the array can move again.
            var gcHandle = GCHandle.Alloc(headerBytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(header, gcHandle.AddrOfPinnedObject(), true);
            gcHandle.Free();

            var infoBytes = new byte[Marshal.SizeOf(typeof(FrameInfo))];
            gcHandle = GCHandle.Alloc(infoBytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(info, gcHandle.AddrOfPinnedObject(), true);
            gcHandle.Free();

            var bBytes = new byte[headerBytes.Length + infoBytes.Length + info.DataLength];

            Array.Copy(headerBytes, 0, bBytes, 0, headerBytes.Length);
            Array.Copy(infoBytes, 0, bBytes, headerBytes.Length, infoBytes.Length);
            // Only DataLength bytes are copied, so any leftover bytes in the larger shared buffer
            // stay out of the stream.
            Array.Copy(imageRgb, 0, bBytes, headerBytes.Length + infoBytes.Length, info.DataLength);

            // Passing false for writable makes the stream read-only, and passing true for
            // publiclyVisible lets callers reach the underlying array through GetBuffer without
            // another copy.
            return new MemoryStream(bBytes, 0, bBytes.Length, false, true);
        }

        /// <summary>
        /// Pack = 1 removes padding, so the struct marshals to exactly 14 bytes (2 + 4 + 2 + 2 + 4)
        /// in declaration order; changing field types or order changes the bytes written at the
        /// start of each frame.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct FrameHeader
        {
            public Int16 Kind;
            public Int32 HeaderLength;
            public Int16 Reserved;
            public Int16 Flags;
            public Int32 PayloadLength;
        }

        /// <summary>
        /// Packed to 40 bytes, written directly after FrameHeader: three ints, two Int16 fields,
        /// then six ints.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct FrameInfo
        {
            public int HeaderSize;
            public int Width;
            public int Height;
            public Int16 BitsPerPixel;
            public Int16 Format;
            public int Flags;
            public int DataLength;
            public int ReservedA;
            public int ReservedB;
            public int ReservedC;
            public int ReservedD;
        }
    }
}
