/* Stand-in for the modem-control lines of a real serial port (LD_PRELOAD shim).
 * The PIN-pad stand-in is reached through a pseudo-terminal, which has no modem lines, so the
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC ioctls that Mono's SerialPort.Open() issues fail there with
 * ENOTTY ("Inappropriate ioctl for device"). This shim lets exactly those calls succeed on such a
 * device, keeping the line bits per process; every other ioctl goes to the C library unchanged.
 * Built by stubs/PinPadStandIn/PinPadStandIn.csproj into bin/Debug/libttyshim.so. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int rc = real_ioctl(fd, request, arg);
    if (rc != -1 || errno != ENOTTY || arg == 0)
        return rc;
    switch (request)
    {
    case TIOCMGET: *(int *)arg = modem_lines; return 0;
    case TIOCMSET: modem_lines = *(int *)arg; return 0;
    case TIOCMBIS: modem_lines |= *(int *)arg; return 0;
    case TIOCMBIC: modem_lines &= ~*(int *)arg; return 0;
    }
    return rc;
}
