/* Stand-in for the modem lines of a real serial port: a pseudo-terminal (the device stand-in's socat pty) has
 * none, so the modem-line and serial-line ioctls fail with ENOTTY/EINVAL and Mono's SerialPort.Open gives up. Loaded with
 * LD_PRELOAD, this answers those ioctls with success on a pty (DSR, CTS and CD up) and passes every other call on. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <string.h>
#include <termios.h>
#include <linux/serial.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc < 0 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC ||
         request == TIOCGSERIAL || request == TIOCSSERIAL)) {
        struct termios t;
        if (tcgetattr(fd, &t) == 0) {
            if (request == TIOCMGET && arg)
                *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD | TIOCM_DTR | TIOCM_RTS;
            if (request == TIOCGSERIAL && arg) {
                memset(arg, 0, sizeof(struct serial_struct));
                ((struct serial_struct *)arg)->baud_base = 115200;
            }
            errno = 0;
            return 0;
        }
    }
    return rc;
}
