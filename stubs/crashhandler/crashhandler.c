/*
 * Stand-in, for Linux and other POSIX systems under Mono, for the Windows-only native
 * crashhandler.dll that lannera's EmergencyExceptionHandler calls through
 * [DllImport("crashhandler.dll")]; lannera.exe.config maps that name to libcrashhandler.so.
 *
 * SetupGlobalExceptionHandler(path) installs a handler for the fatal signals SIGSEGV, SIGABRT,
 * SIGBUS, SIGILL and SIGFPE. On such a signal it writes a short dump file at path (the signal
 * number and the time) and passes the signal on to the handler that was there before.
 *
 * Mono has its own handlers for all five signals and turns a fault in managed code (a null
 * reference, for one) into a managed exception by rewriting the signal context. So the earlier
 * handler is called directly, with the signal's own information and context: if it returns, it
 * has dealt with the signal, no crash happens and the dump file is removed again. Only when there
 * is no earlier handler is the old action restored and the signal raised again.
 *
 * Build: cc -shared -fPIC -o libcrashhandler.so crashhandler.c
 */
#include <fcntl.h>
#include <signal.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

static const int fatal_signals[] = { SIGSEGV, SIGABRT, SIGBUS, SIGILL, SIGFPE };
#define FATAL_SIGNAL_COUNT (sizeof(fatal_signals) / sizeof(fatal_signals[0]))

static struct sigaction previous_actions[FATAL_SIGNAL_COUNT];
static char dump_path[4096];

/* Appends the decimal text of value; only async-signal-safe calls are used from here on. */
static size_t append_number(char *buffer, size_t length, long value)
{
	char digits[24];
	size_t count = 0;

	if (value < 0)
	{
		buffer[length++] = '-';
		value = -value;
	}
	do
	{
		digits[count++] = (char)('0' + value % 10);
		value /= 10;
	} while (value != 0);
	while (count != 0)
		buffer[length++] = digits[--count];
	return length;
}

static size_t append_text(char *buffer, size_t length, const char *text)
{
	size_t size = strlen(text);
	memcpy(buffer + length, text, size);
	return length + size;
}

static void write_dump(int signal_number)
{
	char text[128];
	size_t length = 0;
	int fd = open(dump_path, O_WRONLY | O_CREAT | O_TRUNC, 0644);

	if (fd < 0)
		return;
	length = append_text(text, length, "signal ");
	length = append_number(text, length, signal_number);
	length = append_text(text, length, "\ntime ");
	length = append_number(text, length, (long)time(NULL));
	length = append_text(text, length, " (seconds since 1970-01-01 UTC)\n");
	if (write(fd, text, length) < 0)
	{
		/* nothing more can be done inside a signal handler */
	}
	close(fd);
}

static void on_fatal_signal(int signal_number, siginfo_t *info, void *context)
{
	struct sigaction *previous = NULL;
	size_t i;

	for (i = 0; i < FATAL_SIGNAL_COUNT; i++)
	{
		if (fatal_signals[i] == signal_number)
			previous = &previous_actions[i];
	}
	if (previous == NULL)
		return;

	write_dump(signal_number);

	if (previous->sa_handler != SIG_DFL && previous->sa_handler != SIG_IGN)
	{
		if ((previous->sa_flags & SA_SIGINFO) != 0)
			previous->sa_sigaction(signal_number, info, context);
		else
			previous->sa_handler(signal_number);
		unlink(dump_path);
		return;
	}

	sigaction(signal_number, previous, NULL);
	raise(signal_number);
}

void SetupGlobalExceptionHandler(const char *crashDumpFilename)
{
	size_t i;

	strncpy(dump_path, crashDumpFilename, sizeof(dump_path) - 1);
	dump_path[sizeof(dump_path) - 1] = '\0';

	for (i = 0; i < FATAL_SIGNAL_COUNT; i++)
	{
		struct sigaction action;

		sigaction(fatal_signals[i], NULL, &previous_actions[i]);
		/* Same delivery as the earlier handler had (its mask and flags, e.g. the alternate
		 * stack Mono uses for stack overflows), only the function is ours. */
		action = previous_actions[i];
		action.sa_sigaction = on_fatal_signal;
		action.sa_flags = (previous_actions[i].sa_flags | SA_SIGINFO) & ~SA_RESETHAND;
		sigaction(fatal_signals[i], &action, NULL);
	}
}
