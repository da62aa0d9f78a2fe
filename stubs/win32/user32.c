/* Stand-in for Windows on this machine: the user32 calls (and gdi32's CreateRoundRectRgn) that the
 * program makes, answered on the X server. A window handle is the X window of a Mono Form
 * (Form.Handle); PostMessage is the X ClientMessage _SWF_PostMessageAtom that Mono delivers to the
 * Form's WndProc; keybd_event/mouse_event go out through XTest and are logged (WIN32_INPUT_LOG);
 * the low-level keyboard hook gets the X server's key events through XRecord. */
#define _GNU_SOURCE
#include "win32.h"
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/keysym.h>
#include <X11/XKBlib.h>
#include <X11/extensions/XTest.h>
#include <X11/extensions/record.h>
#include <X11/extensions/shape.h>
#include <errno.h>
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>

typedef struct { int x, y; } POINT_T;

static pthread_mutex_t x_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *dpy;

/* our own connection to the X server; every use holds x_lock */
static Display *x_open(void)
{
    pthread_mutex_lock(&x_lock);
    if (!dpy) dpy = XOpenDisplay(NULL);
    if (!dpy) pthread_mutex_unlock(&x_lock);
    return dpy;
}

static void x_close(void) { XFlush(dpy); pthread_mutex_unlock(&x_lock); }

static Window root_of(void) { return DefaultRootWindow(dpy); }

static Window parent_of(Window w)
{
    Window root, parent = 0, *children = NULL;
    unsigned int n;
    if (!XQueryTree(dpy, w, &root, &parent, &children, &n)) return 0;
    if (children) XFree(children);
    return parent;
}

/* the top-level window (a child of the root) that holds w */
static Window toplevel_of(Window w)
{
    Window root = root_of(), p;
    while (w && (p = parent_of(w)) && p != root) w = p;
    return w;
}

/* ---- messages ---- */

static int post(Window w, long msg, long wparam, long lparam)
{
    if (!w || !x_open()) return 0;
    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.display = dpy;
    ev.xclient.window = w;
    ev.xclient.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)w;
    ev.xclient.data.l[1] = (int)msg;
    ev.xclient.data.l[2] = (int)wparam;
    ev.xclient.data.l[3] = (int)lparam;
    int ok = XSendEvent(dpy, w, False, NoEventMask, &ev) != 0;
    x_close();
    return ok;
}

int PostMessage(unsigned long hwnd, long msg, long wparam, long lparam) { return post(hwnd, msg, wparam, lparam); }
int PostMessageA(unsigned long hwnd, long msg, long wparam, long lparam) { return post(hwnd, msg, wparam, lparam); }
int PostMessageW(unsigned long hwnd, long msg, long wparam, long lparam) { return post(hwnd, msg, wparam, lparam); }

/* WM_SYSCOMMAND SC_MOVE (the drag of a borderless window) runs the move loop here until the left
 * button is let go, as Windows does; any other message is posted. */
static long send(unsigned long hwnd, long msg, long wparam, long lparam)
{
    if (msg == 0x0112 && ((int)wparam & 0xFFF0) == 0xF010) {
        if (!hwnd || !x_open()) return 0;
        Window top = toplevel_of(hwnd), r, c;
        XWindowAttributes a;
        int sx, sy, px, py, wx, wy;
        unsigned int mask;
        XGetWindowAttributes(dpy, top, &a);
        XQueryPointer(dpy, root_of(), &r, &c, &sx, &sy, &wx, &wy, &mask);
        x_close();
        for (int i = 0; i < 30000 && (mask & Button1Mask); i++) {
            usleep(10000);
            if (!x_open()) return 0;
            XQueryPointer(dpy, root_of(), &r, &c, &px, &py, &wx, &wy, &mask);
            XMoveWindow(dpy, top, a.x + px - sx, a.y + py - sy);
            x_close();
        }
        return 0;
    }
    post(hwnd, msg, wparam, lparam);
    return 0;
}

long SendMessage(unsigned long hwnd, long msg, long wparam, long lparam) { return send(hwnd, msg, wparam, lparam); }
long SendMessageA(unsigned long hwnd, long msg, long wparam, long lparam) { return send(hwnd, msg, wparam, lparam); }
long SendMessageW(unsigned long hwnd, long msg, long wparam, long lparam) { return send(hwnd, msg, wparam, lparam); }

int ReleaseCapture(void)
{
    if (!x_open()) return 0;
    XUngrabPointer(dpy, CurrentTime);
    x_close();
    return 1;
}

/* ---- windows ---- */

static Window find_titled(Window w, const char *title, int depth)
{
    Window root, parent, *children = NULL, found = 0;
    unsigned int n;
    char *name = NULL;
    if (XFetchName(dpy, w, &name) && name) {
        int match = !strcmp(name, title);
        XFree(name);
        if (match) {
            /* a Form's Handle is the child of the X window that carries its title */
            if (XQueryTree(dpy, w, &root, &parent, &children, &n) && n > 0) found = children[0];
            else found = w;
            if (children) XFree(children);
            return found;
        }
    }
    if (depth > 2 || !XQueryTree(dpy, w, &root, &parent, &children, &n)) return 0;
    for (unsigned int i = 0; i < n && !found; i++) found = find_titled(children[i], title, depth + 1);
    if (children) XFree(children);
    return found;
}

unsigned long FindWindow(const char *cls, const char *title)
{
    if (!title || !x_open()) return 0;
    Window w = find_titled(root_of(), title, 0);
    x_close();
    return w;
}
unsigned long FindWindowA(const char *cls, const char *title) { return FindWindow(cls, title); }
unsigned long FindWindowW(const WCHAR *cls, const WCHAR *title)
{
    char t[512];
    int n = 0;
    if (!title) return 0;
    for (; title[n] && n < 511; n++) t[n] = title[n] < 128 ? (char)title[n] : '?';
    t[n] = 0;
    return FindWindow(NULL, t);
}

int ShowWindowAsync(unsigned long hwnd, int cmd)
{
    if (!hwnd || !x_open()) return 0;
    Window top = toplevel_of(hwnd);
    if (cmd == 0) XUnmapWindow(dpy, top);
    else if (cmd == 2 || cmd == 6 || cmd == 7) XIconifyWindow(dpy, top, DefaultScreen(dpy));
    else XMapRaised(dpy, top);
    x_close();
    return 1;
}
int ShowWindow(unsigned long hwnd, int cmd) { return ShowWindowAsync(hwnd, cmd); }

int SetForegroundWindow(unsigned long hwnd)
{
    if (!hwnd || !x_open()) return 0;
    Window top = toplevel_of(hwnd);
    XWindowAttributes a;
    int ok = XGetWindowAttributes(dpy, top, &a) && a.map_state == IsViewable;
    if (ok) {
        XRaiseWindow(dpy, top);
        XSetInputFocus(dpy, top, RevertToParent, CurrentTime);
    }
    x_close();
    return ok;
}

int GetCursorPos(POINT_T *p)
{
    if (!p || !x_open()) return 0;
    Window r, c;
    int wx, wy;
    unsigned int mask;
    XQueryPointer(dpy, root_of(), &r, &c, &p->x, &p->y, &wx, &wy, &mask);
    x_close();
    return 1;
}

unsigned long WindowFromPoint(POINT_T p)
{
    if (!x_open()) return 0;
    Window w = root_of(), child = 0, found = 0;
    int x, y;
    while (XTranslateCoordinates(dpy, root_of(), w, p.x, p.y, &x, &y, &child) && child) {
        found = child;
        w = child;
    }
    x_close();
    return found;
}

unsigned long GetParent(unsigned long hwnd)
{
    if (!hwnd || !x_open()) return 0;
    Window p = parent_of(hwnd);
    if (p == root_of()) p = 0;
    x_close();
    return p;
}

/* GWL_STYLE: WS_VISIBLE for a shown window, WS_CHILD inside another, else WS_OVERLAPPEDWINDOW */
uint32_t GetWindowLong(unsigned long hwnd, int index)
{
    if (!hwnd || index != -16 || !x_open()) return 0;
    XWindowAttributes a;
    uint32_t style = 0;
    if (XGetWindowAttributes(dpy, hwnd, &a)) {
        if (a.map_state == IsViewable) style |= 0x10000000u;
        style |= parent_of(hwnd) != root_of() ? 0x40000000u : 0x00CF0000u;
    }
    x_close();
    return style;
}
uint32_t GetWindowLongA(unsigned long hwnd, int index) { return GetWindowLong(hwnd, index); }
uint32_t GetWindowLongW(unsigned long hwnd, int index) { return GetWindowLong(hwnd, index); }

/* ---- regions (gdi32 CreateRoundRectRgn, user32 SetWindowRgn): an X shape ---- */

static struct { int x1, y1, x2, y2, w, h; } regions[64];
static int nregions;

int CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h)
{
    pthread_mutex_lock(&x_lock);
    int i = nregions < 64 ? nregions++ : 63;
    regions[i].x1 = x1; regions[i].y1 = y1; regions[i].x2 = x2; regions[i].y2 = y2;
    regions[i].w = w; regions[i].h = h;
    pthread_mutex_unlock(&x_lock);
    return 0x7B000000 + i;
}

int SetWindowRgn(unsigned long hwnd, int rgn, int redraw)
{
    int i = rgn - 0x7B000000;
    if (!hwnd || i < 0 || i >= nregions || !x_open()) return 0;
    int x1 = regions[i].x1, y1 = regions[i].y1, x2 = regions[i].x2, y2 = regions[i].y2;
    double rx = regions[i].w / 2.0, ry = regions[i].h / 2.0;
    int rows = y2 - y1 > 0 ? y2 - y1 : 0, n = 0;
    XRectangle *r = calloc(rows ? rows : 1, sizeof *r);
    for (int y = y1; y < y2; y++) {
        double dy = 0;
        if (y < y1 + ry) dy = y1 + ry - (y + 0.5);
        else if (y >= y2 - ry) dy = (y + 0.5) - (y2 - ry);
        int inset = ry > 0 && dy > 0 ? (int)(rx - rx * sqrt(1 - (dy / ry) * (dy / ry)) + 0.5) : 0;
        if (n > 0 && r[n - 1].x == x1 + inset && r[n - 1].y + r[n - 1].height == y) { r[n - 1].height++; continue; }
        r[n].x = x1 + inset; r[n].y = y; r[n].height = 1;
        r[n].width = x2 - x1 - 2 * inset > 0 ? x2 - x1 - 2 * inset : 0;
        n++;
    }
    XShapeCombineRectangles(dpy, toplevel_of(hwnd), ShapeBounding, 0, 0, r, n, ShapeSet, YXBanded);
    free(r);
    x_close();
    return 1;
}

/* ---- keyboard and mouse input ---- */

static const struct { unsigned char vk; const char *keysym; } keys[] = {
    {0x08, "BackSpace"}, {0x09, "Tab"}, {0x0D, "Return"}, {0x10, "Shift_L"}, {0x11, "Control_L"},
    {0x12, "Alt_L"}, {0x13, "Pause"}, {0x14, "Caps_Lock"}, {0x1B, "Escape"}, {0x20, "space"},
    {0x21, "Prior"}, {0x22, "Next"}, {0x23, "End"}, {0x24, "Home"}, {0x25, "Left"}, {0x26, "Up"},
    {0x27, "Right"}, {0x28, "Down"}, {0x2C, "Print"}, {0x2D, "Insert"}, {0x2E, "Delete"},
    {0x5B, "Super_L"}, {0x5C, "Super_R"}, {0x5D, "Menu"}, {0x6A, "KP_Multiply"}, {0x6B, "KP_Add"},
    {0x6C, "KP_Enter"}, {0x6D, "KP_Subtract"}, {0x6E, "KP_Decimal"}, {0x6F, "KP_Divide"},
    {0x82, "KP_Enter"}, {0x90, "Num_Lock"}, {0x91, "Scroll_Lock"}, {0xA0, "Shift_L"}, {0xA1, "Shift_R"},
    {0xA2, "Control_L"}, {0xA3, "Control_R"}, {0xA4, "Alt_L"}, {0xA5, "Alt_R"}, {0xA6, "XF86Back"},
    {0xA7, "XF86Forward"}, {0xA8, "XF86Refresh"}, {0xA9, "XF86Stop"}, {0xAA, "XF86Search"},
    {0xAB, "XF86Favorites"}, {0xAC, "XF86HomePage"}, {0xAD, "XF86AudioMute"},
    {0xAE, "XF86AudioLowerVolume"}, {0xAF, "XF86AudioRaiseVolume"}, {0xB0, "XF86AudioNext"},
    {0xB1, "XF86AudioPrev"}, {0xB2, "XF86AudioStop"}, {0xB3, "XF86AudioPlay"}, {0xB4, "XF86Mail"},
    {0xB5, "XF86AudioMedia"}, {0xB6, "XF86MyComputer"}, {0xB7, "XF86Calculator"}, {0xBA, "semicolon"},
    {0xBB, "equal"}, {0xBC, "comma"}, {0xBD, "minus"}, {0xBE, "period"}, {0xBF, "slash"},
    {0xC0, "grave"}, {0xDB, "bracketleft"}, {0xDC, "backslash"}, {0xDD, "bracketright"},
    {0xDE, "apostrophe"}};

static KeySym vk_keysym(unsigned int vk)
{
    char name[8];
    if ((vk >= '0' && vk <= '9') || (vk >= 'A' && vk <= 'Z')) { name[0] = (char)(vk >= 'A' ? vk + 32 : vk); name[1] = 0; return XStringToKeysym(name); }
    if (vk >= 0x60 && vk <= 0x69) { snprintf(name, sizeof name, "KP_%u", vk - 0x60); return XStringToKeysym(name); }
    if (vk >= 0x70 && vk <= 0x87) { snprintf(name, sizeof name, "F%u", vk - 0x6F); return XStringToKeysym(name); }
    for (size_t i = 0; i < sizeof keys / sizeof keys[0]; i++)
        if (keys[i].vk == vk) return XStringToKeysym(keys[i].keysym);
    return NoSymbol;
}

static unsigned int keysym_vk(KeySym ks)
{
    for (unsigned int vk = 1; vk < 256; vk++)
        if (vk != 0x10 && vk != 0x11 && vk != 0x12 && vk != 0x6C && vk_keysym(vk) == ks) return vk;
    return 0;
}

unsigned int MapVirtualKey(unsigned int code, unsigned int type)
{
    unsigned int result = 0;
    if (type == 2) return (code >= '0' && code <= '9') || (code >= 'A' && code <= 'Z') ? code : 0;
    if (!x_open()) return 0;
    if (type == 0 || type == 3) {
        KeyCode kc = XKeysymToKeycode(dpy, vk_keysym(code));
        result = kc >= 8 ? kc - 8 : 0; /* X keycodes are the scan codes + 8 */
    } else if (type == 1 || type == 4)
        result = keysym_vk(XkbKeycodeToKeysym(dpy, (KeyCode)(code + 8), 0, 0));
    x_close();
    return result;
}
unsigned int MapVirtualKeyA(unsigned int code, unsigned int type) { return MapVirtualKey(code, type); }
unsigned int MapVirtualKeyW(unsigned int code, unsigned int type) { return MapVirtualKey(code, type); }

void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, unsigned int extra)
{
    int up = (flags & 2) != 0;
    if (!x_open()) { input_log("keybd_event vk=0x%02X scan=%u flags=%u (no X display)", vk, scan, flags); return; }
    KeyCode kc = XKeysymToKeycode(dpy, vk_keysym(vk));
    if (kc) XTestFakeKeyEvent(dpy, kc, up ? False : True, 0);
    x_close();
    input_log("keybd_event vk=0x%02X scan=%u flags=%u %s%s", vk, scan, flags, up ? "up" : "down", kc ? "" : " (no X key)");
}

void mouse_event(int flags, int dx, int dy, int data, int extra)
{
    input_log("mouse_event flags=0x%04X dx=%d dy=%d data=%d", flags, dx, dy, data);
    if (!x_open()) return;
    if (flags & 0x0001) { /* MOVE */
        if (flags & 0x8000) {
            Screen *s = DefaultScreenOfDisplay(dpy);
            XTestFakeMotionEvent(dpy, DefaultScreen(dpy), (dx * WidthOfScreen(s) + 32768) / 65536, (dy * HeightOfScreen(s) + 32768) / 65536, 0);
        } else
            XTestFakeRelativeMotionEvent(dpy, dx, dy, 0);
    }
    static const int bits[][2] = {{0x0002, 1}, {0x0004, -1}, {0x0008, 3}, {0x0010, -3}, {0x0020, 2}, {0x0040, -2}};
    for (int i = 0; i < 6; i++)
        if (flags & bits[i][0]) XTestFakeButtonEvent(dpy, abs(bits[i][1]), bits[i][1] > 0, 0);
    int xbutton = data == 1 ? 8 : data == 2 ? 9 : 0;
    if ((flags & 0x0080) && xbutton) XTestFakeButtonEvent(dpy, xbutton, True, 0);
    if ((flags & 0x0100) && xbutton) XTestFakeButtonEvent(dpy, xbutton, False, 0);
    if (flags & 0x0800 || flags & 0x1000) { /* WHEEL, HWHEEL: one click per 120 */
        int button = flags & 0x0800 ? (data > 0 ? 4 : 5) : (data > 0 ? 7 : 6);
        for (int n = abs(data) / 120 ? abs(data) / 120 : 1; n > 0; n--) {
            XTestFakeButtonEvent(dpy, button, True, 0);
            XTestFakeButtonEvent(dpy, button, False, 0);
        }
    }
    x_close();
}

/* ---- SystemParametersInfo: keeps what it is set to ---- */

static int mouse_speed = 10, wheel_lines = 3, double_click = 500;

int SystemParametersInfo(unsigned int action, unsigned int ui, void *pv, unsigned int winini)
{
    int value = (int)(intptr_t)pv, ok = 1;
    switch (action) {
    case 0x0070: if (pv) *(int *)pv = mouse_speed; break;      /* SPI_GETMOUSESPEED */
    case 0x0071: mouse_speed = value; break;                   /* SPI_SETMOUSESPEED */
    case 0x0068: if (pv) *(int *)pv = wheel_lines; break;      /* SPI_GETWHEELSCROLLLINES */
    case 0x0069: wheel_lines = (int)ui; break;                 /* SPI_SETWHEELSCROLLLINES */
    case 0x0020: double_click = (int)ui; break;                /* SPI_SETDOUBLECLICKTIME */
    default: ok = 0;
    }
    input_log("SystemParametersInfo action=0x%04X uiParam=%d -> mouse speed %d, wheel lines %d, double-click %d ms",
              action, (int)ui, mouse_speed, wheel_lines, double_click);
    return ok;
}
int SystemParametersInfoA(unsigned int a, unsigned int u, void *p, unsigned int w) { return SystemParametersInfo(a, u, p, w); }
int SystemParametersInfoW(unsigned int a, unsigned int u, void *p, unsigned int w) { return SystemParametersInfo(a, u, p, w); }
unsigned int GetDoubleClickTime(void) { return double_click; }

/* ---- WH_KEYBOARD_LL through XRecord ---- */

typedef long (*HOOKPROC)(int code, long wparam, void *lparam);
typedef struct { uint32_t vkCode, scanCode, flags, time; uintptr_t dwExtraInfo; } KBDLLHOOKSTRUCT_T;

static pthread_mutex_t hook_lock = PTHREAD_MUTEX_INITIALIZER;
static HOOKPROC hooks[16];
static Display *record_dpy, *record_ctrl; /* the data connection; the control one also looks up keysyms */
static int alt_down;

static void record_event(XPointer unused, XRecordInterceptData *d)
{
    if (d->category == XRecordFromServer && d->data) {
        int type = d->data[0] & 0x7F, keycode = d->data[1];
        if (type == KeyPress || type == KeyRelease) {
            KeySym ks = XkbKeycodeToKeysym(record_ctrl, (KeyCode)keycode, 0, 0);
            unsigned int vk = keysym_vk(ks);
            int up = type == KeyRelease;
            int extended = ks == XK_Control_R || ks == XK_Alt_R || ks == XK_KP_Enter || ks == XK_KP_Divide ||
                           (ks >= XK_Home && ks <= XK_End) || ks == XK_Insert || ks == XK_Delete ||
                           ks == XK_Super_L || ks == XK_Super_R || ks == XK_Menu || ks == XK_Num_Lock;
            if (ks == XK_KP_Enter) vk = 0x0D;
            if (ks == XK_Alt_L || ks == XK_Alt_R) alt_down = !up;
            KBDLLHOOKSTRUCT_T k = {vk, (uint32_t)(keycode - 8), (extended ? 0x01u : 0) | (alt_down ? 0x20u : 0) | (up ? 0x80u : 0),
                                   (uint32_t)d->server_time, 0};
            long wparam = alt_down || ks == XK_Alt_L || ks == XK_Alt_R ? (up ? 0x105 : 0x104) : (up ? 0x101 : 0x100);
            HOOKPROC procs[16];
            pthread_mutex_lock(&hook_lock);
            memcpy(procs, hooks, sizeof procs);
            pthread_mutex_unlock(&hook_lock);
            for (int i = 0; i < 16; i++)
                if (procs[i]) procs[i](0, wparam, &k);
        }
    }
    XRecordFreeData(d);
}

static void *record_thread(void *unused)
{
    Display *ctrl = record_ctrl = XOpenDisplay(NULL);
    record_dpy = XOpenDisplay(NULL);
    if (!ctrl || !record_dpy) return NULL;
    XRecordClientSpec clients = XRecordAllClients;
    XRecordRange *range = XRecordAllocRange();
    range->device_events.first = KeyPress;
    range->device_events.last = KeyRelease;
    XRecordContext ctx = XRecordCreateContext(ctrl, 0, &clients, 1, &range, 1);
    XSync(ctrl, False);
    XRecordEnableContext(record_dpy, ctx, record_event, NULL);
    return NULL;
}

static void start_record(void) { pthread_t t; pthread_create(&t, NULL, record_thread, NULL); pthread_detach(t); }

intptr_t SetWindowsHookEx(int id, HOOKPROC proc, intptr_t module, int thread)
{
    static pthread_once_t once = PTHREAD_ONCE_INIT;
    if (id != 13 || !proc) return 0; /* WH_KEYBOARD_LL only */
    pthread_once(&once, start_record);
    pthread_mutex_lock(&hook_lock);
    int i = 0;
    while (i < 16 && hooks[i]) i++;
    if (i < 16) hooks[i] = proc;
    pthread_mutex_unlock(&hook_lock);
    return i < 16 ? 0x7A000000 + i : 0;
}
intptr_t SetWindowsHookExA(int id, HOOKPROC proc, intptr_t m, int t) { return SetWindowsHookEx(id, proc, m, t); }
intptr_t SetWindowsHookExW(int id, HOOKPROC proc, intptr_t m, int t) { return SetWindowsHookEx(id, proc, m, t); }

int UnhookWindowsHookEx(intptr_t hook)
{
    long i = (long)(hook - 0x7A000000);
    if (i < 0 || i >= 16) return 0;
    pthread_mutex_lock(&hook_lock);
    int ok = hooks[i] != NULL;
    hooks[i] = NULL;
    pthread_mutex_unlock(&hook_lock);
    return ok;
}

long CallNextHookEx(intptr_t hook, int code, long wparam, void *lparam) { return 0; }

/* ---- device notifications ---- */

static struct { unsigned long hwnd; GUID_T guid; int used; } recipients[16];

intptr_t RegisterDeviceNotificationW(unsigned long hwnd, const unsigned char *filter, uint32_t flags)
{
    if (!hwnd || !filter) return 0;
    pthread_mutex_lock(&hook_lock);
    int i = 0;
    while (i < 16 && recipients[i].used) i++;
    if (i < 16) {
        recipients[i].used = 1;
        recipients[i].hwnd = hwnd;
        memcpy(&recipients[i].guid, filter + 12, sizeof(GUID_T)); /* DEV_BROADCAST_DEVICEINTERFACE.dbcc_classguid */
    }
    pthread_mutex_unlock(&hook_lock);
    return i < 16 ? 0x79000000 + i : 0;
}
intptr_t RegisterDeviceNotification(unsigned long h, const unsigned char *f, uint32_t fl) { return RegisterDeviceNotificationW(h, f, fl); }

int UnregisterDeviceNotification(intptr_t handle)
{
    long i = (long)(handle - 0x79000000);
    if (i < 0 || i >= 16) return 0;
    pthread_mutex_lock(&hook_lock);
    int ok = recipients[i].used;
    recipients[i].used = 0;
    pthread_mutex_unlock(&hook_lock);
    return ok;
}

/* The DEV_BROADCAST_DEVICEINTERFACE travels as a 32-bit LParam in the X message, so it lives in
 * memory below 2 GB; a ring of them stays valid until the window has read it. */
void notify_device_change(int event, const char *path)
{
    static unsigned char *ring;
    static int next;
    enum { SLOT = 1024, SLOTS = 32 };
    pthread_mutex_lock(&hook_lock);
    if (!ring) {
        for (uintptr_t hint = 0x10000000; !ring && hint < 0x70000000; hint += 0x01000000) {
            void *p = mmap((void *)hint, SLOT * SLOTS, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS, -1, 0);
            if (p == MAP_FAILED) continue;
            if ((uintptr_t)p < 0x7FFFFFFF - SLOT * SLOTS) ring = p;
            else munmap(p, SLOT * SLOTS);
        }
    }
    unsigned char *b = ring ? ring + SLOT * (next++ % SLOTS) : NULL;
    if (b) {
        size_t len = strlen(path);
        if (len > 400) len = 400;
        uint32_t size = 28 + 2 * (uint32_t)(len + 1), type = 5;
        memset(b, 0, SLOT);
        memcpy(b, &size, 4);
        memcpy(b + 4, &type, 4);
        memcpy(b + 12, &hid_guid, sizeof hid_guid);
        for (size_t i = 0; i < len; i++) { b[28 + 2 * i] = (unsigned char)path[i]; }
    }
    unsigned long targets[16];
    int n = 0;
    for (int i = 0; i < 16; i++)
        if (recipients[i].used && !memcmp(&recipients[i].guid, &hid_guid, sizeof hid_guid)) targets[n++] = recipients[i].hwnd;
    pthread_mutex_unlock(&hook_lock);
    sim_log("WM_DEVICECHANGE %s to %d window(s)", event == DBT_DEVICEARRIVAL ? "DBT_DEVICEARRIVAL" : "DBT_DEVICEREMOVECOMPLETE", n);
    for (int i = 0; i < n; i++) post(targets[i], WM_DEVICECHANGE, event, (long)(intptr_t)b);
}
