/*
 * Stand-in for what a real serial port gives Mono, for a pty joined to the tracker stand-in.
 * Loaded with LD_PRELOAD into the mono process that runs Arm7.exe (or the tests).
 *
 * 1. Mono's SerialPort.Open sets DTR/RTS with the modem ioctls (TIOCMGET/TIOCMSET/TIOCMBIS/
 *    TIOCMBIC), which a pty refuses (ENOTTY); here they succeed without effect on a pty.
 * 2. Mono never raises SerialPort.DataReceived. The first time a pty is opened as a serial port,
 *    this library starts a thread in that caller's application domain that runs
 *    TrackerStub.SerialEvents.Run() from tracker.exe (beside this library), which raises the event
 *    on the program's open ports whenever bytes wait.
 * Processes that are not Mono are left alone.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <libgen.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>

static pthread_once_t once = PTHREAD_ONCE_INIT;
static void *domain;

static void *run_events(void *unused)
{
    void *(*attach)(void *) = dlsym(RTLD_DEFAULT, "mono_thread_attach");
    void *(*open_assembly)(void *, const char *) = dlsym(RTLD_DEFAULT, "mono_domain_assembly_open");
    void *(*get_image)(void *) = dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
    void *(*find_class)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*find_method)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *(*invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    Dl_info self;
    char dir[4096], path[4200];
    void *assembly, *klass, *method, *exc = NULL;

    if (!attach || !open_assembly || !get_image || !find_class || !find_method || !invoke || !dladdr(run_events, &self))
        return NULL;
    snprintf(dir, sizeof dir, "%s", self.dli_fname);
    snprintf(path, sizeof path, "%s/tracker.exe", dirname(dir));
    attach(domain);
    assembly = open_assembly(domain, path);
    klass = assembly ? find_class(get_image(assembly), "TrackerStub", "SerialEvents") : NULL;
    method = klass ? find_method(klass, "Run", 0) : NULL;
    if (method)
        invoke(method, NULL, NULL, &exc);
    else
        fprintf(stderr, "serialshim: no TrackerStub.SerialEvents.Run in %s\n", path);
    return NULL;
}

static void start_events(void)
{
    void *(*current_domain)(void) = dlsym(RTLD_DEFAULT, "mono_domain_get");
    pthread_t thread;

    if (current_domain && (domain = current_domain()) != NULL && pthread_create(&thread, NULL, run_events, NULL) == 0)
        pthread_detach(thread);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        pthread_once(&once, start_events);
        return 0;
    }
    return result;
}
