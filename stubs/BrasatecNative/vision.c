/* Stand-in for the native vision driver library (Brimeto.Brasatec.CSWrapped.Vision), a device
 * driver: the simulated total station's one camera (wide angle), whose image is the file that
 * the scene names (see brasatec.h); a JPEG file is reported with its format and size. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "brasatec.h"

enum { K_DECODER = K_COMMON_END + 20, K_CAMERA, K_FEATURE, K_CAPTURE, K_PROPERTY, K_CROPPING };
enum { WIDE_ANGLE = 0 };                         /* CameraInformationProxy */
enum { FEATURE_IMAGE = 0, FEATURE_VIDEO = 2 };   /* CameraFeatureTypeProxy */
enum { H264 = 0 };                               /* FrameDecoderTypeProxy */
enum { JPEG = 0, UNKNOWN_FORMAT = 6 };           /* ImageFormatTypeProxy */
enum { INTRINSIC_IMAGE = 14 };                   /* ImagePropertyTypeProxy */

static int module;

EXPORT void SetModuleTypeIdentifier_BrimetoBrasatecVision(int identifier)
{
    module = identifier;
}

static obj *made(int kind, int owned, instrument *in, int type)
{
    obj *o = bs_new(kind, owned, in);
    o->type = type;
    return o;
}

#define UPCAST(name) EXPORT obj *CSharp_##name##_SWIGUpcast(obj *o) { return o; }
UPCAST(IBrasatecVisionProxy) UPCAST(ICameraFeatureImageProxy) UPCAST(ICameraFeatureVideoProxy) UPCAST(IImageCaptureProxy)
UPCAST(IImagePropertyIntrinsicImageProxy)

EXPORT obj *CSharp_IBrasatecVisionProxy_getBrasatecVision(obj *o)
{
    return o && o->kind == K_INTERFACE && o->type == IS_VISION ? o : NULL;
}

/* The decoder of the video stream's frames; no frame reaches it here (see the README). */
EXPORT obj *CSharp_IBrasatecVisionProxy_CreateFrameDecoder(obj *vision, int type)
{
    return type == H264 ? made(K_DECODER, 1, vision->inst, type) : NULL;
}

EXPORT void CSharp_IFrameDecoderProxy_InitDecoder(obj *decoder, int width, int height)
{
    decoder->v[0] = width;
    decoder->v[1] = height;
}

EXPORT void CSharp_delete_IFrameDecoderProxy(obj *decoder)
{
    bs_delete(decoder);
}

EXPORT obj *CSharp_IBrasatecVisionProxy_getCamera(obj *vision, int camera)
{
    if (camera != WIDE_ANGLE) {
        bs_raise(module, "The instrument has no such camera.", 1);
        return NULL;
    }
    if (!vision->part)
        vision->part = made(K_CAMERA, 0, vision->inst, WIDE_ANGLE);
    return vision->part;
}

EXPORT obj *CSharp_ICameraProxy_getFeature(obj *camera, int type)
{
    if (type != FEATURE_IMAGE && type != FEATURE_VIDEO)
        return NULL;
    if (!camera->items[type])
        camera->items[type] = made(K_FEATURE, 0, camera->inst, type);
    return camera->items[type];
}

EXPORT obj *CSharp_ICameraFeatureProxy_GetCameraFeatureImage(obj *feature)
{
    return feature->type == FEATURE_IMAGE ? feature : NULL;
}

EXPORT obj *CSharp_ICameraFeatureProxy_GetCameraFeatureVideo(obj *feature)
{
    return feature->type == FEATURE_VIDEO ? feature : NULL;
}

/* The width and height of a JPEG image, from its start-of-frame segment. */
static void jpeg_size(obj *capture)
{
    const unsigned char *d = capture->data;
    long i = 2;
    while (capture->size > 1 && d[0] == 0xFF && d[1] == 0xD8 && i + 9 < capture->size && d[i] == 0xFF) {
        int marker = d[i + 1];
        if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC) {
            capture->type = JPEG;
            capture->v[1] = d[i + 5] << 8 | d[i + 6];
            capture->v[0] = d[i + 7] << 8 | d[i + 8];
            return;
        }
        i += 2 + (d[i + 2] << 8 | d[i + 3]);
    }
}

/* The camera sees the scene's image file as it is at the moment of capture; the capture stays
 * with the library. */
EXPORT obj *CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0(obj *feature)
{
    FILE *f = fopen(feature->inst->camera, "rb");
    struct timespec now;
    if (!f) {
        bs_raise(module, "The camera's image cannot be read.", 2);
        return NULL;
    }
    obj *capture = made(K_CAPTURE, 0, feature->inst, UNKNOWN_FORMAT);
    fseek(f, 0, SEEK_END);
    capture->size = ftell(f);
    capture->data = malloc(capture->size ? capture->size : 1);
    rewind(f);
    capture->size = fread(capture->data, 1, capture->size, f);
    fclose(f);
    jpeg_size(capture);
    clock_gettime(CLOCK_REALTIME, &now);
    capture->v[2] = (now.tv_sec + 11644473600.0) * 1e7 + now.tv_nsec / 100;   /* a Windows file time */
    return capture;
}

EXPORT int CSharp_ICaptureProxy_getCaptureType(obj *capture)
{
    return 0;
}

EXPORT obj *CSharp_IImageCaptureProxy_getIImageCapture(obj *capture)
{
    return capture && capture->kind == K_CAPTURE ? capture : NULL;
}

EXPORT int CSharp_IImageCaptureProxy_getStreamLength(obj *capture)
{
    return (int)capture->size;
}

EXPORT int CSharp_IImageCaptureProxy_getStream(obj *capture, unsigned char *buffer, int length)
{
    int n = length < capture->size ? length : (int)capture->size;
    memcpy(buffer, capture->data, n);
    return n;
}

EXPORT unsigned CSharp_IImageCaptureProxy_getWidth(obj *capture)
{
    return (unsigned)capture->v[0];
}

EXPORT unsigned CSharp_IImageCaptureProxy_getHeight(obj *capture)
{
    return (unsigned)capture->v[1];
}

EXPORT int CSharp_IImageCaptureProxy_getFormat(obj *capture)
{
    return capture->type;
}

EXPORT long long CSharp_IImageCaptureProxy_getTimeStamp(obj *capture)
{
    return (long long)capture->v[2];
}

/* Of the image's properties the stand-in knows its size. */
EXPORT int CSharp_IImageCaptureProxy_hasProperty(obj *capture, int type)
{
    return type == INTRINSIC_IMAGE && capture->type == JPEG;
}

EXPORT obj *CSharp_IImageCaptureProxy_getProperty(obj *capture, int type)
{
    if (!CSharp_IImageCaptureProxy_hasProperty(capture, type))
        return NULL;
    if (!capture->part) {
        capture->part = made(K_PROPERTY, 0, capture->inst, INTRINSIC_IMAGE);
        capture->part->part = made(K_CROPPING, 0, capture->inst, 0);
        capture->part->part->v[0] = capture->v[0];
        capture->part->part->v[1] = capture->v[1];
    }
    return capture->part;
}

EXPORT int CSharp_IImagePropertyProxy_getImagePropertyType(obj *property)
{
    return property->type;
}

EXPORT obj *CSharp_IImagePropertyProxy_getImagePropertyIntrinsicImage(obj *property)
{
    return property->type == INTRINSIC_IMAGE ? property : NULL;
}

/* The contract's cropping property: the whole image, cut from nothing. */
EXPORT obj *CSharp_IImagePropertyIntrinsicImageProxy_getContractProperty(obj *property)
{
    return property->part;
}
