/* Stand-in for the native total-station driver library (Brimeto.Brasatec.CSWrapped.TotalStation),
 * a device driver: measuring, the tilt, the servo, the search and the targets of the simulated
 * total station (see brasatec.h), and the error callbacks of the SWIG wrappers. Angles are in
 * radians, the vertical one from the zenith; distances in metres. */
#include <math.h>
#include <stdlib.h>
#include <unistd.h>
#include "brasatec.h"

#define COMPENSATOR_RANGE 0.0017   /* the tilt the compensator corrects (rad) */
#define BEAM 0.0005                /* how far off the prism the distance is still measured (rad) */
#define SEARCH_FIELD_H 0.35        /* half the width and height of the field searched (rad) */
#define SEARCH_FIELD_V 0.175

enum { K_SETTINGS = K_COMMON_END, K_VECTOR, K_CONTAINER, K_OBSERVATION, K_ANGLE_OBSERVATION, K_DISTANCE_OBSERVATION,
       K_LEVEL_TILT, K_LISTENER, K_EVENT, K_SEARCH_PARAMETER, K_TARGET };
enum { OBSERVATION_ANGLE = 0, OBSERVATION_DISTANCE = 3 };          /* TSObservationTypeProxy */
enum { ANGLES_AND_DISTANCE = 1 };                                  /* MeasurementTypeProxy */
enum { TILT_RED = 0, TILT_BLUE = 1 };                              /* TiltStateProxy */
enum { SEARCH_RUNNING = 0, SEARCH_STOPPED = 1 };                   /* SearchStateProxy */
enum { RELATIVE_ANGLES = 0 };                                      /* SearchParameterTypeProxy */
enum { LISTENS_TILT = 1, LISTENS_TILT_STATE, LISTENS_TARGET };

static void (*argument_exceptions[3])(const char *message, const char *parameter);
static void (*invalid_measurement)(int tiltOutOfRange, int stdDevNotReached, int wrongTargetDistance);
static int module;

/* The wrapper registers all its error callbacks as it loads; only the argument and invalid-measurement
 * errors and the common library's BrasatecException are raised here. */
EXPORT void SWIGRegisterExceptionCallbacks_BrimetoBrasatecTotalStation(void *application, void *arithmetic, void *divideByZero,
    void *indexOutOfRange, void *invalidCast, void *invalidOperation, void *io, void *nullReference, void *outOfMemory,
    void *overflow, void *system)
{
}

EXPORT void SWIGRegisterExceptionArgumentCallbacks_BrimetoBrasatecTotalStation(void *argument, void *argumentNull, void *argumentOutOfRange)
{
    argument_exceptions[0] = argument;
    argument_exceptions[1] = argumentNull;
    argument_exceptions[2] = argumentOutOfRange;
}

EXPORT void SWIGRegisterStringCallback_BrimetoBrasatecTotalStation(void *callback)
{
}

EXPORT void BrasatecInvalidMeasurementExceptionRegisterCallback(void *callback)
{
    invalid_measurement = callback;
}

EXPORT void BrasatecInvalidTrackingObservationsExceptionRegisterCallback(void *callback)
{
}

EXPORT void SetModuleTypeIdentifier_BrimetoBrasatecTotalStation(int identifier)
{
    module = identifier;
}

static obj *as_interface(obj *o, int key)
{
    return o && o->kind == K_INTERFACE && o->type == key ? o : NULL;
}

static obj *made(int kind, int owned, instrument *in, int type)
{
    obj *o = bs_new(kind, owned, in);
    o->type = type;
    return o;
}

#define UPCAST(name) EXPORT obj *CSharp_##name##_SWIGUpcast(obj *o) { return o; }
#define DELETE(name) EXPORT void CSharp_delete_##name(obj *o) { bs_delete(o); }
UPCAST(IBrasatecMeasurementProxy) UPCAST(IAngleObservationProxy) UPCAST(IDistanceObservationProxy) UPCAST(IBrasatecTiltProxy)
UPCAST(IBrasatecServo) UPCAST(IBrasatecTargetsProxy) UPCAST(IBrasatecSearchProxy) UPCAST(ISearchParameterRelativeAnglesProxy)
DELETE(MMeasurementSettings) DELETE(TSObservationContainerProxy) DELETE(IObservationVector) DELETE(IAngleObservationProxy)
DELETE(IDistanceObservationProxy) DELETE(MLevelTilt) DELETE(ITiltChangedListenerProxy) DELETE(ITiltStateChangedListenerProxy)
DELETE(ITargetChangedListenerProxy)

/* Measuring */

EXPORT obj *CSharp_IBrasatecMeasurementProxy_getBrasatecMeasurement(obj *o)
{
    return as_interface(o, IS_MEASUREMENT);
}

EXPORT obj *CSharp_IMeasurementParameterVector_New(void)
{
    return made(K_VECTOR, 1, NULL, 0);
}

EXPORT void CSharp_IMeasurementParameterVector_Delete(obj *o)
{
    bs_delete(o);
}

EXPORT obj *CSharp_new_MMeasurementSettings__SWIG_1(int measurementType, obj *parameters)
{
    return made(K_SETTINGS, 1, NULL, measurementType);
}

/* The scene as it stands now: angles are read where the telescope points. A distance needs the
 * prism in the beam and within range, and no measurement is made while the tilt is beyond the
 * compensator's range. It takes the scene's measuring time, or less once it is cancelled. */
EXPORT obj *CSharp_IBrasatecMeasurementProxy_measure(obj *measurement, obj *settings)
{
    instrument *in = measurement->inst;
    double hz, va, sd;
    bs_follow_scene(in);
    for (int ms = 0; ms < in->measuring && !in->cancelled; ms++)
        usleep(1000);
    in->cancelled = 0;
    bs_prism(in, &hz, &va, &sd);
    int tilted = fabs(in->tilt[0]) > COMPENSATOR_RANGE || fabs(in->tilt[1]) > COMPENSATOR_RANGE;
    int distance = settings->type == ANGLES_AND_DISTANCE;
    int offPrism = fabs(remainder(in->aim[0] - hz, 2 * M_PI)) > BEAM || fabs(in->aim[1] - va) > BEAM;
    if (tilted || (distance && (offPrism || sd > in->range))) {
        invalid_measurement(tilted, 0, distance && (offPrism || sd > in->range));
        return NULL;
    }
    obj *container = made(K_CONTAINER, 1, in, 0);
    obj *angles = made(K_OBSERVATION, 0, in, OBSERVATION_ANGLE);
    angles->v[0] = in->aim[0];
    angles->v[1] = in->aim[1];
    bs_add(container, angles);
    if (distance) {
        obj *slope = made(K_OBSERVATION, 0, in, OBSERVATION_DISTANCE);
        slope->v[0] = sd;
        bs_add(container, slope);
    }
    return container;
}

/* Cuts the measurement short, or the next one when none is being made. */
EXPORT void CSharp_IBrasatecMeasurementProxy_cancelMeasure(obj *measurement)
{
    measurement->inst->cancelled = 1;
}

EXPORT obj *CSharp_TSObservationContainerProxy_getObservations(obj *container)
{
    obj *vector = made(K_VECTOR, 1, NULL, 0);
    for (int i = 0; i < container->count; i++)
        bs_add(vector, container->items[i]);
    return vector;
}

EXPORT unsigned CSharp_IObservationVector_size(obj *vector)
{
    return vector->count;
}

EXPORT obj *CSharp_IObservationVector_getitem(obj *vector, int index)
{
    if (index >= 0 && index < vector->count)
        return vector->items[index];
    argument_exceptions[2]("index out of range", "index");
    return NULL;
}

EXPORT int CSharp_ITSObservationProxy_getObservationType(obj *observation)
{
    return observation->type;
}

static obj *observation_as(obj *observation, int type, int kind)
{
    if (observation->type != type)
        return NULL;
    obj *o = made(kind, 1, observation->inst, type);
    o->part = observation;
    return o;
}

EXPORT obj *CSharp_ITSObservationProxy_getAngleObservation(obj *observation)
{
    return observation_as(observation, OBSERVATION_ANGLE, K_ANGLE_OBSERVATION);
}

EXPORT obj *CSharp_ITSObservationProxy_getDistanceObservation(obj *observation)
{
    return observation_as(observation, OBSERVATION_DISTANCE, K_DISTANCE_OBSERVATION);
}

/* The angles belong to the observation, which the library keeps. */
EXPORT obj *CSharp_IAngleObservationProxy_getAngles(obj *angleObservation)
{
    obj *observation = angleObservation->part;
    if (!observation->part) {
        observation->part = made(K_ANGLES, 0, observation->inst, 0);
        observation->part->v[0] = observation->v[0];
        observation->part->v[1] = observation->v[1];
    }
    return observation->part;
}

EXPORT double CSharp_IDistanceObservationProxy_getSlopeDistance(obj *distanceObservation)
{
    return distanceObservation->part->v[0];
}

/* The tilt */

EXPORT obj *CSharp_IBrasatecTiltProxy_getBrasatecTilt(obj *o)
{
    return as_interface(o, IS_TILT);
}

static obj *level_tilt(obj *tilt, int owned)
{
    instrument *in = tilt->inst;
    obj *level = owned || !tilt->part ? made(K_LEVEL_TILT, owned, in, 0) : tilt->part;
    level->type = fabs(in->tilt[0]) > COMPENSATOR_RANGE || fabs(in->tilt[1]) > COMPENSATOR_RANGE ? TILT_RED : TILT_BLUE;
    level->v[0] = in->tilt[0];
    level->v[1] = in->tilt[1];
    return level;
}

/* The tilt interface lends the one level-tilt object it keeps. */
EXPORT obj *CSharp_IBrasatecTiltProxy_getTilt(obj *tilt)
{
    return tilt->part = level_tilt(tilt, 0);
}

EXPORT int CSharp_MLevelTilt_getTiltState(obj *level)
{
    return level->type;
}

EXPORT double CSharp_MLevelTilt_getTrunnion(obj *level)
{
    return level->v[0];
}

EXPORT double CSharp_MLevelTilt_getSighting(obj *level)
{
    return level->v[1];
}

EXPORT obj *CSharp_new_ITiltChangedListenerProxy(void)
{
    return made(K_LISTENER, 1, NULL, LISTENS_TILT);
}

EXPORT obj *CSharp_new_ITiltStateChangedListenerProxy(void)
{
    return made(K_LISTENER, 1, NULL, LISTENS_TILT_STATE);
}

EXPORT obj *CSharp_new_ITargetChangedListenerProxy(void)
{
    return made(K_LISTENER, 1, NULL, LISTENS_TARGET);
}

EXPORT void CSharp_ITiltChangedListenerProxy_director_connect(obj *listener, void *changed)
{
    listener->fn[0] = changed;
}

EXPORT void CSharp_ITiltStateChangedListenerProxy_director_connect(obj *listener, void *changed)
{
    listener->fn[0] = changed;
}

EXPORT void CSharp_ITargetChangedListenerProxy_director_connect(obj *listener, void *changed)
{
    listener->fn[0] = changed;
}

EXPORT void CSharp_IBrasatecTiltProxy_addTiltChangedListener(obj *tilt, obj *listener)
{
    bs_add(tilt, listener);
}

EXPORT void CSharp_IBrasatecTiltProxy_removeTiltChangedListener(obj *tilt, obj *listener)
{
    bs_remove(tilt, listener);
}

EXPORT void CSharp_IBrasatecTiltProxy_addTiltStateChangedListener(obj *tilt, obj *listener)
{
    bs_add(tilt, listener);
}

EXPORT void CSharp_IBrasatecTiltProxy_removeTiltStateChangedListener(obj *tilt, obj *listener)
{
    bs_remove(tilt, listener);
}

/* The scene stands still, so the stream reports the tilt once, to each tilt listener, with the
 * listener's own pointer and an event that lives for the call. */
EXPORT void CSharp_IBrasatecTiltProxy_startStreamingTiltValues(obj *tilt)
{
    obj *event = made(K_EVENT, 1, tilt->inst, 0);
    for (int i = 0; i < tilt->count; i++)
        if (tilt->items[i]->type == LISTENS_TILT)
            ((void (*)(obj *, obj *))tilt->items[i]->fn[0])(tilt->items[i], event);
    bs_delete(event);
}

EXPORT void CSharp_IBrasatecTiltProxy_stopStreamingTiltValues(obj *tilt)
{
}

EXPORT obj *CSharp_TiltChangedEventProxy_getTilt(obj *event)
{
    obj *tilt = event->inst->iface[IS_TILT];
    return level_tilt(tilt, 1);
}

/* The servo */

EXPORT obj *CSharp_IBrasatecServo_getBrasatecServo(obj *o)
{
    return as_interface(o, IS_SERVO);
}

/* The targets: the prism of the scene is the current target. */

EXPORT obj *CSharp_IBrasatecTargetsProxy_getBrasatecTargets(obj *o)
{
    return as_interface(o, IS_TARGETS);
}

EXPORT void CSharp_IBrasatecTargetsProxy_addTargetChangedListener(obj *targets, obj *listener)
{
    bs_add(targets, listener);
}

EXPORT void CSharp_IBrasatecTargetsProxy_removeTargetChangedListener(obj *targets, obj *listener)
{
    bs_remove(targets, listener);
}

EXPORT obj *CSharp_IBrasatecTargetsProxy_getCurrentTarget(obj *targets)
{
    if (!targets->part)
        targets->part = made(K_TARGET, 0, targets->inst, 0);
    targets->part->type = targets->inst->target;
    return targets->part;
}

EXPORT int CSharp_ITargetProxy_getTargetType(obj *target)
{
    return target->type;
}

/* The search: the field around the direction that the parameter names, relative to the
 * telescope, is searched; when the prism is in it the telescope turns to the prism. */

EXPORT obj *CSharp_IBrasatecSearchProxy_getBrasatecSearch(obj *o)
{
    return as_interface(o, IS_SEARCH);
}

EXPORT obj *CSharp_IBrasatecSearchProxy_getParameter(obj *search, int parameterType)
{
    if (parameterType != RELATIVE_ANGLES) {
        argument_exceptions[2]("the instrument searches by relative angles only", "searchParameterType");
        return NULL;
    }
    if (!search->part)
        search->part = made(K_SEARCH_PARAMETER, 0, search->inst, RELATIVE_ANGLES);
    return search->part;
}

EXPORT obj *CSharp_ISearchParameterProxy_getSearchParameterRelativeAngles(obj *parameter)
{
    return parameter && parameter->type == RELATIVE_ANGLES ? parameter : NULL;
}

EXPORT double CSharp_ISearchParameterRelativeAnglesProxy_getHorizontalAngle(obj *parameter)
{
    return parameter->v[0];
}

EXPORT void CSharp_ISearchParameterRelativeAnglesProxy_setHorizontalAngle(obj *parameter, double angle)
{
    parameter->v[0] = angle;
}

EXPORT double CSharp_ISearchParameterRelativeAnglesProxy_getVerticalAngle(obj *parameter)
{
    return parameter->v[1];
}

EXPORT void CSharp_ISearchParameterRelativeAnglesProxy_setVerticalAngle(obj *parameter, double angle)
{
    parameter->v[1] = angle;
}

EXPORT double CSharp_ISearchParameterRelativeAnglesProxy_getHorizontalAngleMinimum(obj *parameter)
{
    return -M_PI;
}

EXPORT double CSharp_ISearchParameterRelativeAnglesProxy_getHorizontalAngleMaximum(obj *parameter)
{
    return M_PI;
}

EXPORT double CSharp_ISearchParameterRelativeAnglesProxy_getVerticalAngleMinimum(obj *parameter)
{
    return -M_PI / 2;
}

EXPORT double CSharp_ISearchParameterRelativeAnglesProxy_getVerticalAngleMaximum(obj *parameter)
{
    return M_PI / 2;
}

EXPORT int CSharp_IBrasatecSearchProxy_getSearchState(obj *search)
{
    return search->v[0] ? SEARCH_RUNNING : SEARCH_STOPPED;
}

EXPORT void CSharp_IBrasatecSearchProxy_search(obj *search, obj *parameter)
{
    instrument *in = search->inst;
    double hz, va, sd;
    search->v[0] = 1;
    bs_prism(in, &hz, &va, &sd);
    if (fabs(remainder(hz - in->aim[0] - parameter->v[0], 2 * M_PI)) <= SEARCH_FIELD_H
        && fabs(va - in->aim[1] - parameter->v[1]) <= SEARCH_FIELD_V && sd <= in->range) {
        in->aim[0] = hz;
        in->aim[1] = va;
    } else {
        bs_raise(module, "No target found in the searched field.", 1);
    }
    search->v[0] = 0;
}
