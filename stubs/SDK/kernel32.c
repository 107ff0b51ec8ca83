/* Plain stand-in for the one KERNEL32 function that SDKC declares (libKERNEL32.so, the name Mono probes
   for "KERNEL32"): SetCurrentDirectory changes the working folder and, as on Windows, returns nonzero on success. */
#include <unistd.h>

int SetCurrentDirectory(const char *dir) { return chdir(dir) == 0; }
