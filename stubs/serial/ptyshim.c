/* Stands in for a serial port's modem lines (LD_PRELOAD shim). Mono's SerialPort reads and sets
   DTR/RTS with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pseudo-terminal rejects with ENOTTY.
   On a terminal that rejects them, they succeed here and act on a line state kept per descriptor. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <unistd.h>
#include <sys/ioctl.h>

static int lines[1024];

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    int *arg = va_arg(ap, int *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY && fd >= 0 && fd < 1024 && isatty(fd)) {
        switch (req) {
        case TIOCMGET: *arg = lines[fd]; return 0;
        case TIOCMSET: lines[fd] = *arg; return 0;
        case TIOCMBIS: lines[fd] |= *arg; return 0;
        case TIOCMBIC: lines[fd] &= ~*arg; return 0;
        }
        errno = ENOTTY;
    }
    return r;
}
