/* Stand-in for the native contracts library (Brimeto.CSWrapped.Contracts), a device driver's
 * part: the geometry of the simulated camera's image (see vision.c): a whole image, so its
 * source window is the image itself. */
#include "brasatec.h"

EXPORT int CSharp_IIntrinsicCroppingPropertyProxy_getImageWidth(obj *cropping)
{
    return (int)cropping->v[0];
}

EXPORT int CSharp_IIntrinsicCroppingPropertyProxy_getImageHeight(obj *cropping)
{
    return (int)cropping->v[1];
}

EXPORT int CSharp_IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel(obj *cropping)
{
    return 0;
}

EXPORT int CSharp_IIntrinsicCroppingPropertyProxy_getSourceRowInPixel(obj *cropping)
{
    return 0;
}

EXPORT int CSharp_IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel(obj *cropping)
{
    return (int)cropping->v[0];
}

EXPORT int CSharp_IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel(obj *cropping)
{
    return (int)cropping->v[1];
}
