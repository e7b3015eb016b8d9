/* Plain stand-in for the Windows API's user32 functions the forms call (window drag, global
 * hotkeys): each accepts its call and reports success. Built into libuser32.so. */
#include <stdint.h>

int ReleaseCapture(void) { return 1; }

intptr_t SendMessage(void *hwnd, unsigned int msg, uintptr_t wParam, intptr_t lParam) { return 0; }

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk) { return 1; }

int UnregisterHotKey(void *hwnd, int id) { return 1; }
