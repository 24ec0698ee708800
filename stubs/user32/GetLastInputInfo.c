/* Stand-in for user32.dll's GetLastInputInfo under Mono on X (App.config maps the call here): the
 * main window's idle check reads the tick of the last input. X tells the time since the last input
 * through the XScreenSaver extension; dwTime is the clock Mono's Environment.TickCount reads
 * (CLOCK_MONOTONIC in milliseconds) less that time. Built with gcc by Agent.csproj,
 * with RegisterHotKey.c, into libuser32x11.so. */
#include <time.h>
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>

typedef struct { unsigned int cbSize; unsigned int dwTime; } LASTINPUTINFO;

int GetLastInputInfo(LASTINPUTINFO *plii)
{
    static Display *display;
    XScreenSaverInfo info;
    struct timespec now;
    if (!display && !(display = XOpenDisplay(NULL))) return 0;
    if (!XScreenSaverQueryInfo(display, DefaultRootWindow(display), &info)) return 0;
    clock_gettime(CLOCK_MONOTONIC, &now);
    plii->dwTime = (unsigned int)(now.tv_sec * 1000 + now.tv_nsec / 1000000 - info.idle);
    return 1;
}
