/* Stand-in for the mouse itself (a device, not rebuilt): one simulated HID device that keeps what
 * the host writes (button functions, macros, DPI table and level, report rate, LEDs), answers the
 * feature reports MyHID reads, logs every report it gets to the file WIN32_MOUSE_LOG names, and
 * takes commands from the FIFO WIN32_MOUSE_FIFO names, one a line:
 *   press N      button N (1 middle, 2..5 G1..G4) acts as it is set
 *   wheel up|down
 *   dpi N        the DPI button moved to level N
 *   led N        the LED button moved to colour N (1..8)
 *   unplug, plug
 * The report layouts are the ones HIDClass.MyHID defines. The device shows itself through a
 * sim_identity, so another identity (the bootloader) can take its place on the bus. */
#include "win32.h"
#include "bootloader.h"
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

const struct sim_identity *sim_present;

static struct {
    int model, fw, version10, flags;
    unsigned char dpi[5];
    int level, rate, light;
    int led_mode, wheel_led, colors[4];
    unsigned char button[6][6];      /* the 0xCB function of buttons 1..5: bytes 2..7 */
    unsigned char macro[6][80][5];   /* new-format steps per button: type, key, event byte, sleep hi, lo */
    int macro_len[6];
    int active;                      /* the host driver listens (0xC4 01) */
    int wheel_soft;                  /* wheel keys go to the host (keep-alive byte 6) */
    int scroll_mode;                 /* 0xC4 byte 3 */
} m;

static void log_to(const char *var, const char *fallback, const char *fmt, va_list ap)
{
    const char *path = getenv(var);
    FILE *f = fopen(path && *path ? path : fallback, "a");
    if (!f) return;
    vfprintf(f, fmt, ap);
    fputc('\n', f);
    fclose(f);
}

void sim_log(const char *fmt, ...)
{
    va_list ap; va_start(ap, fmt);
    log_to("WIN32_MOUSE_LOG", "/tmp/win32-mouse.log", fmt, ap);
    va_end(ap);
}

void input_log(const char *fmt, ...)
{
    va_list ap; va_start(ap, fmt);
    log_to("WIN32_INPUT_LOG", "/tmp/win32-input.log", fmt, ap);
    va_end(ap);
}

static void hex(char *out, const unsigned char *buf, int len)
{
    out[0] = 0;
    for (int i = 0; i < len; i++) out += sprintf(out, i ? " %02X" : "%02X", buf[i]);
}

void sim_path(const struct sim_identity *id, char *out, int size)
{
    snprintf(out, size, "\\\\?\\hid#vid_%04x&pid_%04x#7&standin&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}", id->vid, id->pid);
}

/* ---- the mouse in normal mode ---- */

static void report(int code, int arg, int extra)
{
    unsigned char r[8] = {6, (unsigned char)code, (unsigned char)arg, (unsigned char)extra, 0, 0, 0, 0};
    char text[32];
    hex(text, r, 8);
    if (!m.active) { sim_log("IN (held, driver not listening) %s", text); return; }
    sim_log("IN %s", text);
    sim_input_report(sim_present, r, 8);
}

static int mouse_feature(unsigned char *buf, int len)
{
    if (len < 8) return 0;
    memset(buf + 1, 0, len - 1);
    if (buf[0] == 6) {
        buf[1] = m.model; buf[2] = m.fw >> 8; buf[3] = m.fw & 0xFF; buf[4] = m.version10;
        buf[5] = m.flags; buf[6] = (m.rate << 4) | (m.level & 0x0F); buf[7] = m.light;
    } else if (buf[0] == 7) {
        buf[1] = m.led_mode; buf[2] = m.wheel_led;
        for (int i = 0; i < 4; i++) buf[3 + i] = m.colors[i];
    } else
        return 0;
    char text[32];
    hex(text, buf, 8);
    sim_log("FEATURE %s", text);
    return 1;
}

static void mouse_output(const unsigned char *r, int len)
{
    char text[64];
    hex(text, r, len > 16 ? 16 : len);
    sim_log("OUT %s", text);
    boot_mouse_report(r, len);
    if (len < 8) return;
    switch (r[1]) {
    case 0xC4: /* driver active/closed, keep-alive */
        m.active = r[2] == 1;
        m.scroll_mode = r[3];
        m.wheel_soft = r[6] == 1;
        break;
    case 0xC9: /* DPI table and level (report rate in the high nibble in model 2) */
        if (r[0] != 6) break;
        memcpy(m.dpi, r + 2, 5);
        m.level = r[7] & 0x0F;
        if (m.model == 2) m.rate = r[7] >> 4;
        break;
    case 0xCD: /* LEDs: 08 mode c1 c2 c3 c4, or 08 L L W 00 00 */
        if (r[6] && r[7]) {
            m.led_mode = r[3];
            for (int i = 0; i < 4; i++) m.colors[i] = r[4 + i];
        } else {
            m.led_mode = r[3];
            m.wheel_led = r[5];
        }
        break;
    case 0xCB: { /* button functions and macro steps */
        int button = r[2] & 0x0F;
        if (r[3] == 0xFC) {
            if (r[2] == 0) break; /* end of the macro upload */
            if (button < 1 || button > 5) break;
            if (((r[5] >> 4) & 0x07) == 2) m.macro_len[button] = 0; /* first step */
            if (m.macro_len[button] < 80) {
                unsigned char *s = m.macro[button][m.macro_len[button]++];
                s[0] = r[2] >> 4; s[1] = r[4]; s[2] = r[5]; s[3] = r[6]; s[4] = r[7];
            }
            memcpy(m.button[button], r + 2, 6);
        } else if (button >= 1 && button <= 5) {
            memcpy(m.button[button], r + 2, 6);
            m.macro_len[button] = 0;
        }
        break;
    }
    }
}

static const struct sim_identity mouse_identity = {"mouse", 0x1A81, 0x2205, 0x0107, mouse_feature, mouse_output};

/* ---- what a button does by itself (the mouse acts as a HID mouse/keyboard towards X) ---- */

/* HID keyboard usage -> Windows virtual key */
static int usage_to_vk(int u)
{
    static const unsigned char table[][2] = {
        {39, '0'}, {40, 13}, {41, 27}, {42, 8}, {43, 9}, {44, 32}, {45, 0xBD}, {46, 0xBB}, {47, 0xDB},
        {48, 0xDD}, {49, 0xDC}, {51, 0xBA}, {52, 0xDE}, {53, 0xC0}, {54, 0xBC}, {55, 0xBE}, {56, 0xBF},
        {57, 20}, {70, 44}, {71, 145}, {72, 19}, {73, 45}, {74, 36}, {75, 33}, {76, 46}, {77, 35},
        {78, 34}, {79, 39}, {80, 37}, {81, 40}, {82, 38}, {83, 144}, {84, 111}, {85, 106}, {86, 109},
        {87, 107}, {88, 108}, {98, 96}, {99, 110}, {101, 93}};
    if (u >= 4 && u <= 29) return u + 61;
    if (u >= 30 && u <= 38) return u + 19;
    if (u >= 58 && u <= 69) return u + 54;
    if (u >= 89 && u <= 97) return u + 8;
    for (size_t i = 0; i < sizeof table / sizeof table[0]; i++)
        if (table[i][0] == u) return table[i][1];
    return 0;
}

static void modifiers(int mask, int up)
{
    static const unsigned char vk[8] = {0xA2, 0xA0, 0xA4, 0x5B, 0xA3, 0xA1, 0xA5, 0x5C};
    for (int i = 0; i < 8; i++)
        if (mask & (1 << i)) keybd_event(vk[i], 0, up ? 2 : 0, 0);
}

static void hardware_button(int n, const unsigned char *f, const unsigned char (*steps)[5], int nsteps)
{
    int cls = f[0] >> 4;
    if (f[1] == 0xFC) { /* a stored macro: replayed by the mouse */
        for (int i = 0; i < nsteps; i++) {
            const unsigned char *s = steps[i];
            int vk = s[0] == 3 ? 0 : usage_to_vk(s[1]);
            if (s[0] == 3) modifiers(s[1], !(s[2] & 0x80));
            else if (vk) keybd_event(vk, 0, (s[2] & 0x80) ? 0 : 2, 0);
            usleep(((s[3] << 8) | s[4]) * 1000);
        }
        return;
    }
    if (cls == 1) { /* a mouse function */
        if (f[1] & 0x20) { mouse_event(0x02, 0, 0, 0, 0); mouse_event(0x04, 0, 0, 0, 0); }
        if (f[1] & 0x40) { mouse_event(0x08, 0, 0, 0, 0); mouse_event(0x10, 0, 0, 0, 0); }
        if (f[2] & 0x01) { mouse_event(0x20, 0, 0, 0, 0); mouse_event(0x40, 0, 0, 0, 0); }
        if (f[2] & 0x04) mouse_event(0x1000, 0, 0, -120, 0);
        if (f[2] & 0x02) mouse_event(0x1000, 0, 0, 120, 0);
        if (f[2] & 0x08) { mouse_event(0x80, 0, 0, 2, 0); mouse_event(0x100, 0, 0, 2, 0); }
        if (f[2] & 0x10) { mouse_event(0x80, 0, 0, 1, 0); mouse_event(0x100, 0, 0, 1, 0); }
        return;
    }
    if (cls == 2 && f[1] == 0xF8) { /* simulated click */
        mouse_event(0x02, 0, 0, 0, 0); mouse_event(0x04, 0, 0, 0, 0);
        return;
    }
    if (cls == 2 && f[1] == 0xFF) { /* a consumer (media) usage, as the HID usage tables name them */
        static const unsigned short table[][2] = {
            {0xCD, 0xB3}, {0xB7, 0xB2}, {0xB6, 0xB1}, {0xB5, 0xB0}, {0xE2, 0xAD}, {0xE9, 0xAF}, {0xEA, 0xAE},
            {0x183, 0xB5}, {0x18A, 0xB4}, {0x192, 0xB7}, {0x194, 0xB6}, {0x221, 0xAA}, {0x223, 0xAC},
            {0x224, 0xA6}, {0x225, 0xA7}, {0x227, 0xA8}, {0x22A, 0xAB}};
        int usage = (f[2] << 8) | f[3];
        for (size_t i = 0; i < sizeof table / sizeof table[0]; i++)
            if (table[i][0] == usage) { keybd_event(table[i][1], 0, 0, 0); keybd_event(table[i][1], 0, 2, 0); return; }
        sim_log("button %d: consumer usage %04X has no key here", n, usage);
        return;
    }
    if (cls == 2) { /* keys: usage, modifiers, then more usages */
        modifiers(f[2], 0);
        int keys[4] = {f[1], f[3], f[4], f[5]};
        for (int i = 0; i < 4; i++) if (keys[i] && usage_to_vk(keys[i])) keybd_event(usage_to_vk(keys[i]), 0, 0, 0);
        for (int i = 3; i >= 0; i--) if (keys[i] && usage_to_vk(keys[i])) keybd_event(usage_to_vk(keys[i]), 0, 2, 0);
        modifiers(f[2], 1);
    }
}

/* ---- plug and play ---- */

static void arrive(const struct sim_identity *id)
{
    char path[512];
    pthread_mutex_lock(&sim_lock);
    int was = sim_present != NULL;
    sim_present = id;
    sim_path(id, path, sizeof path);
    pthread_mutex_unlock(&sim_lock);
    if (!was) notify_device_change(DBT_DEVICEARRIVAL, path);
}

static void leave(void)
{
    char path[512];
    pthread_mutex_lock(&sim_lock);
    const struct sim_identity *id = sim_present;
    if (id) {
        sim_path(id, path, sizeof path);
        sim_detach_files(id);
        sim_present = NULL;
        m.active = 0;
    }
    pthread_mutex_unlock(&sim_lock);
    if (id) notify_device_change(DBT_DEVICEREMOVECOMPLETE, path);
}

/* ---- the control FIFO ---- */

static void command(char *line)
{
    char word[16] = "", arg[16] = "";
    sscanf(line, "%15s %15s", word, arg);
    if (!*word) return;
    sim_log("CMD %s%s%s", word, *arg ? " " : "", arg);
    int n = atoi(arg);
    if (!strcmp(word, "unplug")) { leave(); return; }
    if (!strcmp(word, "plug")) { arrive(&mouse_identity); return; }
    pthread_mutex_lock(&sim_lock);
    if (sim_present != &mouse_identity) { pthread_mutex_unlock(&sim_lock); sim_log("not plugged in"); return; }
    unsigned char f[6], steps[80][5];
    int nsteps = 0, hw = 0;
    if (!strcmp(word, "press") && n >= 1 && n <= 5) {
        memcpy(f, m.button[n], 6);
        nsteps = m.macro_len[n];
        memcpy(steps, m.macro[n], sizeof steps);
        if ((f[0] >> 4) == 2 && f[1] == 0xFA) report(4, n, 0);
        else if ((f[0] >> 4) == 2 && f[1] == 0xFB) report(8, n, 0);
        else hw = 1;
    } else if (!strcmp(word, "wheel")) {
        int up = !strcmp(arg, "up");
        if (m.active && m.wheel_soft) report(0, up ? 2 : 1, 0);
        else { pthread_mutex_unlock(&sim_lock); mouse_event(0x800, 0, 0, up ? 120 : -120, 0); return; }
    } else if (!strcmp(word, "dpi") && n >= 1 && n <= 5) {
        m.level = n;
        report(5, n, 0);
    } else if (!strcmp(word, "led") && n >= 1 && n <= 8) {
        m.light = n;
        report(3, n, m.rate);
    } else
        sim_log("unknown command");
    pthread_mutex_unlock(&sim_lock);
    if (hw) {
        char text[32];
        hex(text, f, 6);
        sim_log("button %d: hardware function %s", n, text);
        hardware_button(n, f, (const unsigned char (*)[5])steps, nsteps);
    }
}

static const char *fifo_path(void)
{
    const char *path = getenv("WIN32_MOUSE_FIFO");
    return path && *path ? path : "/tmp/win32-mouse.fifo";
}

/* made before anyone can write to it, so a writer never creates a plain file in its place */
static void make_fifo(void)
{
    struct stat st;
    if (stat(fifo_path(), &st) == 0 && !S_ISFIFO(st.st_mode)) unlink(fifo_path());
    mkfifo(fifo_path(), 0666);
}

static void *fifo_thread(void *unused)
{
    const char *path = fifo_path();
    int fd = open(path, O_RDWR); /* also a writer, so the FIFO never reads end-of-file */
    if (fd < 0) { sim_log("cannot open the control FIFO %s: %s", path, strerror(errno)); return NULL; }
    sim_log("listening on %s", path);
    char line[256];
    int len = 0;
    for (;;) {
        char c;
        ssize_t r = read(fd, &c, 1);
        if (r <= 0) { usleep(10000); continue; }
        if (c == '\n') { line[len] = 0; command(line); len = 0; }
        else if (len < (int)sizeof line - 1) line[len++] = c;
    }
    return NULL;
}

/* the mouse as it comes from the factory, plugged in unless WIN32_MOUSE_UNPLUGGED=1 */
static void init(void)
{
    const char *model = getenv("WIN32_MOUSE_MODEL");
    m.model = model && *model ? atoi(model) : 1;
    m.fw = 0x0107;
    m.version10 = 11;
    m.flags = 0x01;
    unsigned char dpi[5] = {4, 6, 8, 0, 0};
    memcpy(m.dpi, dpi, 5);
    m.level = 1;
    m.rate = 1; /* report-rate codes 1..4: 1000, 500, 250, 125 Hz */
    m.light = 1;
    for (int i = 0; i < 4; i++) m.colors[i] = i + 1;
    for (int b = 1; b <= 5; b++) { m.button[b][0] = 0x10 + b; }
    m.button[1][2] = 0x01; /* middle button: middle click */
    m.button[2][2] = 0x10; m.button[3][2] = 0x08; /* G1 back, G2 forward */
    const char *plugged = getenv("WIN32_MOUSE_UNPLUGGED");
    if (!(plugged && *plugged == '1')) sim_present = &mouse_identity;
    make_fifo();
    pthread_t t;
    pthread_create(&t, NULL, fifo_thread, NULL);
    pthread_detach(t);
}

void sim_start(void)
{
    static pthread_once_t once = PTHREAD_ONCE_INIT;
    pthread_once(&once, init);
}
