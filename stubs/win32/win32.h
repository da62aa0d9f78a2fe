/* Stand-in for Windows on this machine (see README, "HIDClass and the Windows stand-in"): the parts
 * of user32, gdi32, kernel32, setupapi and hid that the program calls, answered on X11 (user32) and
 * by a simulated mouse (setupapi, hid, kernel32 device files). Shared declarations. */
#ifndef WIN32_STANDIN_H
#define WIN32_STANDIN_H
#include <pthread.h>
#include <stdint.h>

typedef uint16_t WCHAR;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID_T;

/* Windows error codes, handed back through errno (Mono reads errno for SetLastError). */
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_IO_INCOMPLETE 996
#define ERROR_IO_PENDING 997
#define ERROR_DEVICE_NOT_CONNECTED 1167
#define ERROR_OPERATION_ABORTED 995

#define WM_DEVICECHANGE 0x0219
#define DBT_DEVICEARRIVAL 0x8000
#define DBT_DEVICEREMOVECOMPLETE 0x8004

/* One identity the simulated hardware can show on the bus (the mouse; later its bootloader). */
struct sim_identity {
    const char *name;
    uint16_t vid, pid, rev;
    /* fills a feature report whose ID is buf[0]; returns 0 when there is no such report */
    int (*get_feature)(unsigned char *buf, int len);
    /* takes an output report written by the host */
    void (*output)(const unsigned char *buf, int len);
};

extern pthread_mutex_t sim_lock;           /* guards handles, identities and the device state */
extern pthread_cond_t sim_cond;            /* broadcast on every event/report change */
extern const struct sim_identity *sim_present; /* what is plugged in now, or NULL */
extern const GUID_T hid_guid;

void sim_path(const struct sim_identity *id, char *out, int size); /* its device interface path */
void sim_start(void);                      /* starts the simulation (control FIFO) once */
void sim_input_report(const struct sim_identity *id, const unsigned char *report, int len); /* lock held */
void sim_detach_files(const struct sim_identity *id); /* lock held: its open files fail from now on */
void sim_log(const char *fmt, ...);        /* the mouse's log (WIN32_MOUSE_LOG) */
void input_log(const char *fmt, ...);      /* the input/settings log (WIN32_INPUT_LOG) */
void notify_device_change(int event, const char *path); /* WM_DEVICECHANGE to registered windows */

/* user32 calls the simulated mouse uses to act as a mouse/keyboard towards X */
void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, unsigned int extra);
void mouse_event(int flags, int dx, int dy, int data, int extra);
#endif
