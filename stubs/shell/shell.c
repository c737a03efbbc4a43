/* Stand-in for the Windows shell and window calls that the ticker declares by DllImport (user32.dll,
 * shell32.dll). Built twice, as libuser32.so and libshell32.so, into a folder on LD_LIBRARY_PATH, where
 * Mono finds them for those names. Only what the ticker calls: RegisterWindowMessage, SHAppBarMessage
 * and AnimateWindow. */
#include <stdlib.h>
#include <string.h>

typedef struct { int left, top, right, bottom; } RECT;
typedef struct {
    unsigned int cbSize;
    void *hWnd;
    unsigned int uCallbackMessage;
    unsigned int uEdge;
    RECT rc;
    int lParam;
} APPBARDATA;

enum { ABM_NEW = 0, ABM_REMOVE = 1, ABM_QUERYPOS = 2, ABM_SETPOS = 3, ABM_GETSTATE = 4 };
#define ABS_ALWAYSONTOP 2
#define MAX_ENTRIES 64

static char *messages[MAX_ENTRIES];
static int message_count;
static void *appbars[MAX_ENTRIES];

/* The same id for the same string, a new one from 0xC000 up for each new string. */
unsigned int RegisterWindowMessage(const char *name)
{
    int i;
    if (name == NULL)
        return 0;
    for (i = 0; i < message_count; i++)
        if (strcmp(messages[i], name) == 0)
            return 0xC000 + i;
    if (message_count == MAX_ENTRIES)
        return 0;
    messages[message_count] = strdup(name);
    return 0xC000 + message_count++;
}

static int find_appbar(void *hwnd)
{
    int i;
    for (i = 0; i < MAX_ENTRIES; i++)
        if (appbars[i] == hwnd)
            return i;
    return -1;
}

/* ABM_NEW records the window, ABM_REMOVE forgets it; the proposed rectangle is accepted as it is. */
unsigned int SHAppBarMessage(unsigned int message, APPBARDATA *data)
{
    int i;
    switch (message) {
    case ABM_NEW:
        if (find_appbar(data->hWnd) < 0) {
            i = find_appbar(NULL);
            if (i < 0)
                return 0;
            appbars[i] = data->hWnd;
        }
        return 1;
    case ABM_REMOVE:
        i = find_appbar(data->hWnd);
        if (i >= 0)
            appbars[i] = NULL;
        return 1;
    case ABM_QUERYPOS:
    case ABM_SETPOS:
        return 1;
    case ABM_GETSTATE:
        return ABS_ALWAYSONTOP;
    default:
        return 0;
    }
}

int AnimateWindow(void *hwnd, int time, int flags)
{
    return 1;
}
