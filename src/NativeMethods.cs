/*
 * Declares two user32 system-menu functions and the Close-command and greyed-flag values that
 * together grey a window's Close item.
 */
using System;
using System.Runtime.InteropServices;

internal static class NativeMethods
{
    internal const uint SC_CLOSE = 0xF060;
    internal const uint MF_GRAYED = 0x1;

    [DllImport("user32.dll")]
    internal static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

    [DllImport("user32.dll")]
    internal static extern int EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);
}
