// Stands in for the MFC base classes of the native half (CWnd, CDialog, CCommonDialog,
// CWinApp): base message maps and runtime classes, destroy, Default, PreTranslateMessage,
// OnInitDialog with its DoDataExchange, DDX_Control and SubclassDlgItem, AfxGetApp.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    private static readonly IntPtr BaseMessageMapBlock = AllocateZeroedBlock(64);

    private static readonly IntPtr WinAppBlock = AllocateZeroedBlock(64);

    private static readonly IntPtr BaseRuntimeClassBlock = AllocateZeroedBlock(64);

    private static readonly IntPtr ClassMessageMapBlock = AllocateZeroedBlock(64);

    private static readonly IntPtr ClassResourceTableBlock = AllocateZeroedBlock(64);

    private static IntPtr AllocateZeroedBlock(int size)
    {
        IntPtr block = Marshal.AllocHGlobal(size);
        for (int offset = 0; offset < size; offset++)
        {
            Marshal.WriteByte(block, offset, 0);
        }
        return block;
    }

    /// <summary>CDialog's message map: the dialogs' messages are wired to WinForms events, so
    /// the map itself is empty.</summary>
    internal static unsafe MessageMap* GetDialogMessageMap()
    {
        return (MessageMap*)BaseMessageMapBlock;
    }

    /// <summary>AfxGetApp.</summary>
    internal static unsafe WinApp* GetWinApp()
    {
        return (WinApp*)WinAppBlock;
    }

    internal static unsafe RuntimeClassInfo* GetBaseRuntimeClass()
    {
        return (RuntimeClassInfo*)BaseRuntimeClassBlock;
    }

    // The own message maps of g2 and the OTAP dialog (OtapSuotaDialog); one empty table serves both.

    internal static unsafe ClassMessageMap* dm()
    {
        return (ClassMessageMap*)ClassMessageMapBlock;
    }

    internal static unsafe ClassMessageMap* GetOtapSuotaClassMessageMap()
    {
        return (ClassMessageMap*)ClassMessageMapBlock;
    }

    // The message maps of the main view, the splash and the English splash.

    internal static unsafe ResourceTable* GetMainLaunchResourceTable()
    {
        return (ResourceTable*)ClassResourceTableBlock;
    }

    internal static unsafe ResourceTable* GetSplashResourceTable()
    {
        return (ResourceTable*)ClassResourceTableBlock;
    }

    internal static unsafe ResourceTable* GetSplashEngResourceTable()
    {
        return (ResourceTable*)ClassResourceTableBlock;
    }

    /// <summary>CWnd/CDialog destructor: drops the window's entry from the handle table and
    /// clears the handle at +32. The memory itself belongs to whoever allocated the dialog.</summary>
    internal static unsafe void DestroyDialog(DialogBase* window)
    {
        if (window == null)
        {
            return;
        }
        int handle = *(int*)((byte*)window + 32);
        WindowEntry entry = FindWindowEntry(handle);
        if (entry != null && entry.Dialog == (IntPtr)window)
        {
            UnregisterWindow(handle);
        }
        *(int*)((byte*)window + 32) = 0;
    }

    /// <summary>CCommonDialog destructor: a common dialog has no entry in the handle table.</summary>
    internal static unsafe void DestroyCommDialogBase(CommDialogBase* dialog)
    {
    }

    /// <summary>CWnd::Default: WinForms does the default processing of the current message
    /// itself, so there is nothing left to pass on.</summary>
    internal static unsafe void CallDefault(DialogBase* window)
    {
    }

    /// <summary>CDialog::PreTranslateMessage: 0 leaves the key to WinForms, whose own dialog
    /// handling (Tab between controls) stands in for IsDialogMessage.</summary>
    internal static unsafe int BasePreTranslateMessage(ManagedDialogBase* dialog, WindowMessage* message)
    {
        return 0;
    }

    /// <summary>CDialog::OnInitDialog: runs the dialog's DoDataExchange (registered with
    /// RegisterWindow) with a CDataExchange that carries the dialog's handle at +4.</summary>
    internal static unsafe int DialogOnInitDialog(ManagedDialogBase* dialog)
    {
        int handle = *(int*)((byte*)dialog + 32);
        WindowEntry entry = FindWindowEntry(handle);
        if (entry?.DataExchange != null)
        {
            DataExchange exchange = default;
            *(int*)((byte*)&exchange + 4) = handle;
            entry.DataExchange(&exchange);
        }
        return 1;
    }

    /// <summary>DDX_Control: binds dialog item id to the native control object.</summary>
    internal static unsafe void DdxControl(DataExchange* exchange, int itemId, DialogBase* window)
    {
        AttachDialogItem(*(int*)((byte*)exchange + 4), itemId, window);
    }

    /// <summary>SubclassDlgItem: binds item id of the dialog to the native control object.</summary>
    internal static unsafe int SubclassDialogItem(ManagedDialogBase* dialog, ushort itemId, DialogBase* window)
    {
        return AttachDialogItem(*(int*)((byte*)dialog + 32), itemId, window);
    }

    /// <summary>The base-class cleanup of e0 (a CObject-derived helper): it owns nothing here.</summary>
    internal static unsafe void d(ae* self)
    {
    }

    /// <summary>The module's exit callback that RegisterModuleCallback hands to atexit: the
    /// native module state it tore down does not exist here.</summary>
    internal static void OnModuleExit()
    {
    }

    /// <summary>The native command object's call (CommandInvoker, nothing in the program builds
    /// one): there is no native command to run here.</summary>
    internal static void InvokeCommand()
    {
    }
}
