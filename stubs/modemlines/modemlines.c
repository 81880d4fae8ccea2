/* Stand-in (LD_PRELOAD library), not project code: lets Mono's SerialPort use a pseudo-terminal
 * (the interface stand-in, stubs/interface/) as it uses a serial port on Windows.
 * 1. A pseudo-terminal has no modem lines, so the TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC ioctls that
 *    SerialPort.Open uses for DTR/RTS fail with "Inappropriate ioctl for device". When the real
 *    ioctl fails so, the lines are kept in a variable (CTS, DSR and CD read as set) and it succeeds.
 * 2. Mono's ReadExisting asks FIONREAD, and when that is 0 it still polls for data (up to
 *    ReadTimeout, infinite by default) before reading 0 bytes; on Windows it returns "" at once.
 *    A poll of the same terminal right after a FIONREAD of 0 on the same thread is answered at
 *    once; a read that follows it waits for data no longer than the poll would have.
 * Build: gcc -shared -fPIC -O2 -o stubs/modemlines/libmodemlines.so stubs/modemlines/modemlines.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/modemlines/libmodemlines.so mono Program.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
static __thread int empty_fd = -1;   /* terminal whose FIONREAD just said 0 */
static __thread int answered_fd = -1; /* terminal whose poll was answered at once */
static __thread int answered_timeout;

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
    if (request == FIONREAD) {
        int err = errno;
        empty_fd = (rc == 0 && *(int *)arg == 0 && isatty(fd)) ? fd : -1;
        errno = err;
    }
    if (rc == 0 || (errno != ENOTTY && errno != EINVAL) || arg == 0)
        return rc;
    int *v = (int *)arg;
    switch (request) {
    case TIOCMGET: *v = lines; break;
    case TIOCMSET: lines = *v; break;
    case TIOCMBIS: lines |= *v; break;
    case TIOCMBIC: lines &= ~*v; break;
    default: return rc;
    }
    errno = 0;
    return 0;
}

int poll(struct pollfd *fds, nfds_t nfds, int timeout)
{
    static int (*real_poll)(struct pollfd *, nfds_t, int);
    if (!real_poll)
        real_poll = (int (*)(struct pollfd *, nfds_t, int))dlsym(RTLD_NEXT, "poll");
    if (nfds != 1 || fds[0].fd != empty_fd || !(fds[0].events & POLLIN))
        return real_poll(fds, nfds, timeout);
    empty_fd = -1;
    int rc = real_poll(fds, nfds, 0);
    if (rc != 0)
        return rc;
    answered_fd = fds[0].fd;
    answered_timeout = timeout;
    fds[0].revents = POLLIN;
    return 1;
}

ssize_t read(int fd, void *buf, size_t count)
{
    static ssize_t (*real_read)(int, void *, size_t);
    if (!real_read)
        real_read = (ssize_t (*)(int, void *, size_t))dlsym(RTLD_NEXT, "read");
    if (fd == answered_fd) {
        answered_fd = -1;
        struct pollfd p = { fd, POLLIN, 0 };
        if (count == 0 || poll(&p, 1, answered_timeout) == 0)
            return 0;
    }
    return real_read(fd, buf, count);
}
