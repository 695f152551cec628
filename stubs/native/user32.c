/*
 * Stand-in for the three user32 calls the program makes (View/FrmPressTool.cs: MoveWindow;
 * BelreroLauncherApplication.cs: RegisterWindowMessage, BroadcastSystemMessage), for Mono on
 * Linux, where there is no user32. Mono maps the program's user32 imports to this library through
 * the dllmap in the program's config (stubs/native/ATSII.exe.config).
 *
 * MoveWindow moves and sizes the form's window on the X server that Mono's WinForms draws on.
 * Under Mono's X11 driver a form's Handle is an X window whose parent is the form's top-level
 * window; the handle window has the form's outer size (Bounds) and the top-level window has the
 * size of the form without the frame the window manager adds. MoveWindow is given the outer size,
 * so the top-level window gets that size less the frame, and Mono reads back the outer size the
 * caller asked for. libX11 is opened at run time (it is there wherever Mono's WinForms runs), so
 * building this file needs only a C compiler.
 */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>

typedef struct _XDisplay Display;
typedef unsigned long Window;
typedef struct {
    int type;
    Display *display;
    unsigned long resourceid;
    unsigned long serial;
    unsigned char error_code;
    unsigned char request_code;
    unsigned char minor_code;
} XErrorEvent;
typedef int (*XErrorHandler)(Display *, XErrorEvent *);

static struct {
    Display *(*OpenDisplay)(const char *);
    int (*QueryTree)(Display *, Window, Window *, Window *, Window **, unsigned int *);
    int (*GetGeometry)(Display *, Window, Window *, int *, int *, unsigned int *, unsigned int *, unsigned int *, unsigned int *);
    int (*MoveResizeWindow)(Display *, Window, int, int, unsigned int, unsigned int);
    int (*ClearArea)(Display *, Window, int, int, unsigned int, unsigned int, int);
    int (*Sync)(Display *, int);
    int (*Free)(void *);
    XErrorHandler (*SetErrorHandler)(XErrorHandler);
} x;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *display;
static XErrorHandler previous_handler;
static int x_error;
/* The last move: its top-level window, the size given to it, the handle's size then and the frame. */
static struct { Window toplevel; unsigned int tw, th, hw, hh; int fw, fh; } last;

/* Errors on this library's own connection (e.g. a handle that is no X window) are noted, not fatal;
 * errors on Mono's connection go on to Mono's handler. */
static int on_x_error(Display *d, XErrorEvent *e)
{
    if (d == display) {
        x_error = 1;
        return 0;
    }
    return previous_handler ? previous_handler(d, e) : 0;
}

static int open_x(void)
{
    void *lib;
    if (display)
        return 1;
    lib = dlopen("libX11.so.6", RTLD_NOW | RTLD_GLOBAL);
    if (!lib)
        return 0;
    x.OpenDisplay = dlsym(lib, "XOpenDisplay");
    x.QueryTree = dlsym(lib, "XQueryTree");
    x.GetGeometry = dlsym(lib, "XGetGeometry");
    x.MoveResizeWindow = dlsym(lib, "XMoveResizeWindow");
    x.ClearArea = dlsym(lib, "XClearArea");
    x.Sync = dlsym(lib, "XSync");
    x.Free = dlsym(lib, "XFree");
    x.SetErrorHandler = dlsym(lib, "XSetErrorHandler");
    if (!x.OpenDisplay || !x.QueryTree || !x.GetGeometry || !x.MoveResizeWindow || !x.ClearArea || !x.Sync || !x.Free || !x.SetErrorHandler)
        return 0;
    display = x.OpenDisplay(NULL);
    return display != NULL;
}

int MoveWindow(void *hWnd, int left, int top, int width, int height, int repaint)
{
    Window handle = (Window)(uintptr_t)hWnd, root = 0, parent = 0, *children = NULL, ignored;
    unsigned int count, hw, hh, tw, th, border, depth;
    int gx, gy, ok = 0;

    pthread_mutex_lock(&lock);
    if (open_x()) {
        x_error = 0;
        previous_handler = x.SetErrorHandler(on_x_error);
        if (x.QueryTree(display, handle, &root, &parent, &children, &count)) {
            Window toplevel = parent && parent != root ? parent : handle;
            if (children)
                x.Free(children);
            /* The frame is what the handle window (outer size) has beyond the top-level window. */
            if (x.GetGeometry(display, handle, &ignored, &gx, &gy, &hw, &hh, &border, &depth)
                && x.GetGeometry(display, toplevel, &ignored, &gx, &gy, &tw, &th, &border, &depth)) {
                int fw = toplevel == handle ? 0 : (int)hw - (int)tw;
                int fh = toplevel == handle ? 0 : (int)hh - (int)th;
                int w, h;
                /* Mono sizes the handle window after it has read the top-level window's new size;
                 * until then the frame is the one measured at the last move. */
                if (toplevel == last.toplevel && tw == last.tw && th == last.th && hw == last.hw && hh == last.hh) {
                    fw = last.fw;
                    fh = last.fh;
                }
                w = width - fw > 0 ? width - fw : 1;
                h = height - fh > 0 ? height - fh : 1;
                x.MoveResizeWindow(display, toplevel, left, top, w, h);
                last.toplevel = toplevel;
                last.tw = w;
                last.th = h;
                last.hw = hw;
                last.hh = hh;
                last.fw = fw;
                last.fh = fh;
                if (repaint)
                    x.ClearArea(display, handle, 0, 0, 0, 0, 1);
                x.Sync(display, 0);
                ok = !x_error;
            }
        }
        x.Sync(display, 0);
        x.SetErrorHandler(previous_handler);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* The same id for the same name, in every process, in the range Windows gives registered
 * messages (0xC000 to 0xFFFF); names compare without case, as Windows does. */
unsigned int RegisterWindowMessage(const char *name)
{
    uint32_t hash = 2166136261u;
    const unsigned char *c;
    if (!name || !*name)
        return 0;
    for (c = (const unsigned char *)name; *c; c++) {
        unsigned char ch = *c >= 'A' && *c <= 'Z' ? *c + ('a' - 'A') : *c;
        hash = (hash ^ ch) * 16777619u;
    }
    return 0xC000u + (hash % 0x4000u);
}

/* No other program listens here: the message reaches no one, which is a success; the recipients
 * flags come back empty. */
int BroadcastSystemMessage(int flags, int *recipients, unsigned int message, int wParam, int lParam)
{
    (void)flags;
    (void)message;
    (void)wParam;
    (void)lParam;
    if (recipients)
        *recipients = 0;
    return 1;
}
