// Stands in for the Win32 and CRT calls of the native half (user32, kernel32, gdi32, msvcrt):
// SetTimer/KillTimer, PostMessage/SendMessage, EnableWindow, GetKeyState, GetParent,
// MessageBox, Sleep, GetSystemMetrics, GetLocaleInfo, BitBlt, CharNext/IsDBCSLeadByte,
// operator delete and atexit, over the window-handle table of WindowTable.cs.
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>SetTimer(hwnd, id, ms, NULL): a WinForms timer calling the dialog's timer
    /// handler with id; the same id replaces the running timer.</summary>
    internal static unsafe int SetTimer(int window, uint timerId, uint elapse, int timerProc)
    {
        WindowEntry entry = FindWindowEntry(window);
        if (entry == null)
        {
            return 0;
        }
        int interval = (int)Math.Min(Math.Max(elapse, 10u), int.MaxValue);
        if (!entry.Timers.TryGetValue(timerId, out Timer timer))
        {
            timer = new Timer();
            timer.Tick += (sender, e) => entry.OnTimer?.Invoke(timerId);
            entry.Timers.Add(timerId, timer);
        }
        timer.Stop();
        timer.Interval = interval;
        timer.Start();
        return (int)timerId;
    }

    /// <summary>KillTimer(hwnd, id).</summary>
    internal static unsafe int KillTimer(int window, uint timerId)
    {
        WindowEntry entry = FindWindowEntry(window);
        if (entry == null || !entry.Timers.TryGetValue(timerId, out Timer timer))
        {
            return 0;
        }
        entry.Timers.Remove(timerId);
        timer.Stop();
        timer.Dispose();
        return 1;
    }

    /// <summary>PostMessage: WM_CLOSE closes the form, WM_USER+1 and others reach the dialog's
    /// message handler, once the message loop runs again.</summary>
    internal static unsafe int PostMessage(int window, uint message, uint wParam, int lParam)
    {
        return PostWindowMessage(window, message, wParam, lParam);
    }

    /// <summary>SendMessage: WM_CLOSE, WM_SETICON (ignored), PBM_SETRANGE and PBM_SETPOS to a
    /// progress bar, others to the dialog's message handler.</summary>
    internal static unsafe int SendMessage(int window, uint message, uint wParam, int lParam)
    {
        return DeliverWindowMessage(window, message, wParam, lParam);
    }

    /// <summary>EnableWindow(hwnd, enable).</summary>
    internal static unsafe void EnableWindow(int window, int enable)
    {
        Control control = ControlOfWindow(window);
        if (control != null)
        {
            control.Enabled = enable != 0;
        }
    }

    /// <summary>GetKeyState: the high bit (a negative value) while the key is down; only the
    /// modifier keys Shift 16, Ctrl 17 and Alt 18 are known.</summary>
    internal static short GetKeyState(int virtualKey)
    {
        Keys modifier;
        switch (virtualKey)
        {
            case 16:
                modifier = Keys.Shift;
                break;
            case 17:
                modifier = Keys.Control;
                break;
            case 18:
                modifier = Keys.Alt;
                break;
            default:
                return 0;
        }
        return (Control.ModifierKeys & modifier) != 0 ? unchecked((short)0x8000) : (short)0;
    }

    /// <summary>GetParent(hwnd): the handle of the nearest registered window above it.</summary>
    internal static int GetParent(int window)
    {
        WindowEntry entry = FindWindowEntry(window);
        if (entry == null)
        {
            return 0;
        }
        if (entry.ParentHandle != 0)
        {
            return entry.ParentHandle;
        }
        Control control = entry.Control;
        Control parent = control is Form form && form.Parent == null ? form.Owner : control.Parent;
        return HandleOfNearestWindow(parent);
    }

    /// <summary>CWnd::FromHandle: the native window object registered under the handle.</summary>
    internal static unsafe DialogBase* WindowFromHandle(int window)
    {
        WindowEntry entry = FindWindowEntry(window);
        return entry != null ? (DialogBase*)entry.Dialog : null;
    }

    /// <summary>CWnd::MessageBox: returns IDOK 1, IDCANCEL 2, IDABORT 3, IDRETRY 4, IDIGNORE 5,
    /// IDYES 6, IDNO 7.</summary>
    internal static unsafe int WindowMessageBox(DialogBase* window, char* text, char* caption, uint type)
    {
        IWin32Window owner = window != null ? ControlOfWindow(*(int*)((byte*)window + 32))?.FindForm() : null;
        MessageBoxButtons buttons = (MessageBoxButtons)(type & 0xF);
        // The Win32 MB_ button, icon and default-button bits have the same values as these enums.
        MessageBoxIcon icon = (MessageBoxIcon)(type & 0xF0);
        MessageBoxDefaultButton defaultButton = (MessageBoxDefaultButton)(type & 0xF00);
        string shownText = text != null ? new string(text) : string.Empty;
        string shownCaption = caption != null ? new string(caption) : string.Empty;
        return (int)MessageBox.Show(owner, shownText, shownCaption, buttons, icon, defaultButton);
    }

    /// <summary>Sleep(ms).</summary>
    internal static void Sleep(uint milliseconds)
    {
        System.Threading.Thread.Sleep((int)Math.Min(milliseconds, int.MaxValue));
    }

    /// <summary>Releases a native handle held by a gs object; no stand-in call hands out such
    /// handles, so there is nothing to release.</summary>
    internal static void CloseHandle(int handle)
    {
    }

    /// <summary>Releases the other native handle a gs object owns (at +24); the same holds.</summary>
    internal static void ReleaseOwnedHandle(int handle)
    {
    }

    /// <summary>operator delete: the native objects are allocated with Marshal.AllocHGlobal.</summary>
    internal static unsafe void OperatorDelete(void* memory)
    {
        if (memory != null)
        {
            Marshal.FreeHGlobal((IntPtr)memory);
        }
    }

    /// <summary>atexit: runs the function when the program ends.</summary>
    internal static unsafe int AtExit(delegate*<void> function)
    {
        IntPtr address = (IntPtr)function;
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>)address)();
        return 0;
    }

    /// <summary>GetSystemMetrics: SM_CXVSCROLL 2 and SM_CXEDGE 45, the two the code asks for.</summary>
    internal static int GetSystemMetrics(int index)
    {
        switch (index)
        {
            case 2:
                return SystemInformation.VerticalScrollBarWidth;
            case 45:
                return SystemInformation.Border3DSize.Width;
            default:
                return 0;
        }
    }

    /// <summary>GetLocaleInfoA(locale, LOCALE_SDECIMAL 14, buffer, count): the user's decimal
    /// separator as single-byte characters with the terminating zero; returns the count written.</summary>
    internal static unsafe int GetLocaleInfo(uint locale, uint type, char* buffer, int count)
    {
        if (type != 14)
        {
            return 0;
        }
        string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        if (separator.Length + 1 > count)
        {
            return 0;
        }
        byte* bytes = (byte*)buffer;
        for (int index = 0; index < separator.Length; index++)
        {
            bytes[index] = separator[index] < 128 ? (byte)separator[index] : (byte)'?';
        }
        bytes[separator.Length] = 0;
        return separator.Length + 1;
    }

    /// <summary>BitBlt: there are no native device contexts under WinForms, so nothing is
    /// copied and 0 (failure) is returned.</summary>
    internal static unsafe int BitBlt(int destination, int left, int top, int width, int height, DeviceContextHandle* source, int sourceX, int sourceY, uint rasterOperation)
    {
        return 0;
    }
}
