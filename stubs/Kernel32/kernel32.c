/* Stand-in for the Windows console functions (and GetDriveType) of kernel32.dll that the launcher calls in console
   mode (ELREVIA.cs, class Kernel32), for running under Mono on Linux. A process here always has its
   own standard streams, so there is no console to attach or allocate, and no Windows handle to get
   or set: GetStdHandle gives INVALID_HANDLE_VALUE, which the launcher checks for. */
#include <stdint.h>

int AttachConsole(int dwProcessId) { (void)dwProcessId; return 1; }
int AllocConsole(void) { return 1; }
intptr_t GetStdHandle(int nStdHandle) { (void)nStdHandle; return -1; }
int SetStdHandle(int nStdHandle, intptr_t hHandle) { (void)nStdHandle; (void)hHandle; return 1; }

/* The package manager (067) reads packages from local drives only. Here the root of a path is a
   drive that exists (a fixed one, DRIVE_FIXED = 3) or none (DRIVE_NO_ROOT_DIR = 1). */
#include <sys/stat.h>
unsigned int GetDriveType(const char *rootPathName)
{
    struct stat st;
    return rootPathName != 0 && stat(rootPathName, &st) == 0 && S_ISDIR(st.st_mode) ? 3u : 1u;
}
