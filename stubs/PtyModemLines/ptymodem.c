/* Stand-in for the modem-control lines (DTR/RTS) of the RS-485 USB serial adapter, for runs
 * against the stand-in controller over a pty pair (socat). Mono's SerialPort always sets DTR and
 * RTS when it opens a port, and a pty has no modem lines, so the open fails with ENOTTY. Loaded
 * with LD_PRELOAD, this lets the modem-line requests on a pty succeed (lines read as off) and
 * passes every other ioctl through unchanged.
 *   gcc -shared -fPIC -o /tmp/ptymodem.so stubs/PtyModemLines/ptymodem.c -ldl
 *   LD_PRELOAD=/tmp/ptymodem.so mono bin/DeviceManager.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return result;
}
