/* Stand-in helper for the meter stand-in: an LD_PRELOAD shim, not part of the program.
 * Mono's SerialPort sets DTR/RTS with the modem-control ioctls, which a pty refuses
 * ("Inappropriate ioctl for device"). This shim lets those four calls succeed on a pty
 * so that the program's own serial code can talk to the meter at the far end.
 * A pty also drops the parity bits (PARENB, PARODD) that the M-Bus line sets (8E1) and Mono's
 * SerialPort fails when tcgetattr does not give back what it set: on a pty the shim keeps them. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...) {
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list ap;
    void *arg;
    int rc;
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc < 0 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = 0;
        rc = 0;
    }
    return rc;
}

static tcflag_t parity[1024];

static int is_pty(int fd) {
    struct stat st;
    return fd >= 0 && fd < 1024 && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) &&
           major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int tcsetattr(int fd, int act, const struct termios *t) {
    static int (*real_tcsetattr)(int, int, const struct termios *) = 0;
    if (!real_tcsetattr) real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int rc = real_tcsetattr(fd, act, t);
    if (t && is_pty(fd)) {
        parity[fd] = t->c_cflag & (PARENB | PARODD);
        rc = 0;     /* glibc reports the dropped parity bits as a failure */
    }
    return rc;
}

int tcgetattr(int fd, struct termios *t) {
    static int (*real_tcgetattr)(int, struct termios *) = 0;
    if (!real_tcgetattr) real_tcgetattr = (int (*)(int, struct termios *))dlsym(RTLD_NEXT, "tcgetattr");
    int rc = real_tcgetattr(fd, t);
    if (rc == 0 && t && is_pty(fd)) t->c_cflag = (t->c_cflag & ~(PARENB | PARODD)) | parity[fd];
    return rc;
}
