/*
 * Stand-in for the Win32 calls the program makes through P/Invoke (mapped by Mono <dllmap>):
 *   shell32.dll ShellExecute  - starts the file if it exists, else returns 2 (file not found)
 *   user32.dll  DDEML client  - DdeInitialize ... DdeUninitialize; Execute commands are delivered
 *                               to the reader stand-in's log (reader.sh records its start there too)
 * The log is $WIN32STUB_READER_LOG, or reader.log beside this library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>

#define CF_TEXT 1
#define XTYP_EXECUTE 0x4050
#define DMLERR_DLL_NOT_INITIALIZED 0x4003
#define DMLERR_INVALIDPARAMETER 0x4006
#define DMLERR_NOTPROCESSED 0x4009

typedef struct { char *service, *topic; } conv_t;

static int last_instance;
static int last_error;

/* ShellExecute: "open" the file - an executable is run, a .exe under mono, anything else by xdg-open */
void *ShellExecute(void *hwnd, const char *verb, const char *file, const char *params, const char *dir, int show)
{
    char path[4096];
    struct stat st;
    pid_t pid;
    if (file == NULL) return (void *)2;
    snprintf(path, sizeof path, "%s%s%s", dir && *dir && file[0] != '/' ? dir : "", dir && *dir && file[0] != '/' ? "/" : "", file);
    if (stat(path, &st) != 0) return (void *)2;
    pid = fork();
    if (pid < 0) return (void *)8;
    if (pid == 0) {
        /* the grandchild runs the file, so no zombie is left behind */
        if (fork() != 0) _exit(0);
        setsid();
        if (dir && *dir) chdir(dir);
        char cmd[8192];
        const char *ext = strrchr(path, '.');
        const char *runner = (st.st_mode & S_IXUSR) ? "" : ext && strcasecmp(ext, ".exe") == 0 ? "mono " : "xdg-open ";
        snprintf(cmd, sizeof cmd, "exec %s\"$0\" %s", runner, params ? params : "");
        execl("/bin/sh", "sh", "-c", cmd, path, (char *)NULL);
        _exit(127);
    }
    waitpid(pid, NULL, 0);
    return (void *)42;
}

static FILE *open_log(void)
{
    const char *env = getenv("WIN32STUB_READER_LOG");
    char path[4096];
    Dl_info info;
    if (env && *env) return fopen(env, "ab");
    if (!dladdr((void *)open_log, &info) || !info.dli_fname) return fopen("reader.log", "ab");
    snprintf(path, sizeof path, "%s", info.dli_fname);
    char *slash = strrchr(path, '/');
    snprintf(slash ? slash + 1 : path, sizeof path - (slash ? slash + 1 - path : 0), "reader.log");
    return fopen(path, "ab");
}

int DdeInitialize(int *pidInst, void *callback, int afCmd, int ulRes)
{
    if (pidInst == NULL) return DMLERR_INVALIDPARAMETER;
    *pidInst = ++last_instance;
    return 0;
}

int DdeUninitialize(int idInst) { return idInst != 0; }

void *DdeCreateStringHandle(int idInst, const char *psz, int codePage)
{
    if (idInst == 0 || psz == NULL) { last_error = DMLERR_INVALIDPARAMETER; return NULL; }
    return strdup(psz);
}

int DdeFreeStringHandle(int idInst, void *hsz) { free(hsz); return 1; }

int DdeGetLastError(int idInst)
{
    int e = last_error;
    last_error = 0;
    return e;
}

void *DdeConnect(int idInst, void *hszService, void *hszTopic, void *pCC)
{
    if (idInst == 0) { last_error = DMLERR_DLL_NOT_INITIALIZED; return NULL; }
    if (hszService == NULL || hszTopic == NULL) { last_error = DMLERR_INVALIDPARAMETER; return NULL; }
    conv_t *c = malloc(sizeof *c);
    c->service = strdup(hszService);
    c->topic = strdup(hszTopic);
    return c;
}

int DdeDisconnect(void *hConv)
{
    conv_t *c = hConv;
    if (c == NULL) return 0;
    free(c->service);
    free(c->topic);
    free(c);
    return 1;
}

/* only XTYP_EXECUTE with CF_TEXT data is served: the command goes to the log as "execute <service> <topic> <command>" */
void *DdeClientTransaction(const char *pData, int cbData, void *hConv, void *hszItem, int wFmt, int wType, int timeout, int *pdwResult)
{
    conv_t *c = hConv;
    if (c == NULL || pData == NULL || wType != XTYP_EXECUTE || wFmt != CF_TEXT) { last_error = DMLERR_NOTPROCESSED; return NULL; }
    FILE *log = open_log();
    if (log == NULL) { last_error = DMLERR_NOTPROCESSED; return NULL; }
    fprintf(log, "execute %s %s %.*s\n", c->service, c->topic, (int)strnlen(pData, cbData), pData);
    fclose(log);
    if (pdwResult) *pdwResult = 0x8000; /* DDE_FACK */
    return (void *)1;
}
