/* Stand-in for user32.dll's RegisterHotKey and UnregisterHotKey under Mono on X (App.config maps
 * the calls here): the key is grabbed on X's root window, and when it is pressed WM_HOTKEY (wParam:
 * the hot key's id) is posted to the window as Mono's own PostMessage does (a client message of
 * the atom _SWF_PostMessageAtom). Keys: letters, digits, F1 to F24. Built with GetLastInputInfo.c. */
#include <pthread.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/keysym.h>

static struct { int id; Window hwnd; KeyCode code; unsigned int mods; } keys[16];
static Display *display;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int (*other)(Display *, XErrorEvent *);
static int failed;

static int OnError(Display *d, XErrorEvent *e)
{
    if (d != display) return other(d, e);
    failed = 1;
    return 0;
}

static void *Listen(void *unused)
{
    XEvent e;
    for (;;)
    {
        pthread_mutex_lock(&lock);
        while (XPending(display))
        {
            XNextEvent(display, &e);
            for (int i = 0; i < 16 && e.type == KeyPress; i++)
                if (keys[i].code == e.xkey.keycode && keys[i].mods == (e.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask)))
                {
                    XEvent m = { 0 };
                    m.xclient.type = ClientMessage;
                    m.xclient.window = keys[i].hwnd;
                    m.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
                    m.xclient.format = 32;
                    m.xclient.data.l[0] = keys[i].hwnd;
                    m.xclient.data.l[1] = 0x0312; /* WM_HOTKEY */
                    m.xclient.data.l[2] = keys[i].id;
                    XSendEvent(display, keys[i].hwnd, False, 0, &m);
                    XFlush(display);
                }
        }
        pthread_mutex_unlock(&lock);
        usleep(50000);
    }
    return NULL;
}

int UnregisterHotKey(void *hwnd, int id)
{
    int done = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; display && i < 16; i++)
        if (keys[i].code && keys[i].hwnd == (Window)hwnd && keys[i].id == id)
        {
            XUngrabKey(display, keys[i].code, keys[i].mods, DefaultRootWindow(display));
            XFlush(display);
            keys[i].code = 0;
            done = 1;
        }
    pthread_mutex_unlock(&lock);
    return done;
}

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    pthread_t thread;
    KeySym sym = vk >= 'A' && vk <= 'Z' ? XK_a + vk - 'A' : vk >= '0' && vk <= '9' ? XK_0 + vk - '0' : vk >= 0x70 && vk <= 0x87 ? XK_F1 + vk - 0x70 : NoSymbol;
    unsigned int mods = (modifiers & 1 ? Mod1Mask : 0) | (modifiers & 2 ? ControlMask : 0) | (modifiers & 4 ? ShiftMask : 0) | (modifiers & 8 ? Mod4Mask : 0);
    int i, ok = 0;
    pthread_mutex_lock(&lock);
    if (!display && (display = XOpenDisplay(NULL)))
    {
        other = XSetErrorHandler(OnError);
        pthread_create(&thread, NULL, Listen, NULL);
    }
    for (i = 0; display && sym != NoSymbol && i < 16 && keys[i].code; i++);
    if (display && sym != NoSymbol && i < 16)
    {
        failed = 0;
        keys[i].code = XKeysymToKeycode(display, sym);
        XGrabKey(display, keys[i].code, mods, DefaultRootWindow(display), False, GrabModeAsync, GrabModeAsync);
        XSync(display, False);
        if (failed || !keys[i].code) keys[i].code = 0;
        else { keys[i].id = id; keys[i].hwnd = (Window)hwnd; keys[i].mods = mods; ok = 1; }
    }
    pthread_mutex_unlock(&lock);
    return ok;
}
