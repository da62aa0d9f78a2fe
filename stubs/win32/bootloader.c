/* Stand-in for the mouse's USB bootloader, a second identity of the simulated mouse (mouse.c).
 *
 * After the enter-update reports (report 4: C9 02 04 06 00 08 14, then report 6: CC CC) the mouse
 * leaves the bus and, ARRIVE_MS later, the bootloader device 1A81:2226 arrives. It speaks the
 * protocol of PSoC1_USB_Bootloader_Host/CUSBBootloader.cs: 64-byte commands in output report 0,
 * ENTER (01), WRITE (02 block-hi block-lo 32 data bytes checksum), EXIT (03); each is answered in
 * input report 0 with (command, status, block-hi, block-lo), status 0 done, 1 bad checksum, 2 block
 * out of range, 3 not entered, 4 unknown command. Each programmed block goes to the mouse's log
 * (WIN32_MOUSE_LOG). After EXIT the bootloader leaves and, ARRIVE_MS later, the mouse is back. */
#include "win32.h"
#include "bootloader.h"
#include <string.h>
#include <unistd.h>

#define PACKET 64
#define BLOCK 32
#define BLOCKS 1024
#define LEAVE_MS 200   /* the answer to the last report is read before the device resets */
#define ARRIVE_MS 2000

static const struct sim_identity *mouse; /* what comes back after EXIT */
static int armed, entered, programmed;
static unsigned char flash[BLOCKS][BLOCK];

static void boot_output(const unsigned char *buf, int len);
static const struct sim_identity boot_identity = {"bootloader", 0x1A81, 0x2226, 0x0100, NULL, boot_output};

/* The device on the bus leaves LEAVE_MS from now and `to` arrives ARRIVE_MS after that. */
static void *swap_thread(void *arg)
{
    const struct sim_identity *to = arg, *from;
    char path[512];
    usleep(LEAVE_MS * 1000);
    pthread_mutex_lock(&sim_lock);
    from = sim_present;
    if (from) {
        sim_path(from, path, sizeof path);
        sim_detach_files(from);
        sim_present = NULL;
    }
    pthread_mutex_unlock(&sim_lock);
    if (from) notify_device_change(DBT_DEVICEREMOVECOMPLETE, path);
    usleep(ARRIVE_MS * 1000);
    pthread_mutex_lock(&sim_lock);
    int arrives = sim_present == NULL;
    if (arrives) {
        sim_present = to;
        sim_path(to, path, sizeof path);
        sim_log("%s arrived as %04X:%04X", to->name, to->vid, to->pid);
    }
    pthread_mutex_unlock(&sim_lock);
    if (arrives) notify_device_change(DBT_DEVICEARRIVAL, path);
    return NULL;
}

static void swap_to(const struct sim_identity *to)
{
    pthread_t t;
    pthread_create(&t, NULL, swap_thread, (void *)to);
    pthread_detach(t);
}

void boot_mouse_report(const unsigned char *r, int len)
{
    static const unsigned char enter[8] = {4, 0xC9, 2, 4, 6, 0, 8, 20};
    if (len >= 8 && !memcmp(r, enter, 8))
        armed = 1;
    else if (armed && len >= 3 && r[0] == 6 && r[1] == 0xCC && r[2] == 0xCC) {
        armed = entered = programmed = 0;
        mouse = sim_present;
        sim_log("jump to the bootloader: the mouse leaves");
        swap_to(&boot_identity);
    }
}

/* One command (output report 0, then the packet); the answer goes out as input report 0. */
static void boot_output(const unsigned char *buf, int len)
{
    unsigned char p[PACKET] = {0}, answer[5] = {0};
    int status = 0, sum = 0, block;
    if (len < 2) return;
    memcpy(p, buf + 1, len - 1 < PACKET ? len - 1 : PACKET);
    block = p[1] << 8 | p[2];
    if (p[0] == 1) {
        entered = 1;
        sim_log("bootloader: enter");
    } else if (p[0] == 2) {
        for (int i = 1; i < 4 + BLOCK; i++) sum += p[i];
        if (!entered) status = 3;
        else if (sum & 0xFF) status = 1;
        else if (block >= BLOCKS) status = 2;
        else {
            memcpy(flash[block], p + 3, BLOCK);
            programmed++;
            sim_log("bootloader: programmed block %d (%d bytes, checksum %02X)", block, BLOCK, p[3 + BLOCK]);
        }
        if (status) sim_log("bootloader: refused block %d, status %d", block, status);
    } else if (p[0] == 3 && entered) {
        sim_log("bootloader: exit after %d blocks, the mouse restarts", programmed);
        swap_to(mouse);
    } else
        status = p[0] == 3 ? 3 : 4;
    answer[1] = p[0];
    answer[2] = status;
    answer[3] = p[1];
    answer[4] = p[2];
    sim_input_report(&boot_identity, answer, sizeof answer);
}
