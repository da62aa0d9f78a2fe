/* Stand-in for Windows on this machine: kernel32's handle, event and device-file calls, setupapi's
 * device-interface enumeration and hid's HidD_* calls, all answered from the simulated hardware
 * (mouse.c). Handles are small numbers above 0x7E000000, so they never clash with Mono's own. */
#include "win32.h"
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define MAX_HANDLES 256
#define HANDLE_BASE 0x7E000000L
#define INVALID_HANDLE_VALUE ((intptr_t)-1)
#define QUEUE 64
#define STATUS_PENDING 0x103
#define STATUS_CANCELLED 0xC0000120L
#define STATUS_DEVICE_NOT_CONNECTED 0xC000009DL
#define FILE_FLAG_OVERLAPPED 0x40000000u
#define GENERIC_READ 0x80000000u

typedef struct { uintptr_t Internal, InternalHigh; uint32_t Offset, OffsetHigh; intptr_t hEvent; } OVERLAPPED_T;

enum kind { FREE = 0, EVENT, FILE_H, DEVINFO };
struct object {
    enum kind kind;
    /* event */
    int signaled, manual;
    /* device file */
    const struct sim_identity *id;
    int dead, readable, overlapped;
    unsigned char queue[QUEUE][8];
    int qlen[QUEUE], qhead, qcount;
    unsigned char *pbuf; int plen; OVERLAPPED_T *pov; /* the pending overlapped read */
    /* device info set */
    const struct sim_identity *set[4]; int nset;
};

pthread_mutex_t sim_lock = PTHREAD_MUTEX_INITIALIZER;
pthread_cond_t sim_cond = PTHREAD_COND_INITIALIZER;
/* {4D1E55B2-F16F-11CF-88CB-001111000030}, the HID device interface class */
const GUID_T hid_guid = {0x4D1E55B2, 0xF16F, 0x11CF, {0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30}};
static struct object objects[MAX_HANDLES];

static intptr_t new_object(enum kind kind)
{
    for (int i = 1; i < MAX_HANDLES; i++)
        if (objects[i].kind == FREE) {
            memset(&objects[i], 0, sizeof objects[i]);
            objects[i].kind = kind;
            return HANDLE_BASE + i;
        }
    return 0;
}

static struct object *object_of(intptr_t h, enum kind kind)
{
    long i = (long)(h - HANDLE_BASE);
    if (i <= 0 || i >= MAX_HANDLES || objects[i].kind != kind) return NULL;
    return &objects[i];
}

static void signal_event(intptr_t h)
{
    struct object *e = object_of(h, EVENT);
    if (e) e->signaled = 1;
    pthread_cond_broadcast(&sim_cond);
}

static void complete_pending(struct object *f, long status, const unsigned char *data, int len)
{
    if (!f->pov) return;
    if (data) {
        int n = len < f->plen ? len : f->plen;
        memcpy(f->pbuf, data, n);
        f->pov->InternalHigh = n;
    } else
        f->pov->InternalHigh = 0;
    f->pov->Internal = (uintptr_t)status;
    intptr_t ev = f->pov->hEvent;
    f->pov = NULL;
    signal_event(ev);
}

/* ---- called by the simulation, sim_lock held ---- */

void sim_input_report(const struct sim_identity *id, const unsigned char *report, int len)
{
    for (int i = 1; i < MAX_HANDLES; i++) {
        struct object *f = &objects[i];
        if (f->kind != FILE_H || f->id != id || f->dead || !f->readable) continue;
        if (f->pov)
            complete_pending(f, 0, report, len);
        else if (f->qcount < QUEUE) {
            int slot = (f->qhead + f->qcount++) % QUEUE;
            memcpy(f->queue[slot], report, len > 8 ? 8 : len);
            f->qlen[slot] = len > 8 ? 8 : len;
        }
    }
    pthread_cond_broadcast(&sim_cond);
}

void sim_detach_files(const struct sim_identity *id)
{
    for (int i = 1; i < MAX_HANDLES; i++) {
        struct object *f = &objects[i];
        if (f->kind != FILE_H || f->id != id) continue;
        f->dead = 1;
        complete_pending(f, STATUS_DEVICE_NOT_CONNECTED, NULL, 0);
    }
    pthread_cond_broadcast(&sim_cond);
}

/* ---- kernel32 ---- */

intptr_t CreateEventW(void *attributes, int manual, int initial, const WCHAR *name)
{
    pthread_mutex_lock(&sim_lock);
    intptr_t h = new_object(EVENT);
    struct object *e = object_of(h, EVENT);
    if (e) { e->manual = manual; e->signaled = initial; }
    pthread_mutex_unlock(&sim_lock);
    return h;
}

int SetEvent(intptr_t h) { pthread_mutex_lock(&sim_lock); signal_event(h); pthread_mutex_unlock(&sim_lock); return 1; }

int ResetEvent(intptr_t h)
{
    pthread_mutex_lock(&sim_lock);
    struct object *e = object_of(h, EVENT);
    if (e) e->signaled = 0;
    pthread_mutex_unlock(&sim_lock);
    return e != NULL;
}

uint32_t WaitForSingleObject(intptr_t h, uint32_t ms)
{
    struct timespec until;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += ms / 1000;
    until.tv_nsec += (long)(ms % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) { until.tv_sec++; until.tv_nsec -= 1000000000L; }
    pthread_mutex_lock(&sim_lock);
    uint32_t result = 0x102; /* WAIT_TIMEOUT */
    for (;;) {
        struct object *e = object_of(h, EVENT);
        if (!e) { result = 0xFFFFFFFF; errno = ERROR_INVALID_HANDLE; break; }
        if (e->signaled) { if (!e->manual) e->signaled = 0; result = 0; break; }
        if (ms != 0xFFFFFFFF) {
            if (pthread_cond_timedwait(&sim_cond, &sim_lock, &until) != 0) {
                if (e->signaled) continue;
                break;
            }
        } else
            pthread_cond_wait(&sim_cond, &sim_lock);
    }
    pthread_mutex_unlock(&sim_lock);
    return result;
}

static void utf16_to_utf8(const WCHAR *in, char *out, int size)
{
    int n = 0;
    for (; in && *in && n < size - 1; in++) out[n++] = *in < 128 ? (char)*in : '?';
    out[n] = 0;
}

intptr_t CreateFileW(const WCHAR *name, uint32_t access, uint32_t share, void *security, uint32_t disposition, uint32_t flags, intptr_t template_file)
{
    char path[512], present[512];
    utf16_to_utf8(name, path, sizeof path);
    sim_start();
    pthread_mutex_lock(&sim_lock);
    intptr_t h = INVALID_HANDLE_VALUE;
    if (sim_present) {
        sim_path(sim_present, present, sizeof present);
        if (strcasecmp(path, present) == 0) {
            h = new_object(FILE_H);
            struct object *f = object_of(h, FILE_H);
            f->id = sim_present;
            f->readable = (access & GENERIC_READ) != 0;
            f->overlapped = (flags & FILE_FLAG_OVERLAPPED) != 0;
        }
    }
    pthread_mutex_unlock(&sim_lock);
    if (h == INVALID_HANDLE_VALUE) errno = ERROR_FILE_NOT_FOUND;
    return h;
}

int CloseHandle(intptr_t h)
{
    pthread_mutex_lock(&sim_lock);
    long i = (long)(h - HANDLE_BASE);
    int ok = i > 0 && i < MAX_HANDLES && objects[i].kind != FREE;
    if (ok) {
        if (objects[i].kind == FILE_H) complete_pending(&objects[i], STATUS_CANCELLED, NULL, 0);
        objects[i].kind = FREE;
    }
    pthread_mutex_unlock(&sim_lock);
    if (!ok) errno = ERROR_INVALID_HANDLE;
    return ok;
}

int WriteFile(intptr_t h, const unsigned char *buf, uint32_t len, uint32_t *written, OVERLAPPED_T *ov)
{
    pthread_mutex_lock(&sim_lock);
    struct object *f = object_of(h, FILE_H);
    int ok = f && !f->dead;
    if (ok) {
        f->id->output(buf, (int)len);
        if (written) *written = len;
        if (ov) { ov->Internal = 0; ov->InternalHigh = len; signal_event(ov->hEvent); }
    }
    pthread_mutex_unlock(&sim_lock);
    if (!ok) errno = f ? ERROR_DEVICE_NOT_CONNECTED : ERROR_INVALID_HANDLE;
    return ok;
}

int ReadFile(intptr_t h, unsigned char *buf, uint32_t len, uint32_t *nread, OVERLAPPED_T *ov)
{
    pthread_mutex_lock(&sim_lock);
    struct object *f = object_of(h, FILE_H);
    int ok = 0, err = ERROR_INVALID_HANDLE;
    while (f && !f->dead && f->qcount == 0 && !ov) { /* a plain read waits for a report */
        pthread_cond_wait(&sim_cond, &sim_lock);
        f = object_of(h, FILE_H);
    }
    if (f && f->dead)
        err = ERROR_DEVICE_NOT_CONNECTED;
    else if (f && f->qcount > 0) {
        int slot = f->qhead, n = f->qlen[slot] < (int)len ? f->qlen[slot] : (int)len;
        memcpy(buf, f->queue[slot], n);
        f->qhead = (f->qhead + 1) % QUEUE;
        f->qcount--;
        if (nread) *nread = n;
        if (ov) { ov->Internal = 0; ov->InternalHigh = n; signal_event(ov->hEvent); }
        ok = 1;
    } else if (f) { /* overlapped and nothing queued: pending until a report comes */
        f->pbuf = buf; f->plen = (int)len; f->pov = ov;
        ov->Internal = STATUS_PENDING;
        struct object *e = object_of(ov->hEvent, EVENT);
        if (e) e->signaled = 0;
        err = ERROR_IO_PENDING;
    }
    pthread_mutex_unlock(&sim_lock);
    if (!ok) errno = err;
    return ok;
}

int CancelIo(intptr_t h)
{
    pthread_mutex_lock(&sim_lock);
    struct object *f = object_of(h, FILE_H);
    if (f) complete_pending(f, STATUS_CANCELLED, NULL, 0);
    pthread_mutex_unlock(&sim_lock);
    if (!f) errno = ERROR_INVALID_HANDLE;
    return f != NULL;
}

int GetOverlappedResult(intptr_t h, OVERLAPPED_T *ov, uint32_t *n, int wait)
{
    pthread_mutex_lock(&sim_lock);
    while (wait && ov->Internal == STATUS_PENDING) pthread_cond_wait(&sim_cond, &sim_lock);
    uintptr_t status = ov->Internal;
    if (n) *n = (uint32_t)ov->InternalHigh;
    pthread_mutex_unlock(&sim_lock);
    if (status == 0) return 1;
    errno = status == STATUS_PENDING ? ERROR_IO_INCOMPLETE : status == (uintptr_t)STATUS_CANCELLED ? ERROR_OPERATION_ABORTED : ERROR_DEVICE_NOT_CONNECTED;
    return 0;
}

intptr_t GetModuleHandleW(const WCHAR *name) { return 0x7C000000L; }
intptr_t GetModuleHandleA(const char *name) { return 0x7C000000L; }
intptr_t GetModuleHandle(const char *name) { return 0x7C000000L; }

/* ---- setupapi ---- */

typedef struct { uint32_t cbSize; GUID_T InterfaceClassGuid; uint32_t Flags; uintptr_t Reserved; } SP_DEVICE_INTERFACE_DATA_T;

intptr_t SetupDiGetClassDevsW(const GUID_T *guid, const WCHAR *enumerator, intptr_t parent, uint32_t flags)
{
    sim_start();
    pthread_mutex_lock(&sim_lock);
    intptr_t h = new_object(DEVINFO);
    struct object *set = object_of(h, DEVINFO);
    if (set && sim_present && guid && memcmp(guid, &hid_guid, sizeof hid_guid) == 0)
        set->set[set->nset++] = sim_present;
    pthread_mutex_unlock(&sim_lock);
    return h ? h : INVALID_HANDLE_VALUE;
}

int SetupDiEnumDeviceInterfaces(intptr_t h, void *devinfo, const GUID_T *guid, uint32_t index, SP_DEVICE_INTERFACE_DATA_T *data)
{
    pthread_mutex_lock(&sim_lock);
    struct object *set = object_of(h, DEVINFO);
    int ok = set && (int)index < set->nset;
    if (ok) {
        data->InterfaceClassGuid = hid_guid;
        data->Flags = 1; /* SPINT_ACTIVE */
        data->Reserved = index;
    }
    pthread_mutex_unlock(&sim_lock);
    if (!ok) errno = set ? ERROR_NO_MORE_ITEMS : ERROR_INVALID_HANDLE;
    return ok;
}

int SetupDiGetDeviceInterfaceDetailW(intptr_t h, SP_DEVICE_INTERFACE_DATA_T *data, unsigned char *detail, uint32_t size, uint32_t *required, void *devinfo)
{
    char path[512];
    pthread_mutex_lock(&sim_lock);
    struct object *set = object_of(h, DEVINFO);
    int ok = set && data && (int)data->Reserved < set->nset;
    if (ok) sim_path(set->set[data->Reserved], path, sizeof path);
    pthread_mutex_unlock(&sim_lock);
    if (!ok) { errno = ERROR_INVALID_HANDLE; return 0; }
    uint32_t need = 4 + 2 * ((uint32_t)strlen(path) + 1);
    if (need < 8) need = 8;
    if (required) *required = need;
    if (!detail || size < need) { errno = ERROR_INSUFFICIENT_BUFFER; return 0; }
    WCHAR *out = (WCHAR *)(detail + 4); /* cbSize, then DevicePath */
    for (size_t i = 0; i <= strlen(path); i++) out[i] = (unsigned char)path[i];
    return 1;
}

int SetupDiDestroyDeviceInfoList(intptr_t h) { return CloseHandle(h); }

/* ---- hid ---- */

typedef struct { uint32_t Size; uint16_t VendorID, ProductID, VersionNumber; } HIDD_ATTRIBUTES_T;

void HidD_GetHidGuid(GUID_T *guid) { *guid = hid_guid; }

int HidD_GetAttributes(intptr_t h, HIDD_ATTRIBUTES_T *attributes)
{
    pthread_mutex_lock(&sim_lock);
    struct object *f = object_of(h, FILE_H);
    int ok = f && !f->dead;
    if (ok) {
        attributes->VendorID = f->id->vid;
        attributes->ProductID = f->id->pid;
        attributes->VersionNumber = f->id->rev;
    }
    pthread_mutex_unlock(&sim_lock);
    if (!ok) errno = f ? ERROR_DEVICE_NOT_CONNECTED : ERROR_INVALID_HANDLE;
    return ok;
}

int HidD_GetFeature(intptr_t h, unsigned char *buf, uint32_t len)
{
    pthread_mutex_lock(&sim_lock);
    struct object *f = object_of(h, FILE_H);
    int ok = f && !f->dead && f->id->get_feature && f->id->get_feature(buf, (int)len);
    pthread_mutex_unlock(&sim_lock);
    if (!ok) errno = f ? ERROR_DEVICE_NOT_CONNECTED : ERROR_INVALID_HANDLE;
    return ok;
}
