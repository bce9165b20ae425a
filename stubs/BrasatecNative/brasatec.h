/* Stand-in for the instrument vendor's native driver libraries (a device driver): the objects
 * that the libraries hand to their SWIG wrappers, and the total station that they simulate from
 * the scene file named by BRASATEC_TS_SCENE (see the README). Common holds the instrument; the
 * total-station, vision and contracts libraries link against it. */
#ifndef BRASATEC_H
#define BRASATEC_H

#include <time.h>

#define EXPORT __attribute__((visibility("default")))

/* The wrappers' interface keys (BrasatecInterfaceTypeProxy) of the interfaces simulated here. */
enum { IS_MEASUREMENT = 3, IS_SEARCH = 4, IS_SERVO = 6, IS_TARGETS = 8, IS_TILT = 11, IS_VISION = 22, IS_COUNT = 26 };

/* The kinds of handle that the common library makes; the other libraries number theirs on. */
enum { K_DRIVER = 1, K_COMMUNICATOR, K_INTERFACE, K_ANGLES, K_COMMON_END };

typedef struct instrument instrument;

/* Every handle is one of these. */
typedef struct obj {
    int kind;              /* what it is: a K_ value of the library that made it */
    int owned;             /* 1 when the caller owns it and deletes it */
    int type;              /* the wrappers' enum value: interface key, observation type ... */
    double v[4];           /* its numbers: angles, distance, tilt ... */
    void *fn[3];           /* a director's callbacks */
    instrument *inst;      /* the instrument it belongs to */
    struct obj *part;      /* a part it lends, or what it was made from */
    struct obj *items[8];  /* a vector's items, or the listeners registered with an interface */
    int count;
    unsigned char *data;   /* a captured image */
    long size;
} obj;

struct instrument {
    int connected;
    double station[3], prism[3];   /* east, north, height (m) */
    double orientation;            /* the horizontal reading towards north (rad) */
    double range;                  /* the farthest distance measured (m) */
    double tilt[2];                /* trunnion, sighting (rad) */
    double aim[2];                 /* where the telescope points: horizontal, zenith angle (rad) */
    int face;                      /* the telescope's face: 1, or 2 (plunged) */
    int target;                    /* the prism's TargetTypeProxy value */
    int measuring;                 /* how long a measurement takes (ms) */
    volatile int cancelled;        /* a cancel has come for the measurement */
    char camera[1024];             /* the image that the camera sees */
    char scene[1024];              /* the scene file, and when it was changed as last read */
    struct timespec read;
    obj *comm;                     /* the communicator the driver is connected over */
    obj *iface[IS_COUNT];
};

EXPORT obj *bs_new(int kind, int owned, instrument *inst);
EXPORT void bs_delete(obj *o);
EXPORT void bs_add(obj *list, obj *item);
EXPORT void bs_remove(obj *list, obj *item);
/* Makes the wrapper of module throw a BrasatecException once the call returns. */
EXPORT void bs_raise(int module, const char *message, int code);
/* The prism's direction (horizontal reading, zenith angle, on the telescope's face) and slope distance from the station. */
EXPORT void bs_prism(const instrument *inst, double *hz, double *va, double *sd);
/* Reads the scene anew when its file has changed since it was read. */
EXPORT void bs_follow_scene(instrument *inst);

#endif
