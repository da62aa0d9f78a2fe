/* The simulated mouse's bootloader (bootloader.c): the hooks the mouse simulation calls. */
#ifndef BOOTLOADER_H
#define BOOTLOADER_H

#define BOOT_VID 0x1A81
#define BOOT_PID 0x2226
#define BOOT_PATH "\\\\?\\hid#vid_1a81&pid_2226#bootloader"

/* Every output report the mouse gets; returns 1 when it was the jump to the bootloader. */
int boot_mouse_report(const unsigned char *report, int len);
/* Whether the mouse, resp. the bootloader device, is on the bus now. */
int boot_mouse_present(void);
int boot_device_present(void);
/* WriteFile/ReadFile on the bootloader device: reports with report ID 0 first. boot_read waits
 * up to timeout_ms for the answer and returns its length, 0 if none came. */
int boot_write(const unsigned char *buf, int len);
int boot_read(unsigned char *buf, int len, int timeout_ms);

#endif
