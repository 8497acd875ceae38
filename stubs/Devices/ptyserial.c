/* Device stand-in helper: lets a pseudo-terminal (one end of a socat pty pair) pass for a serial
   port. Mono's SerialPort sets the DTR and RTS lines when it opens a port, and a pty has no modem
   lines, so the kernel refuses those requests (ENOTTY) and Open fails. Loaded with LD_PRELOAD,
   this library answers the modem-line requests on a terminal that refuses them as a port whose
   lines are all up; every other request goes to the C library unchanged.
   Build: gcc -shared -fPIC -o ptyserial.so ptyserial.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next_ioctl)(int, unsigned long, ...);
    va_list args;
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);

    if (!next_ioctl)
        next_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = next_ioctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)argument = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return result;
}
