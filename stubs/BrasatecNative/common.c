/* Stand-in for the native common driver library (Brimeto.Brasatec.CSWrapped.Common), a device
 * driver: the driver of one instrument, its connection over a managed communicator, its
 * interfaces, and the simulated total station that they all serve (see brasatec.h). */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include "brasatec.h"

static void (*brasatec_exception)(int module, const char *message, int code);

obj *bs_new(int kind, int owned, instrument *inst)
{
    obj *o = calloc(1, sizeof(obj));
    o->kind = kind;
    o->owned = owned;
    o->inst = inst;
    return o;
}

/* Only what the caller owns is freed; what the library lent stays with the library. */
void bs_delete(obj *o)
{
    if (o && o->owned) {
        free(o->data);
        free(o);
    }
}

void bs_add(obj *list, obj *item)
{
    if (item && list->count < 8)
        list->items[list->count++] = item;
}

void bs_remove(obj *list, obj *item)
{
    for (int i = 0; i < list->count; i++)
        if (list->items[i] == item)
            list->items[i] = list->items[--list->count];
}

void bs_raise(int module, const char *message, int code)
{
    if (brasatec_exception)
        brasatec_exception(module, message, code);
}

void bs_prism(const instrument *in, double *hz, double *va, double *sd)
{
    double de = in->prism[0] - in->station[0], dn = in->prism[1] - in->station[1], dh = in->prism[2] - in->station[2];
    double hd = hypot(de, dn);
    *hz = fmod(in->orientation + atan2(de, dn) + 4 * M_PI, 2 * M_PI);
    *va = atan2(hd, dh);
    *sd = hypot(hd, dh);
    if (in->face == 2) {
        *hz = fmod(*hz + M_PI, 2 * M_PI);
        *va = 2 * M_PI - *va;
    }
}

/* The scene: one setting a line, "#" starts a comment. */
static int load_scene(instrument *in)
{
    const char *path = in->scene;
    FILE *f = fopen(path, "r");
    char line[1100], key[32], file[1024];
    int aimed = 0;
    struct stat st;
    if (!f)
        return 0;
    if (!stat(path, &st))
        in->read = st.st_mtim;
    in->range = 3000;
    in->face = 1;
    in->target = 3;
    in->measuring = 0;
    in->tilt[0] = in->tilt[1] = 0;
    in->camera[0] = 0;
    while (fgets(line, sizeof line, f)) {
        double *a = in->aim;
        if (sscanf(line, "%31s", key) != 1 || key[0] == '#')
            continue;
        if (!strcmp(key, "station"))
            sscanf(line, "%*s %lf %lf %lf", &in->station[0], &in->station[1], &in->station[2]);
        else if (!strcmp(key, "prism"))
            sscanf(line, "%*s %lf %lf %lf", &in->prism[0], &in->prism[1], &in->prism[2]);
        else if (!strcmp(key, "orientation"))
            sscanf(line, "%*s %lf", &in->orientation);
        else if (!strcmp(key, "range"))
            sscanf(line, "%*s %lf", &in->range);
        else if (!strcmp(key, "tilt"))
            sscanf(line, "%*s %lf %lf", &in->tilt[0], &in->tilt[1]);
        else if (!strcmp(key, "face"))
            sscanf(line, "%*s %d", &in->face);
        else if (!strcmp(key, "target"))
            sscanf(line, "%*s %d", &in->target);
        else if (!strcmp(key, "measuring"))
            sscanf(line, "%*s %d", &in->measuring);
        else if (!strcmp(key, "aim"))
            aimed = sscanf(line, "%*s %lf %lf", &a[0], &a[1]) == 2;
        else if (!strcmp(key, "camera") && sscanf(line, "%*s %1023[^\n]", file) == 1) {
            const char *slash = strrchr(path, '/');
            if (file[0] == '/' || !slash)
                snprintf(in->camera, sizeof in->camera, "%s", file);
            else
                snprintf(in->camera, sizeof in->camera, "%.*s/%s", (int)(slash - path), path, file);
        }
    }
    fclose(f);
    if (!aimed) {
        double sd;
        bs_prism(in, &in->aim[0], &in->aim[1], &sd);
    }
    return 1;
}

void bs_follow_scene(instrument *in)
{
    struct stat st;
    if (!stat(in->scene, &st) && (st.st_mtim.tv_sec != in->read.tv_sec || st.st_mtim.tv_nsec != in->read.tv_nsec))
        load_scene(in);
}

EXPORT void SWIGRegisterBrasatecExceptionCallback_BrimetoBrasatecCommon(void (*callback)(int, const char *, int))
{
    brasatec_exception = callback;
}

EXPORT obj *CSharp_new_IDriverProxy(const char *libraryName)
{
    return bs_new(K_DRIVER, 1, calloc(1, sizeof(instrument)));
}

EXPORT void CSharp_delete_IDriverProxy(obj *driver)
{
    bs_delete(driver);
}

/* Connects over the communicator, then reads the scene: without either the instrument stays
 * disconnected and offers no interface. */
EXPORT void CSharp_IDriverProxy_connect(obj *driver, obj *communicator)
{
    int (*connect)(obj *) = communicator ? (int (*)(obj *))communicator->fn[0] : NULL;
    const char *scene = getenv("BRASATEC_TS_SCENE");
    if (!connect || !connect(communicator))
        return;
    snprintf(driver->inst->scene, sizeof driver->inst->scene, "%s", scene ? scene : "");
    if (!load_scene(driver->inst)) {
        fprintf(stderr, "Total-station stand-in: no scene file (BRASATEC_TS_SCENE=%s)\n", scene ? scene : "");
        ((int (*)(obj *))communicator->fn[1])(communicator);
        return;
    }
    driver->inst->comm = communicator;
    driver->inst->connected = 1;
}

EXPORT void CSharp_IDriverProxy_disconnect(obj *driver)
{
    instrument *in = driver->inst;
    if (in->connected)
        ((int (*)(obj *))in->comm->fn[1])(in->comm);
    in->connected = 0;
}

EXPORT int CSharp_IDriverProxy_isSupported(obj *driver, int key)
{
    instrument *in = driver->inst;
    return in->connected && (key == IS_MEASUREMENT || key == IS_SEARCH || key == IS_SERVO || key == IS_TARGETS
                             || key == IS_TILT || (key == IS_VISION && in->camera[0]));
}

EXPORT obj *CSharp_IDriverProxy_getInterface(obj *driver, int key)
{
    instrument *in = driver->inst;
    if (!CSharp_IDriverProxy_isSupported(driver, key))
        return NULL;
    if (!in->iface[key]) {
        in->iface[key] = bs_new(K_INTERFACE, 0, in);
        in->iface[key]->type = key;
    }
    return in->iface[key];
}

EXPORT obj *CSharp_new_ICommunicatorProxy(void)
{
    return bs_new(K_COMMUNICATOR, 1, NULL);
}

EXPORT void CSharp_delete_ICommunicatorProxy(obj *communicator)
{
    bs_delete(communicator);
}

/* The managed communicator's connect, disconnect and pushMessage, called with its own pointer. */
EXPORT void CSharp_ICommunicatorProxy_director_connect(obj *communicator, void *connect, void *disconnect, void *pushMessage)
{
    communicator->fn[0] = connect;
    communicator->fn[1] = disconnect;
    communicator->fn[2] = pushMessage;
}

EXPORT double CSharp_SphericalAnglesProxy_getHorizontalAngle(obj *angles)
{
    return angles->v[0];
}

EXPORT double CSharp_SphericalAnglesProxy_getVerticalAngle(obj *angles)
{
    return angles->v[1];
}

EXPORT void CSharp_delete_SphericalAnglesProxy(obj *angles)
{
    bs_delete(angles);
}
