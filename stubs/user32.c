/* Stand-in for Windows' User32 on Linux: the three calls MyMessageBox makes, done with Xlib.
   X has no window classes such as "#32770", so FindWindow matches the caption alone. */
#include <X11/Xlib.h>
#include <string.h>

typedef struct { int left, top, right, bottom; } RECT;

static Display *display;

static Display *open_display(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display;
}

unsigned int FindWindow(const char *className, const char *windowName)
{
    Display *d = open_display();
    Window root, parent, *children, found = 0;
    unsigned int count, i;
    if (!d || !XQueryTree(d, DefaultRootWindow(d), &root, &parent, &children, &count))
        return 0;
    for (i = 0; i < count && !found; i++) {
        XWindowAttributes attributes;
        char *name = NULL;
        if (XGetWindowAttributes(d, children[i], &attributes) && attributes.map_state == IsViewable
            && XFetchName(d, children[i], &name) && strcmp(name, windowName) == 0)
            found = children[i];
        if (name)
            XFree(name);
    }
    if (children)
        XFree(children);
    return (unsigned int)found;
}

int GetWindowRect(unsigned int hwnd, RECT *rect)
{
    Display *d = open_display();
    XWindowAttributes attributes;
    Window child;
    int x, y;
    if (!d || !XGetWindowAttributes(d, hwnd, &attributes)
        || !XTranslateCoordinates(d, hwnd, DefaultRootWindow(d), 0, 0, &x, &y, &child))
        return 0;
    rect->left = x;
    rect->top = y;
    rect->right = x + attributes.width;
    rect->bottom = y + attributes.height;
    return 1;
}

int MoveWindow(unsigned int hwnd, int x, int y, int width, int height, int rePaint)
{
    Display *d = open_display();
    if (!d)
        return 0;
    XMoveResizeWindow(d, hwnd, x, y, width, height);
    XSync(d, False);
    return 1;
}
