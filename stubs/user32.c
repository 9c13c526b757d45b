/*
 * Stand-in for Windows' user32.dll on Linux, built as libuser32.so beside the
 * assembly that imports it (see user32.targets). It holds only the four calls
 * that src/User32.cs declares and does them on the X display named by $DISPLAY:
 * the desktop is the default screen's root window, and a device context is an
 * X graphics context recorded with the window it was made for.
 */
#include <stdlib.h>
#include <X11/Xlib.h>

typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int hDC, hWnd; GC gc; } DeviceContext;

static Display *display;
static DeviceContext *contexts;
static int contextCount, nextDC = 1;
static XErrorHandler previousHandler;
static int xFailed;

static int OnXError(Display *d, XErrorEvent *e) { xFailed = 1; return 0; }

/* Opens the display once and puts the stand-in's own error handler in place; 0 when there is no display. */
static int BeginX(void)
{
	if (!display && !(display = XOpenDisplay(NULL)))
		return 0;
	xFailed = 0;
	previousHandler = XSetErrorHandler(OnXError);
	return 1;
}

/* Waits for the calls since BeginX, puts the previous handler back; nonzero when none failed. */
static int EndX(void)
{
	XSync(display, False);
	XSetErrorHandler(previousHandler);
	return !xFailed;
}

int GetDesktopWindow(void)
{
	if (!BeginX())
		return 0;
	Window root = DefaultRootWindow(display);
	EndX();
	return (int)root;
}

int GetWindowRect(int hWnd, RECT *rect)
{
	XWindowAttributes attributes;
	Window child;
	int x, y;
	if (!BeginX())
		return 0;
	int ok = XGetWindowAttributes(display, (Window)hWnd, &attributes)
		&& XTranslateCoordinates(display, (Window)hWnd, attributes.root, 0, 0, &x, &y, &child);
	if (!EndX() || !ok)
		return 0;
	rect->left = x;
	rect->top = y;
	rect->right = x + attributes.width;
	rect->bottom = y + attributes.height;
	return 1;
}

int GetWindowDC(int hWnd)
{
	XWindowAttributes attributes;
	if (!BeginX())
		return 0;
	GC gc = XGetWindowAttributes(display, (Window)hWnd, &attributes) ? XCreateGC(display, (Window)hWnd, 0, NULL) : NULL;
	if (!EndX() || !gc)
		return 0;
	contexts = realloc(contexts, (contextCount + 1) * sizeof(DeviceContext));
	contexts[contextCount] = (DeviceContext){ nextDC++, hWnd, gc };
	return contexts[contextCount++].hDC;
}

int ReleaseDC(int hWnd, int hDC)
{
	for (int i = 0; i < contextCount; i++)
	{
		if (contexts[i].hDC != hDC || contexts[i].hWnd != hWnd)
			continue;
		BeginX();
		XFreeGC(display, contexts[i].gc);
		EndX();
		contexts[i] = contexts[--contextCount];
		return 1;
	}
	return 0;
}
