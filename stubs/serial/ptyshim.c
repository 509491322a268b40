/* Stands in for a serial port's modem lines and character format (LD_PRELOAD shim). Mono's SerialPort
   reads and sets DTR/RTS with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pseudo-terminal rejects with ENOTTY.
   On a terminal that rejects them, they succeed here and act on a line state kept per descriptor.
   A pseudo-terminal keeps 8 data bits without parity, so tcsetattr with CS7 or PARENB fails with EINVAL once
   nothing else changes (a re-open); it succeeds here when the terminal took all but those bits. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <unistd.h>
#include <termios.h>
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

int tcsetattr(int fd, int act, const struct termios *t)
{
    static int (*real)(int, int, const struct termios *);
    struct termios now;
    if (!real)
        real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int r = real(fd, act, t);
    if (r == -1 && errno == EINVAL && tcgetattr(fd, &now) == 0
        && ((now.c_cflag ^ t->c_cflag) & ~(tcflag_t)(CSIZE | PARENB | PARODD)) == 0)
        return 0;
    return r;
}
