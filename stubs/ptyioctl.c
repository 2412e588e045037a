/* Stand-in for a serial port's modem lines on a pseudo-terminal, preloaded by stubs/radio:
 * Mono's SerialPort sets DTR and RTS with TIOCMGET and TIOCMSET while opening, which a pty refuses
 * with ENOTTY. Where it does, these two answer as a port with no modem lines raised; every other
 * call goes on to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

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
	if (rc == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET))
	{
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return rc;
}
