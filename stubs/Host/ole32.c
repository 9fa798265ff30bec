/* Stand-in for ole32.dll, which Linux lacks: CoCreateInstance hands the class id to the factory that
   the managed host registers, and each stand-in control gets a native connection point here, so that
   the event provider receives it as a COM object. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;
typedef struct Unknown Unknown;
typedef struct {
    HRESULT (*QueryInterface)(Unknown *self, const GUID *iid, void **object);
    uint32_t (*AddRef)(Unknown *self);
    uint32_t (*Release)(Unknown *self);
} UnknownVtbl;
struct Unknown { const UnknownVtbl *vtbl; };

#define S_OK 0
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_NOTIMPL ((HRESULT)0x80004001)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)
#define CONNECT_E_ADVISELIMIT ((HRESULT)0x80040201)

typedef Unknown *(*Factory)(const GUID *clsid);
static Factory factory;

void RegisterFactory(Factory registered) { factory = registered; }

HRESULT CoCreateInstance(const GUID *clsid, Unknown *outer, uint32_t context, const GUID *iid, void **object)
{
    Unknown *created = factory ? factory(clsid) : NULL;
    HRESULT result;
    *object = NULL;
    if (!created)
        return REGDB_E_CLASSNOTREG;
    result = created->vtbl->QueryInterface(created, iid, object);
    created->vtbl->Release(created);
    return result;
}

/* IConnectionPoint: IUnknown's three slots, then these five. */
typedef struct ConnectionPoint ConnectionPoint;
typedef struct {
    HRESULT (*QueryInterface)(ConnectionPoint *self, const GUID *iid, void **object);
    uint32_t (*AddRef)(ConnectionPoint *self);
    uint32_t (*Release)(ConnectionPoint *self);
    HRESULT (*GetConnectionInterface)(ConnectionPoint *self, GUID *iid);
    HRESULT (*GetConnectionPointContainer)(ConnectionPoint *self, void **container);
    HRESULT (*Advise)(ConnectionPoint *self, Unknown *sink, uint32_t *cookie);
    HRESULT (*Unadvise)(ConnectionPoint *self, uint32_t cookie);
    HRESULT (*EnumConnections)(ConnectionPoint *self, void **connections);
} ConnectionPointVtbl;

#define MAX_SINKS 64
struct ConnectionPoint {
    const ConnectionPointVtbl *vtbl;
    uint32_t references;
    GUID events;              /* the IID of the event interface that sinks implement */
    Unknown *sinks[MAX_SINKS]; /* a sink's cookie is its index plus one */
};

static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IConnectionPoint = { 0xB196B286, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };

static uint32_t AddRef(ConnectionPoint *self) { return ++self->references; }

static uint32_t Release(ConnectionPoint *self)
{
    uint32_t left = --self->references;
    if (left == 0) {
        for (int i = 0; i < MAX_SINKS; i++)
            if (self->sinks[i])
                self->sinks[i]->vtbl->Release(self->sinks[i]);
        free(self);
    }
    return left;
}

static HRESULT QueryInterface(ConnectionPoint *self, const GUID *iid, void **object)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, &IID_IConnectionPoint, sizeof(GUID))) {
        *object = NULL;
        return E_NOINTERFACE;
    }
    AddRef(self);
    *object = self;
    return S_OK;
}

static HRESULT GetConnectionInterface(ConnectionPoint *self, GUID *iid)
{
    *iid = self->events;
    return S_OK;
}

static HRESULT NotImplemented(ConnectionPoint *self, void **object)
{
    *object = NULL;
    return E_NOTIMPL;
}

static HRESULT Advise(ConnectionPoint *self, Unknown *sink, uint32_t *cookie)
{
    for (int i = 0; i < MAX_SINKS; i++)
        if (!self->sinks[i]) {
            sink->vtbl->AddRef(sink);
            self->sinks[i] = sink;
            *cookie = i + 1;
            return S_OK;
        }
    *cookie = 0;
    return CONNECT_E_ADVISELIMIT;
}

static HRESULT Unadvise(ConnectionPoint *self, uint32_t cookie)
{
    Unknown *sink = cookie >= 1 && cookie <= MAX_SINKS ? self->sinks[cookie - 1] : NULL;
    if (!sink)
        return CONNECT_E_NOCONNECTION;
    self->sinks[cookie - 1] = NULL;
    sink->vtbl->Release(sink);
    return S_OK;
}

static const ConnectionPointVtbl connectionPointVtbl = {
    QueryInterface, AddRef, Release, GetConnectionInterface, NotImplemented, Advise, Unadvise, NotImplemented
};

ConnectionPoint *CreateConnectionPoint(const GUID *events)
{
    ConnectionPoint *point = calloc(1, sizeof(ConnectionPoint));
    point->vtbl = &connectionPointVtbl;
    point->references = 1;
    point->events = *events;
    return point;
}

/* The control's act: calls the first member (slot 7, after IUnknown and IDispatch) of the event
   interface on every advised sink. */
void RaiseEvent(ConnectionPoint *point)
{
    for (int i = 0; i < MAX_SINKS; i++) {
        void **events;
        if (point->sinks[i] && point->sinks[i]->vtbl->QueryInterface(point->sinks[i], &point->events, (void **)&events) == S_OK) {
            ((void (*)(void *))(*(void ***)events)[7])(events);
            ((Unknown *)events)->vtbl->Release((Unknown *)events);
        }
    }
}

int SinkCount(ConnectionPoint *point)
{
    int count = 0;
    for (int i = 0; i < MAX_SINKS; i++)
        count += point->sinks[i] != NULL;
    return count;
}
