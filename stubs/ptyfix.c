/*
 * Stand-in helper, not part of the program. Debian's Mono 6.8 SerialPort.Open() sets DTR and RTS
 * with ioctl(TIOCMGET) and ioctl(TIOCMSET), which a pseudo-terminal refuses, so Open() throws
 * "Inappropriate ioctl for device". Given to mono through LD_PRELOAD, this lets just those two
 * requests succeed on a pseudo-terminal, so the program can open the stand-in drive's link.
 * Build: gcc -shared -fPIC -o stubs/ptyfix.so stubs/ptyfix.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *argument = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, argument);
    int error = errno;
    const char *name;
    if (result < 0 && (request == TIOCMGET || request == TIOCMSET)
        && (name = ttyname(fd)) != NULL && strncmp(name, "/dev/pts/", 9) == 0)
    {
        if (request == TIOCMGET)
            *(int *)argument = 0;
        return 0;
    }
    errno = error;
    return result;
}
