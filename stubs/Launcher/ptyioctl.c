/* Stand-in for a serial driver's modem lines on a pseudo-terminal, loaded with LD_PRELOAD.
 * Mono's SerialPort opens a port only if the modem-line ioctls succeed; on a pty Linux answers
 * ENOTTY. Where it does, this answers TIOCMGET (no lines set), TIOCMBIS, TIOCMBIC and TIOCMSET with
 * success. Everything else goes to the real ioctl unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        errno = 0;
        result = 0;
    }
    return result;
}
