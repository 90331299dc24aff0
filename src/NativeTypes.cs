// Native objects of the compiled half, reached by pointer and byte offset. Each struct is
// sized to cover the furthest offset the code reads or writes; one object under several names
// is one type, joined here by aliases onto its fullest name.

global using ModuleState = MessageMap;
global using NativeObject = DialogBase;
global using c5 = clsUIProperty_Def_Upd_Mode;
global using stck = clsUIProperty_Def_Upd_Mode;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct AuxDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct AuxFormsDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ClosureHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ClosureHolder
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct CommDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct CommandInvoker
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct ConnectStatusDialog
{
    internal partial class DelegateProxyBase
    {
        /// <summary>
        /// Holds the pointer that OpenConnectStatusPp gets from AllocNativeObject. The same object
        /// keeps this proxy's root at +268 and the form root at +264. FreeStatusMonitorHandler
        /// releases the proxy before FreeNativeObject releases the dialog, and that order must stay
        /// if proxy code reads through this pointer.
        /// </summary>
        internal readonly ConnectStatusDialog* Dialog;

        /// <summary>
        /// Copies the address only, with no null check and no copy of the 288-byte struct. Every
        /// read or write through Dialog therefore reaches the one native object the caller
        /// allocated.
        /// </summary>
        internal DelegateProxyBase(ConnectStatusDialog* dialog)
        {
            // The field is readonly and set only here, so a proxy stays bound to one dialog for
            // its whole life.
            Dialog = dialog;
        }
    }

    // ConnectStatusDialog.a and DelegateProxy are one handler under two names; the derived one is always created.
    internal sealed partial class DelegateProxy : DelegateProxyBase
    {

        /// <summary>
        /// Passes the pointer to DelegateProxyBase and adds no state of its own.
        /// OpenConnectStatusPp builds this class and hands it to SetStatusMonitorHandler, so the
        /// derived type is what the handler slot holds.
        /// </summary>
        internal DelegateProxy(ConnectStatusDialog* dialog) : base(dialog)
        {
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct ConnectStatusFormHost
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ConnectStatusFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ConnectStatusProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ControlHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct CountryDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// A raw pointer to the 288-byte country dialog. The garbage collector neither tracks it
        /// nor keeps the struct it points at alive.
        /// </summary>
        internal readonly CountryDialog* Dialog;

        /// <summary>
        /// Takes the dialog's address as given, and no null check runs. A null argument yields a
        /// proxy whose Dialog is null.
        /// </summary>
        internal DelegateProxy(CountryDialog* dialog)
        {
            // The only assignment; readonly forbids any later rebinding to another dialog.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct CountryFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct CountryFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct CountryProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct DISP_CH_TYPE
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct DISP_RES_TYPE
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct DataExchange
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct DialogBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct FLASH_DAT_TYPE
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct FirmUpdateMenuDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Points at the firmware update menu's native object, a 288-byte struct. The proxy reads
        /// and writes its state through this pointer rather than through a copy.
        /// </summary>
        internal readonly FirmUpdateMenuDialog* Dialog;

        /// <summary>
        /// Only stores the pointer. Nothing here allocates, checks or registers the dialog.
        /// </summary>
        internal DelegateProxy(FirmUpdateMenuDialog* dialog)
        {
            // Assigned once, so every call on this proxy works on the same FirmUpdateMenuDialog.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct FirmUpdateMenuFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct FirmUpdateMenuFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct FirmUpdateMenuProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct FirmwareUpdateLineDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// A raw pointer into the 288-byte firmware update line dialog. It stays valid only as long
        /// as the memory it names is not released.
        /// </summary>
        internal readonly FirmwareUpdateLineDialog* Dialog;

        /// <summary>
        /// Copies the address unchecked. Whoever creates the proxy decides which dialog it serves.
        /// </summary>
        internal DelegateProxy(FirmwareUpdateLineDialog* dialog)
        {
            // Readonly binding, set once here.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct FirmwareUpdateLineFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct FirmwareUpdateLineFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct FirmwareUpdateLineProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct FontHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct MainFormHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct MainLaunchHost
{
}

[StructLayout(LayoutKind.Sequential, Size = 336)]
internal unsafe partial struct MainLaunchView
{
    internal sealed partial class EventClosure
    {
        /// <summary>
        /// Points at the 336-byte launch view, the largest of these dialog-like structs apart from
        /// the update dialogs. OpenConnectStatusPfp and OpenConnectStatusPp both take a
        /// MainLaunchView pointer of this type.
        /// </summary>
        internal readonly MainLaunchView* Dialog;

        /// <summary>
        /// Stores the view's address without a null check or any copy of its 336 bytes.
        /// </summary>
        internal EventClosure(MainLaunchView* dialog)
        {
            // Readonly, so the closure stays tied to this one view.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ManagedDialogBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct MessageMap
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct NativeState
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct OtapSuotaFormHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct PasswordDialog
{
    internal sealed partial class EventSink
    {
        /// <summary>
        /// A raw pointer to the 288-byte password dialog, neither tracked nor kept alive by the
        /// garbage collector.
        /// </summary>
        internal readonly PasswordDialog* Dialog;

        /// <summary>
        /// Takes the dialog's address as passed and performs no validation.
        /// </summary>
        internal EventSink(PasswordDialog* dialog)
        {
            // The single assignment of the readonly field.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct PasswordFormHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct PasswordFormsDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct PasswordSinkHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct PreviewDialogHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct PrinterSettingsHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct ProductInfoDialog
{
    internal sealed partial class EventSink
    {
        /// <summary>
        /// Points at the 272-byte product information dialog. That size is smaller than the
        /// 288-byte dialogs, so offsets past 271 fall outside this struct.
        /// </summary>
        internal readonly ProductInfoDialog* Dialog;

        /// <summary>
        /// Copies the pointer only, so changes made through it land in the caller's native object.
        /// </summary>
        internal EventSink(ProductInfoDialog* dialog)
        {
            // Set once; the sink never switches to another dialog.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ProductInfoFormHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ProductInfoFormsDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ProductInfoSinkHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ResourceItem
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ResourceTable
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct RuntimeClassInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct SplashEngHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct SplashEngResourceScope
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct SplashEngView
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct SplashHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct SplashResourceScope
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct SplashView
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct TermRegistLineDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Raw pointer to the 288-byte terminal registration line dialog, read and written in place
        /// rather than through a copy.
        /// </summary>
        internal readonly TermRegistLineDialog* Dialog;

        /// <summary>
        /// Stores the address unchecked. A null argument produces a proxy with a null Dialog.
        /// </summary>
        internal DelegateProxy(TermRegistLineDialog* dialog)
        {
            // The readonly field is bound here and nowhere else.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct TermRegistLineFormHost
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TermRegistLineFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TermRegistLineFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TermRegistLineProxyFactory
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TermRegistLineProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct TermRegistRadioDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Raw pointer to the 288-byte terminal registration radio dialog. The proxy works on that
        /// memory directly.
        /// </summary>
        internal readonly TermRegistRadioDialog* Dialog;

        /// <summary>
        /// Copies only the address, with no check and no allocation.
        /// </summary>
        internal DelegateProxy(TermRegistRadioDialog* dialog)
        {
            // Single readonly assignment, so the binding is fixed for the proxy's life.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct TermRegistRadioFormHost
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TermRegistRadioFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TermRegistRadioFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TermRegistRadioProxyFactory
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TermRegistRadioProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct WinApp
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct WindowMessage
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TermRegistMenuFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ClassMessageMap
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TermRegistMenuFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct OtapSuotaProxyHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TermRegistMenuProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct OtapSuotaFormHost
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct OtapSuotaFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 192)]
internal unsafe partial struct ProgressWaitDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct c2
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct DeviceContext
{
}

[StructLayout(LayoutKind.Sequential, Size = 2624)]
internal unsafe partial struct clsUIProperty_Def_Upd_Mode
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct cr
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct cs
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ct
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct cz
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct d0
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct ConnectStatusBlfpDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Points at the same object PollConnectStatusBlfp writes its poll state into, at byte
        /// +269. The value written is byte 1 of the SystemKindRead answer, or 0 when the answer is
        /// shorter. For example, an answer {16, 255} stores 255 there.
        /// </summary>
        internal readonly ConnectStatusBlfpDialog* Dialog;

        /// <summary>
        /// Stores the pointer unchecked. The poll and its four unit reads (0 to 3) go through the
        /// same dialog address.
        /// </summary>
        internal DelegateProxy(ConnectStatusBlfpDialog* dialog)
        {
            // Readonly, so every handler call on this proxy reaches the dialog whose +269 byte the
            // poll updates.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct ConnectStatusBlfpFormHost
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ConnectStatusBlfpFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ConnectStatusBlfpFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ConnectStatusBlfpProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 160)]
internal unsafe partial struct RetryWaitDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 208)]
internal unsafe partial struct WaitDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe partial struct ProgressControl
{
}

[StructLayout(LayoutKind.Sequential, Size = 2400)]
internal unsafe partial struct CommUpdateDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Points at the 2400-byte communication update dialog, by far the largest of these dialog
        /// structs. It is reached through this pointer, never copied.
        /// </summary>
        internal readonly CommUpdateDialog* Dialog;

        /// <summary>
        /// Copies the address only; no validation of the dialog happens here.
        /// </summary>
        internal DelegateProxy(CommUpdateDialog* dialog)
        {
            // The one assignment of the readonly field.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct CommUpdateFormHost
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct CommUpdateFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct CommUpdateFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct RadioUpdateRunRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct CommUpdateProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe partial struct e0
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct ConnectStatusPfpDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Holds the dialog that OpenConnectStatusPfp allocates, with the form at +264 and this
        /// proxy's slot at +268. Timer 1 runs every 1000 ms on the window handle read at +32.
        /// KillTimer runs after ShowModal returns and before FreeConnectStatusPfpHandler, so no
        /// timer tick reaches a freed handler through this path.
        /// </summary>
        internal readonly ConnectStatusPfpDialog* Dialog;

        /// <summary>
        /// Stores the pointer given by new ConnectStatusPfpDialog.DelegateProxy(dialog) in
        /// OpenConnectStatusPfp, without any check.
        /// </summary>
        internal DelegateProxy(ConnectStatusPfpDialog* dialog)
        {
            // Readonly, so the proxy and its timer callbacks always name the dialog allocated in
            // OpenConnectStatusPfp.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ConnectStatusPfpFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ConnectStatusPfpFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ConnectStatusPfpProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ConnectStatusFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 368)]
internal unsafe partial struct TestModeNativeDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 256)]
internal unsafe partial struct g2
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct g3
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct TestModeFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe partial struct gs
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct ModelInfoDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Points at the 272-byte model information dialog. OpenModelInfo hooks this proxy's
        /// OnModelInfoReadClick to the read button, then disposes the form before
        /// FreeModelInfoHandler and FreeNativeObject, so clicks end before the memory is released.
        /// </summary>
        internal readonly ModelInfoDialog* Dialog;

        /// <summary>
        /// Copies the address passed by OpenModelInfo unchecked. ReadModelInfo later works on the
        /// same dialog through its +264 form root.
        /// </summary>
        internal DelegateProxy(ModelInfoDialog* dialog)
        {
            // Set once, so a read triggered through this proxy always fills the list of the same
            // model information form.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ModelInfoFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ModelInfoFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ModelInfoProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct LanguageDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Raw pointer to the 288-byte language dialog, used in place and not tracked by the
        /// garbage collector.
        /// </summary>
        internal readonly LanguageDialog* Dialog;

        /// <summary>
        /// Takes the address as given, with no null check.
        /// </summary>
        internal DelegateProxy(LanguageDialog* dialog)
        {
            // The readonly field's only assignment.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct LanguageFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct LanguageFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct LanguageProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct LogDisplayDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Points at the 272-byte log display dialog. ReadLog, SaveLog and ClearLogList reach the
        /// form through +264 of this object, and CloseLogDisplay posts message 16 to the window
        /// handle read at +32.
        /// </summary>
        internal readonly LogDisplayDialog* Dialog;

        /// <summary>
        /// Stores the pointer unchecked. All log actions routed through this proxy share the one
        /// dialog and its list.
        /// </summary>
        internal DelegateProxy(LogDisplayDialog* dialog)
        {
            // Readonly, so the proxy keeps one log dialog for its whole life.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct LogDisplayFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct LogDisplayFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct LogDisplayProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 368)]
internal unsafe partial struct ja
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Raw pointer to a 368-byte ja, the same size as TestModeNativeDialog.
        /// </summary>
        internal readonly ja* Dialog;

        /// <summary>
        /// Copies the address as given, with no check.
        /// </summary>
        internal DelegateProxy(ja* dialog)
        {
            // Single assignment of the readonly field.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct jc
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct SystemSetProxyFactory
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct SystemSetProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct jh
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct jm
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct SystemSetFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct SystemSetCellLabelRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct SystemSetCellTextBoxRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct WindowHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 992)]
internal unsafe partial struct OtapSuotaDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Points at the 992-byte OTAP SUOTA dialog, reached in place through this pointer and
        /// never copied.
        /// </summary>
        internal readonly OtapSuotaDialog* Dialog;

        /// <summary>
        /// Stores the pointer without validation; callers own the dialog's allocation.
        /// </summary>
        internal DelegateProxy(OtapSuotaDialog* dialog)
        {
            // Readonly, bound here only.
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct tagCMM_MODE
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct tagCOMMON_CONFIG
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct tagDISP_MODE
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct TermRegistMenuDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Raw pointer to the 272-byte terminal registration menu dialog, neither tracked nor kept
        /// alive by the garbage collector.
        /// </summary>
        internal readonly TermRegistMenuDialog* Dialog;

        /// <summary>
        /// Copies the address only; a null argument gives a proxy whose Dialog is null.
        /// </summary>
        internal DelegateProxy(TermRegistMenuDialog* dialog)
        {
            // The one assignment, so the proxy never rebinds to another menu dialog.
            Dialog = dialog;
        }
    }
}
[StructLayout(LayoutKind.Sequential, Size = 192)]
internal unsafe partial struct CommPort
{
}

[StructLayout(LayoutKind.Sequential, Size = 192)]
internal unsafe partial struct OtapCommPort
{
}

