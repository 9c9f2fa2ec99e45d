/*
 * Stands in for the modem-control lines (DTR, RTS, CTS, DSR, CD) of a real serial port.
 *
 * Mono's SerialPort sets DTR and RTS with ioctl TIOCMGET/TIOCMSET when it opens a port; a pty
 * refuses these, so SerialPort cannot open a socat pty. Loaded with LD_PRELOAD, this library lets
 * those ioctls succeed on a terminal that refuses them and keeps the lines in a variable.
 * Build: gcc -shared -fPIC -O2 -o libmodemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && (errno == EINVAL || errno == ENOTTY) && isatty(fd)) {
        errno = 0;
        switch (request) {
        case TIOCMGET: *(int *)arg = lines; return 0;
        case TIOCMSET: lines = *(int *)arg; return 0;
        case TIOCMBIS: lines |= *(int *)arg; return 0;
        case TIOCMBIC: lines &= ~*(int *)arg; return 0;
        }
    }
    return ret;
}
