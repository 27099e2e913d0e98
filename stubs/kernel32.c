/*
 * Stand-in for the two functions of Windows' Kernel32 that VhdExpander calls, for running under
 * Mono on Linux: a performance counter read from CLOCK_MONOTONIC in nanoseconds. Built into
 * stubs/libkernel32.so and loaded with LD_PRELOAD, where Mono finds these symbols.
 */
#include <time.h>

int QueryPerformanceCounter(long long *count)
{
	struct timespec now;
	clock_gettime(CLOCK_MONOTONIC, &now);
	*count = (long long)now.tv_sec * 1000000000LL + now.tv_nsec;
	return 1;
}

int QueryPerformanceFrequency(long long *frequency)
{
	*frequency = 1000000000LL;
	return 1;
}
