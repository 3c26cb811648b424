// Stand-in for the native CLR profiler DiagnosisToolEngine.dll of the Diagnosis Tool Launcher (061).
// The runtime here loads no COM profiler, so this library is put into the programs that the launcher
// starts through LD_PRELOAD (README.md). In a process it stays idle unless the process was started
// with profiling on for the profiler's class id (COR_ENABLE_PROFILING=1 and COR_PROFILER), as the
// launcher starts it; then it connects to DiagnosisTool_Host:DiagnosisTool_Port and sends plain text:
// a line when it attaches (with the options it got), the memory figures of /proc/self/status every
// second while DiagnosisTool_MemoryInformation is 1, and a line when the process ends.
#include <arpa/inet.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <unistd.h>

#define PROFILER_CLSID "{803135C2-106A-4a6a-AAFC-6F6E35026B5F}"

static int s_socket = -1;
static pthread_mutex_t s_lock = PTHREAD_MUTEX_INITIALIZER;

static void send_line(const char *format, ...)
{
    char line[1024];
    va_list args;
    va_start(args, format);
    vsnprintf(line, sizeof(line) - 1, format, args);
    va_end(args);
    strcat(line, "\n");
    pthread_mutex_lock(&s_lock);
    if (s_socket >= 0)
        send(s_socket, line, strlen(line), MSG_NOSIGNAL);
    pthread_mutex_unlock(&s_lock);
}

static int is_set(const char *name)
{
    const char *value = getenv(name);
    return value != NULL && strcmp(value, "1") == 0;
}

static void *sample_memory(void *unused)
{
    for (;;)
    {
        char text[256] = "Memory:", line[256];
        FILE *status = fopen("/proc/self/status", "r");
        if (status == NULL)
            return NULL;
        while (fgets(line, sizeof(line), status) != NULL)
        {
            if (strncmp(line, "VmSize:", 7) == 0 || strncmp(line, "VmRSS:", 6) == 0 || strncmp(line, "VmSwap:", 7) == 0 || strncmp(line, "Threads:", 8) == 0)
            {
                line[strcspn(line, "\n")] = 0;
                strncat(text, " ", sizeof(text) - strlen(text) - 1);
                strncat(text, line, sizeof(text) - strlen(text) - 1);
            }
        }
        fclose(status);
        send_line("%s", text);
        sleep(1);
    }
}

__attribute__((constructor)) static void attach(void)
{
    const char *clsid = getenv("COR_PROFILER"), *host = getenv("DiagnosisTool_Host"), *port = getenv("DiagnosisTool_Port");
    if (!is_set("COR_ENABLE_PROFILING") || clsid == NULL || strcasecmp(clsid, PROFILER_CLSID) != 0 || host == NULL || port == NULL)
        return;
    struct sockaddr_in address;
    memset(&address, 0, sizeof(address));
    address.sin_family = AF_INET;
    address.sin_port = htons((unsigned short)atoi(port));
    if (inet_pton(AF_INET, host, &address.sin_addr) != 1)
        return;
    int sock = socket(AF_INET, SOCK_STREAM, 0);
    if (sock < 0 || connect(sock, (struct sockaddr *)&address, sizeof(address)) != 0)
    {
        if (sock >= 0)
            close(sock);
        return;
    }
    s_socket = sock;
    char exe[512] = "";
    ssize_t length = readlink("/proc/self/exe", exe, sizeof(exe) - 1);
    exe[length > 0 ? length : 0] = 0;
    send_line("Profiler attached to process %d (%s); exceptions %s, memory information %s", (int)getpid(), exe,
              is_set("DiagnosisTool_Exceptions") ? "on" : "off", is_set("DiagnosisTool_MemoryInformation") ? "on" : "off");
    if (is_set("DiagnosisTool_MemoryInformation"))
    {
        pthread_t thread;
        if (pthread_create(&thread, NULL, sample_memory, NULL) == 0)
            pthread_detach(thread);
    }
}

__attribute__((destructor)) static void detach(void)
{
    if (s_socket < 0)
        return;
    send_line("Process %d ends", (int)getpid());
    pthread_mutex_lock(&s_lock);
    close(s_socket);
    s_socket = -1;
    pthread_mutex_unlock(&s_lock);
}
