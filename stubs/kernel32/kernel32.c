/*
 * Stand-in for two kernel32.dll calls and for the modem lines of a real serial port.
 * Preloaded into the Mono process (LD_PRELOAD) so that SerialCom runs on Linux:
 *  - QueryPerformanceFrequency / QueryPerformanceCounter: a monotonic clock in nanosecond ticks;
 *  - ioctl: a pseudo-terminal refuses the modem-line requests that Mono's SerialPort makes to set
 *    DTR and RTS; where the real call fails on one of them, success is reported (TIOCMGET gives 0).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stdint.h>
#include <sys/ioctl.h>
#include <time.h>

int QueryPerformanceFrequency(int64_t *frequency)
{
    *frequency = 1000000000LL;
    return 1;
}

int QueryPerformanceCounter(int64_t *counter)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    *counter = (int64_t)now.tv_sec * 1000000000LL + now.tv_nsec;
    return 1;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
