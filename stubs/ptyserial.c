/*
 * Stand-in for a USB serial adapter's modem lines on a pseudo-terminal.
 * A pty has no DTR/RTS/CTS/DSR, so the modem-line ioctls fail with ENOTTY and Mono's
 * SerialPort.Open() throws. Loaded with LD_PRELOAD, this wraps ioctl: for TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC it calls the real ioctl and, when that fails with ENOTTY, reports success
 * (TIOCMGET answers CTS and DSR set). Every other call goes to the real ioctl unchanged.
 * Build: gcc -shared -fPIC -o <out>/libptyserial.so stubs/ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);

    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int rc = real_ioctl(fd, request, arg);
    int modem = request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC;
    if (rc == -1 && errno == ENOTTY && modem) {
        if (request == TIOCMGET && arg != NULL)
            *(int *)arg = TIOCM_CTS | TIOCM_DSR;
        return 0;
    }
    return rc;
}
