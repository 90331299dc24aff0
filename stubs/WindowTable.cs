// Stands in for the Win32 window manager: window handles (HWND) over WinForms forms and
// controls, the native dialog object each belongs to, its timers and its message handlers,
// key-down routing to the dialog's PreTranslateMessage, and DoModal.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>A dialog's PreTranslateMessage; nonzero means the message was handled.</summary>
internal unsafe delegate int PreTranslateHandler(WindowMessage* message);

/// <summary>A dialog's DoDataExchange, run by the base OnInitDialog.</summary>
internal unsafe delegate void DataExchangeHandler(DataExchange* exchange);

internal partial class Module1
{
    /// <summary>One window handle: its control, the native object whose +32 holds the handle,
    /// and the dialog's handlers.</summary>
    internal sealed class WindowEntry
    {
        internal int Handle;
        internal IntPtr Dialog;
        internal Control Control;
        internal int ParentHandle;
        internal int ItemId;
        internal Action<uint> OnTimer;
        internal PreTranslateHandler PreTranslate;
        internal Action<uint, uint, int> OnMessage;
        internal DataExchangeHandler DataExchange;
        internal readonly Dictionary<uint, Timer> Timers = new Dictionary<uint, Timer>();
    }

    private static readonly Dictionary<int, WindowEntry> WindowsByHandle = new Dictionary<int, WindowEntry>();

    private static int lastWindowHandle = 0x1000;

    private static KeyDownFilter keyDownFilter;

    /// <summary>
    /// Gives a dialog's form a window handle and writes it at dialog+32. The timer handler gets
    /// the SetTimer id; PreTranslate gets every key-down in the form (WM_KEYDOWN 256 at +4, the
    /// key code at +8) and a nonzero return swallows the key; onMessage gets posted or sent
    /// messages the table does not handle itself (WM_USER+1 1025 and the like); dataExchange
    /// runs from the base OnInitDialog. The entry goes when the form closes.
    /// </summary>
    internal static unsafe int RegisterWindow(void* dialog, Form form, Action<uint> onTimer, PreTranslateHandler preTranslate, Action<uint, uint, int> onMessage = null, DataExchangeHandler dataExchange = null)
    {
        WindowEntry entry = AddWindowEntry(dialog, form);
        entry.OnTimer = onTimer;
        entry.PreTranslate = preTranslate;
        entry.OnMessage = onMessage;
        entry.DataExchange = dataExchange;
        int handle = entry.Handle;
        form.FormClosed += (sender, e) => UnregisterWindow(handle);
        if (keyDownFilter == null)
        {
            keyDownFilter = new KeyDownFilter();
            Application.AddMessageFilter(keyDownFilter);
        }
        return handle;
    }

    /// <summary>
    /// Registers a control of a dialog under its dialog item id (e.g. 1322, the progress bar of
    /// the wait dialogs). DDX_Control or SubclassDlgItem later writes its handle into the native
    /// control object.
    /// </summary>
    internal static unsafe int RegisterDialogItem(int dialogHandle, int itemId, Control control)
    {
        WindowEntry entry = AddWindowEntry(null, control);
        entry.ParentHandle = dialogHandle;
        entry.ItemId = itemId;
        return entry.Handle;
    }

    internal static void UnregisterWindow(int handle)
    {
        if (!WindowsByHandle.TryGetValue(handle, out WindowEntry entry))
        {
            return;
        }
        WindowsByHandle.Remove(handle);
        foreach (Timer timer in entry.Timers.Values)
        {
            timer.Stop();
            timer.Dispose();
        }
        entry.Timers.Clear();
        List<int> items = new List<int>();
        foreach (WindowEntry item in WindowsByHandle.Values)
        {
            if (item.ParentHandle == handle)
            {
                items.Add(item.Handle);
            }
        }
        foreach (int item in items)
        {
            UnregisterWindow(item);
        }
    }

    internal static Control ControlOfWindow(int handle)
    {
        return FindWindowEntry(handle)?.Control;
    }

    /// <summary>DoModal: shows the form modally and returns IDOK 1, IDCANCEL 2 and so on.</summary>
    internal static int ShowModal(Form form)
    {
        return (int)form.ShowDialog();
    }

    private static WindowEntry FindWindowEntry(int handle)
    {
        if (handle != 0 && WindowsByHandle.TryGetValue(handle, out WindowEntry entry))
        {
            return entry;
        }
        return null;
    }

    private static WindowEntry FindWindowEntry(Control control)
    {
        foreach (WindowEntry entry in WindowsByHandle.Values)
        {
            if (entry.Control == control)
            {
                return entry;
            }
        }
        return null;
    }

    private static unsafe WindowEntry AddWindowEntry(void* window, Control control)
    {
        lastWindowHandle += 4;
        WindowEntry entry = new WindowEntry
        {
            Handle = lastWindowHandle,
            Dialog = (IntPtr)window,
            Control = control,
        };
        WindowsByHandle.Add(entry.Handle, entry);
        if (window != null)
        {
            *(int*)((byte*)window + 32) = entry.Handle;
        }
        return entry;
    }

    /// <summary>Binds the registered item itemId of a dialog to a native control object.</summary>
    private static unsafe int AttachDialogItem(int dialogHandle, int itemId, DialogBase* window)
    {
        foreach (WindowEntry entry in WindowsByHandle.Values)
        {
            if (entry.ParentHandle == dialogHandle && entry.ItemId == itemId && dialogHandle != 0)
            {
                entry.Dialog = (IntPtr)window;
                *(int*)((byte*)window + 32) = entry.Handle;
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// The form's handle of the nearest registered control at or above control (a form's
    /// parent is its owner).
    /// </summary>
    private static int HandleOfNearestWindow(Control control)
    {
        while (control != null)
        {
            WindowEntry entry = FindWindowEntry(control);
            if (entry != null)
            {
                return entry.Handle;
            }
            control = control is Form form && form.Parent == null ? form.Owner : control.Parent;
        }
        return 0;
    }

    /// <summary>
    /// Like MFC's message pump, every key-down reaches the PreTranslateMessage of the dialog whose
    /// form holds the focus before WinForms acts on it (Tab and Enter never reach KeyDown).
    /// </summary>
    private sealed class KeyDownFilter : IMessageFilter
    {
        public bool PreFilterMessage(ref Message message)
        {
            if (message.Msg != 256)
            {
                return false;
            }
            return RouteKeyDown(message.HWnd, (int)(long)message.WParam, (int)(long)message.LParam);
        }
    }

    private static unsafe bool RouteKeyDown(IntPtr target, int keyCode, int keyData)
    {
        Control control = Control.FromChildHandle(target);
        Form form = control?.FindForm();
        WindowEntry entry = form != null ? FindWindowEntry(form) : null;
        if (entry == null || entry.PreTranslate == null)
        {
            return false;
        }
        WindowMessage message = default;
        byte* bytes = (byte*)&message;
        *(int*)bytes = entry.Handle;
        *(int*)(bytes + 4) = 256;
        *(int*)(bytes + 8) = keyCode;
        *(int*)(bytes + 12) = keyData;
        return entry.PreTranslate(&message) != 0;
    }

    /// <summary>Acts on a sent or posted message as the window it is addressed to would.</summary>
    private static int DeliverWindowMessage(int handle, uint message, uint wParam, int lParam)
    {
        WindowEntry entry = FindWindowEntry(handle);
        if (entry == null)
        {
            return 0;
        }
        switch (message)
        {
            case 16:
                // WM_CLOSE
                if (entry.Control is Form form)
                {
                    form.Close();
                    return 0;
                }
                break;
            case 128:
                // WM_SETICON: the forms keep their own icons.
                return 0;
        }
        if (entry.Control is ProgressBar progress)
        {
            switch (message)
            {
                case 1025:
                    return SetProgressRange(progress, lParam & 0xFFFF, (lParam >> 16) & 0xFFFF);
                case 1026:
                    int previous = progress.Value;
                    progress.Value = Math.Min(Math.Max((int)wParam, progress.Minimum), progress.Maximum);
                    return previous;
            }
        }
        entry.OnMessage?.Invoke(message, wParam, lParam);
        return 0;
    }

    /// <summary>PBM_SETRANGE: returns the previous range, lower limit in the low word.</summary>
    private static int SetProgressRange(ProgressBar progress, int lower, int upper)
    {
        int previous = (progress.Minimum & 0xFFFF) | (progress.Maximum << 16);
        if (lower > progress.Maximum)
        {
            progress.Maximum = upper;
            progress.Minimum = lower;
        }
        else
        {
            progress.Minimum = lower;
            progress.Maximum = upper;
        }
        return previous;
    }

    /// <summary>Delivers the message from the message loop, after the caller has returned.</summary>
    private static int PostWindowMessage(int handle, uint message, uint wParam, int lParam)
    {
        Control control = FindWindowEntry(handle)?.Control;
        if (control == null || control.IsDisposed)
        {
            return 0;
        }
        Action deliver = () => DeliverWindowMessage(handle, message, wParam, lParam);
        if (control.IsHandleCreated)
        {
            control.BeginInvoke(deliver);
        }
        else
        {
            EventHandler deliverOnce = null;
            deliverOnce = (sender, e) =>
            {
                control.HandleCreated -= deliverOnce;
                control.BeginInvoke(deliver);
            };
            control.HandleCreated += deliverOnce;
        }
        return 1;
    }
}
