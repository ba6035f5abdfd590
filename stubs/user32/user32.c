/* Plain stand-in for the two Windows API functions of user32.dll that Form2 calls (tab stops and
 * scroll position). Windows is not here; each function does nothing and returns 0. The build
 * compiles this into libuser32.so, which App.config maps user32.dll to under Mono. */
#include <stdint.h>

intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}

int GetScrollPos(void *hWnd, int nBar)
{
    (void)hWnd; (void)nBar;
    return 0;
}
