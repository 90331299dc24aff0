/* Stands in for the two user32.dll calls of NativeMethods.cs (GetSystemMenu, EnableMenuItem),
 * which Mono has no library for. WinForms under Mono has no window system menu to grey, so the
 * menu handle is a dummy and EnableMenuItem changes nothing. Mono reaches this library through
 * the dllmap in WD_ZS10.exe.config. */
#include <stdint.h>

/* A non-null dummy menu handle, the same for every window. */
intptr_t GetSystemMenu(intptr_t window, int revert)
{
    (void)window;
    (void)revert;
    return 1;
}

/* Returns the previous state of the item: 0 (MF_ENABLED). */
int EnableMenuItem(intptr_t menu, unsigned int item, unsigned int enable)
{
    (void)menu;
    (void)item;
    (void)enable;
    return 0;
}
