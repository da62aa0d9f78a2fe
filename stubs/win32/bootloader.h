/* The mouse's bootloader (bootloader.c): the mouse hands it every output report it gets (sim_lock
 * held), and it takes the mouse's place on the bus after the enter-update reports. */
#ifndef BOOTLOADER_H
#define BOOTLOADER_H
void boot_mouse_report(const unsigned char *report, int len);
#endif
