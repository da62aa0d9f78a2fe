/* Stand-in for the mouse's USB bootloader (part of the simulated mouse of stubs/win32).
 *
 * After the enter-update reports (report 4: C9 02 04 06 00 08 14, then report 6: CC CC) the mouse
 * leaves the bus and, BOOT_ARRIVE_MS later, comes back as the bootloader device 1A81:2226. That
 * device speaks the protocol of PSoC1_USB_Bootloader_Host/CUSBBootloader.cs: 64-byte packets,
 * ENTER (01), WRITE (02 block-hi block-lo 32 data bytes checksum), EXIT (03); each is answered with
 * (command, status, block-hi, block-lo), status 0 done, 1 bad checksum, 2 block out of range,
 * 3 not entered, 4 unknown command. Each programmed block is logged. After EXIT the bootloader
 * leaves and, BOOT_ARRIVE_MS later, the mouse comes back.
 *
 * The log goes to the file that BOOTLOADER_LOG names (default /tmp/bootloader.log). */
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "bootloader.h"

#define PACKET 64
#define BLOCK 32
#define BLOCKS 1024
#define BOOT_ARRIVE_MS 2000

enum { MOUSE, TO_BOOTLOADER, BOOTLOADER, TO_MOUSE };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t answered = PTHREAD_COND_INITIALIZER;
static int state = MOUSE, armed, entered, programmed, have_answer;
static long long changed_ms;
static unsigned char flash[BLOCKS][BLOCK], answer[PACKET];

static long long now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000LL + t.tv_nsec / 1000000;
}

static void boot_log(const char *fmt, ...)
{
    const char *name = getenv("BOOTLOADER_LOG");
    FILE *f = fopen(name && *name ? name : "/tmp/bootloader.log", "a");
    va_list ap;
    if (!f) return;
    va_start(ap, fmt);
    fputs("bootloader: ", f);
    vfprintf(f, fmt, ap);
    fputc('\n', f);
    va_end(ap);
    fclose(f);
}

/* Moves on from a leaving state once the device has been away long enough. */
static void settle(void)
{
    if ((state == TO_BOOTLOADER || state == TO_MOUSE) && now_ms() - changed_ms >= BOOT_ARRIVE_MS) {
        state = state == TO_BOOTLOADER ? BOOTLOADER : MOUSE;
        boot_log(state == BOOTLOADER ? "arrived as %04X:%04X" : "the mouse is back", BOOT_VID, BOOT_PID);
    }
}

int boot_mouse_report(const unsigned char *report, int len)
{
    static const unsigned char enter[8] = { 4, 0xC9, 2, 4, 6, 0, 8, 20 };
    int jumped = 0;
    pthread_mutex_lock(&lock);
    if (state == MOUSE && len >= 8 && !memcmp(report, enter, 8))
        armed = 1;
    else if (state == MOUSE && len >= 3 && report[0] == 6 && report[1] == 0xCC && report[2] == 0xCC && armed) {
        state = TO_BOOTLOADER;
        changed_ms = now_ms();
        armed = entered = programmed = 0;
        jumped = 1;
        boot_log("jump to the bootloader: the mouse leaves");
    }
    pthread_mutex_unlock(&lock);
    return jumped;
}

int boot_mouse_present(void)
{
    int present;
    pthread_mutex_lock(&lock);
    settle();
    present = state == MOUSE;
    pthread_mutex_unlock(&lock);
    return present;
}

int boot_device_present(void)
{
    int present;
    pthread_mutex_lock(&lock);
    settle();
    present = state == BOOTLOADER;
    pthread_mutex_unlock(&lock);
    return present;
}

/* Carries out one command packet and leaves its answer for boot_read. */
static void command(const unsigned char *p)
{
    int block = p[1] << 8 | p[2], status = 0, sum = 0, i;
    if (p[0] == 1) {
        entered = 1;
        boot_log("enter");
    } else if (p[0] == 2) {
        for (i = 1; i < 4 + BLOCK; i++) sum += p[i];
        if (!entered) status = 3;
        else if (sum & 0xFF) status = 1;
        else if (block >= BLOCKS) status = 2;
        else {
            memcpy(flash[block], p + 3, BLOCK);
            programmed++;
            boot_log("programmed block %d (%d bytes, checksum %02X)", block, BLOCK, p[3 + BLOCK]);
        }
        if (status) boot_log("refused block %d: status %d", block, status);
    } else if (p[0] == 3 && entered) {
        boot_log("exit after %d blocks: the bootloader leaves", programmed);
        state = TO_MOUSE;
        changed_ms = now_ms();
    } else
        status = p[0] == 3 ? 3 : 4;
    memset(answer, 0, PACKET);
    answer[0] = p[0];
    answer[1] = status;
    answer[2] = p[1];
    answer[3] = p[2];
    have_answer = 1;
    pthread_cond_broadcast(&answered);
}

int boot_write(const unsigned char *buf, int len)
{
    unsigned char packet[PACKET] = { 0 };
    /* A HID output report: report ID 0, then the packet. */
    if (len < 2) return 0;
    memcpy(packet, buf + 1, len - 1 < PACKET ? len - 1 : PACKET);
    pthread_mutex_lock(&lock);
    if (state == BOOTLOADER) command(packet);
    pthread_mutex_unlock(&lock);
    return len;
}

int boot_read(unsigned char *buf, int len, int timeout_ms)
{
    struct timespec until;
    int n = 0;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += timeout_ms / 1000;
    until.tv_nsec += (timeout_ms % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) { until.tv_sec++; until.tv_nsec -= 1000000000L; }
    pthread_mutex_lock(&lock);
    while (!have_answer && pthread_cond_timedwait(&answered, &lock, &until) == 0) {}
    if (have_answer && len > 0) {
        /* An input report: report ID 0, then the answer. */
        buf[0] = 0;
        n = len - 1 < PACKET ? len - 1 : PACKET;
        memcpy(buf + 1, answer, n);
        n++;
        have_answer = 0;
    }
    pthread_mutex_unlock(&lock);
    return n;
}
