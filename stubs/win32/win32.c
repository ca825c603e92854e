/*
 * Stand-in for the Windows DLLs user32.dll, User32.dll, Kernel32.dll and the
 * QpU3DSupport DLL, so the frame's Win32API calls (src/Win32API.cs) run on Linux.
 *
 * It holds one top-level window owned by the calling process. The window
 * starts visible with an empty title. Strings arrive as UTF-8 (.NET marshals
 * CharSet.Auto as UTF-8 on Linux) and BOOL results are int, as in Win32.
 * win32.targets builds it into libQpU3DSupport.so and links user32.dll.so,
 * User32.dll.so and Kernel32.dll.so to that file, so that all four names load
 * one library and share the one window.
 */
#include <errno.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

#define MAIN_WINDOW ((void *)0x10001)

static int s_visible = 1;
static char s_title[256];

typedef int (*WNDENUMPROC)(void *hWnd, unsigned lParam);

/* Calls cb for the one window; returns 0 when cb stops the enumeration.
   errno is left as the callback set it (GetMainHandle reads it). */
EXPORT int EnumWindows(WNDENUMPROC cb, unsigned lParam)
{
    if (cb == NULL)
        return 0;
    if (!cb(MAIN_WINDOW, lParam))
        return 0;
    return 1;
}

EXPORT void *GetParent(void *hWnd)
{
    (void)hWnd;
    return NULL;
}

EXPORT unsigned GetWindowThreadProcessId(void *hWnd, unsigned *lpdwProcessId)
{
    unsigned pid = (unsigned)getpid();
    if (lpdwProcessId != NULL)
        *lpdwProcessId = hWnd == MAIN_WINDOW ? pid : 0;
    return hWnd == MAIN_WINDOW ? pid : 0;
}

EXPORT int IsWindow(void *hWnd)
{
    return hWnd == MAIN_WINDOW;
}

EXPORT void SetLastError(unsigned dwErrCode)
{
    errno = (int)dwErrCode;
}

/* Returns the previous visibility, as Windows does. 0 is SW_HIDE. */
EXPORT int ShowWindow(void *hWnd, int nCmdShow)
{
    int was = s_visible;
    printf("ShowWindow: %s\n", nCmdShow == 0 ? "hide" : "show");
    fflush(stdout);
    if (hWnd != MAIN_WINDOW)
        return 0;
    s_visible = nCmdShow != 0;
    return was;
}

EXPORT int IsWindowVisible(void *hWnd)
{
    return hWnd == MAIN_WINDOW && s_visible;
}

EXPORT int SetWindowText(void *hWnd, const char *text)
{
    printf("SetWindowText: %s\n", text != NULL ? text : "");
    fflush(stdout);
    if (hWnd != MAIN_WINDOW)
        return 0;
    snprintf(s_title, sizeof s_title, "%s", text != NULL ? text : "");
    return 1;
}

/* Copies the title into buf (at most max - 1 bytes and a NUL) and returns
   the number of bytes copied. */
EXPORT int GetWindowText(void *hWnd, char *buf, int max)
{
    size_t n;
    if (buf == NULL || max <= 0)
        return 0;
    if (hWnd != MAIN_WINDOW) {
        buf[0] = '\0';
        return 0;
    }
    n = strlen(s_title);
    if (n > (size_t)max - 1)
        n = (size_t)max - 1;
    memcpy(buf, s_title, n);
    buf[n] = '\0';
    return (int)n;
}

EXPORT void SetIcon(void *hWnd, const char *fileName)
{
    (void)hWnd;
    printf("SetIcon: %s\n", fileName != NULL ? fileName : "");
    fflush(stdout);
}

EXPORT void Snapshot(void)
{
    printf("Snapshot\n");
    fflush(stdout);
}
