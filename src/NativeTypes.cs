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
    internal partial class a
    {
        internal readonly ConnectStatusDialog* Dialog;

        internal a(ConnectStatusDialog* dialog)
        {
            Dialog = dialog;
        }
    }

    // ConnectStatusDialog.a and DelegateProxy are one handler under two names; the derived one is always created.
    internal sealed partial class DelegateProxy : a
    {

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
        internal readonly CountryDialog* Dialog;

        internal DelegateProxy(CountryDialog* dialog)
        {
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
        internal readonly FirmUpdateMenuDialog* Dialog;

        internal DelegateProxy(FirmUpdateMenuDialog* dialog)
        {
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
        internal readonly FirmwareUpdateLineDialog* Dialog;

        internal DelegateProxy(FirmwareUpdateLineDialog* dialog)
        {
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
        internal readonly MainLaunchView* Dialog;

        internal EventClosure(MainLaunchView* dialog)
        {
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
        internal readonly PasswordDialog* Dialog;

        internal EventSink(PasswordDialog* dialog)
        {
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
        internal readonly ProductInfoDialog* Dialog;

        internal EventSink(ProductInfoDialog* dialog)
        {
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
        internal readonly TermRegistLineDialog* Dialog;

        internal DelegateProxy(TermRegistLineDialog* dialog)
        {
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
        internal readonly TermRegistRadioDialog* Dialog;

        internal DelegateProxy(TermRegistRadioDialog* dialog)
        {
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
internal unsafe partial struct aa
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ac
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ah
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct am
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct an
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct av
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct aw
{
}

[StructLayout(LayoutKind.Sequential, Size = 192)]
internal unsafe partial struct c1
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct c2
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ck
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
internal unsafe partial struct d2
{
    internal sealed partial class a
    {
        internal readonly d2* Dialog;

        internal a(d2* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct d3
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct d4
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct d5
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct d7
{
}

[StructLayout(LayoutKind.Sequential, Size = 160)]
internal unsafe partial struct dc
{
}

[StructLayout(LayoutKind.Sequential, Size = 208)]
internal unsafe partial struct dd
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe partial struct df
{
}

[StructLayout(LayoutKind.Sequential, Size = 2400)]
internal unsafe partial struct dh
{
    internal sealed partial class a
    {
        internal readonly dh* Dialog;

        internal a(dh* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct di
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct dj
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct dl
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct dn
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct @do
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe partial struct e0
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct ec
{
    internal sealed partial class a
    {
        internal readonly ec* Dialog;

        internal a(ec* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ee
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ef
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct eh
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct em
{
}

[StructLayout(LayoutKind.Sequential, Size = 368)]
internal unsafe partial struct g1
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
internal unsafe partial struct g9
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe partial struct gs
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct h1
{
    internal sealed partial class a
    {
        internal readonly h1* Dialog;

        internal a(h1* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct h3
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct h4
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct h6
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe partial struct hm
{
    internal sealed partial class a
    {
        internal readonly hm* Dialog;

        internal a(hm* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct ho
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct hp
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct hr
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe partial struct hu
{
    internal sealed partial class a
    {
        internal readonly hu* Dialog;

        internal a(hu* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct hw
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct hx
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct hz
{
}

[StructLayout(LayoutKind.Sequential, Size = 368)]
internal unsafe partial struct ja
{
    internal sealed partial class a
    {
        internal readonly ja* Dialog;

        internal a(ja* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct jc
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct jd
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct je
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
internal unsafe partial struct jn
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct kv
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct kw
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe partial struct m
{
}

[StructLayout(LayoutKind.Sequential, Size = 992)]
internal unsafe partial struct t
{
    internal sealed partial class a
    {
        internal readonly t* Dialog;

        internal a(t* dialog)
        {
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
internal unsafe partial struct u
{
    internal sealed partial class a
    {
        internal readonly u* Dialog;

        internal a(u* dialog)
        {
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

