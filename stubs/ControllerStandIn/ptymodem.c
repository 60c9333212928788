/* Stand-in for the modem-control lines of a serial port (hardware a pty has not got): Mono's
 * SerialPort reads and sets them (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC), sends breaks (DMX) and
 * sets non-standard baud rates (TIOCGSERIAL/TIOCSSERIAL) when it uses a port, which a socat pty
 * refuses with ENOTTY. Preloaded (LD_PRELOAD=bin/libptymodem.so) it answers those requests when
 * the device refuses them, so the code can open one end of a pty pair as its COM port. Built by
 * ControllerStandIn.csproj with gcc. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL))
    {
        switch (request)
        {
        case TIOCMGET: *(int *)arg = lines; return 0;
        case TIOCMSET: lines = *(int *)arg; return 0;
        case TIOCMBIS: lines |= *(int *)arg; return 0;
        case TIOCMBIC: lines &= ~*(int *)arg; return 0;
        case TIOCSBRK:
        case TIOCCBRK:
        case TIOCSSERIAL: return 0;
        case TIOCGSERIAL:
            memset(arg, 0, sizeof(struct serial_struct));
            ((struct serial_struct *)arg)->baud_base = 24000000;
            return 0;
        }
    }
    return r;
}
