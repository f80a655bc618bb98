/* Stand-in for GetKeyState of Windows' User32.dll, which Mono lacks. Built as libUser32.dll.so,
 * the name Mono's DllImport probing finds for "User32.dll". It reads the keyboard's state from
 * the X server for the virtual-key codes that DorroTia.Helpers.KeyState asks for. */
#include <X11/Xlib.h>
#include <X11/keysym.h>

static Display *display;

static int is_down(const char keys[32], KeySym sym)
{
    KeyCode code = XKeysymToKeycode(display, sym);
    return code != 0 && (keys[code / 8] & (1 << (code % 8)));
}

short GetKeyState(int virtualKey)
{
    char keys[32];
    int down;

    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL)
        return 0;
    XQueryKeymap(display, keys);
    switch (virtualKey)
    {
    case 0x10: /* Keys.ShiftKey */
        down = is_down(keys, XK_Shift_L) || is_down(keys, XK_Shift_R);
        break;
    case 0x11: /* Keys.ControlKey */
        down = is_down(keys, XK_Control_L) || is_down(keys, XK_Control_R);
        break;
    case 0x26: /* Keys.Up */
        down = is_down(keys, XK_Up);
        break;
    case 0x28: /* Keys.Down */
        down = is_down(keys, XK_Down);
        break;
    default:
        down = 0;
    }
    return down ? (short)0x8000 : 0;
}
