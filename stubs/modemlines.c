// Stand-in for a serial device's modem-control lines (DTR, RTS, CTS, DSR, CD). A pseudo-terminal,
// which the nc-machine stand-in uses for the cable, has none, so the requests that open a serial
// port fail on it. Preloaded into the program (LD_PRELOAD), this answers them for a
// pseudo-terminal as a cable with every line up would, and passes every other request on.
// A pseudo-terminal also keeps 8 data bits and no parity whatever it is set to, so tcsetattr
// reports EINVAL when that was all that a request changed (a second open with 7 data bits); a
// real port keeps what it is set to, so such a request succeeds here.
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    int modem = request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC;
    if (result < 0 && modem && (errno == ENOTTY || errno == EINVAL)) {
        if (request == TIOCMGET) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int action, const struct termios *wanted)
{
    static int (*real)(int, int, const struct termios *);
    if (!real) real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int result = real(fd, action, wanted);
    struct termios now;
    tcflag_t frame = CSIZE | PARENB | PARODD;
    if (result < 0 && errno == EINVAL && tcgetattr(fd, &now) == 0 && now.c_iflag == wanted->c_iflag
        && now.c_oflag == wanted->c_oflag && now.c_lflag == wanted->c_lflag
        && (now.c_cflag & ~frame) == (wanted->c_cflag & ~frame))
        return 0;
    return result;
}
