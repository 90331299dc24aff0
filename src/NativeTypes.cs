// Native objects of the compiled half, reached by pointer and byte offset. Each struct is
// sized to cover the furthest offset the code reads or writes; one object under several names
// is one type, joined here by aliases onto its fullest name.

global using ModuleState = MessageMap;
global using NativeObject = DialogBase;
global using ab = DataExchange;
global using ad = WindowMessage;
global using @as = OtapSuotaFormHandle;
global using c5 = clsUIProperty_Def_Upd_Mode;
global using ek = ConnectStatusDialog;
global using en = ConnectStatusFormRoot;
global using ep = ConnectStatusProxyRoot;
global using go = FirmUpdateMenuFormRoot;
global using stck = clsUIProperty_Def_Upd_Mode;
global using x = MessageMap;
global using y = DialogBase;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct AuxDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct AuxFormsDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ClosureHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ClosureHolder
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct CommDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct CommandInvoker
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ConnectStatusDialog
{
    internal class a
    {
        internal readonly ConnectStatusDialog* Dialog;

        internal a(ConnectStatusDialog* dialog)
        {
            Dialog = dialog;
        }
    }

    // ek.a and DelegateProxy are one handler under two names; the derived one is always created.
    internal sealed class DelegateProxy : a
    {

        internal DelegateProxy(ConnectStatusDialog* dialog) : base(dialog)
        {
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct ConnectStatusFormHost
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ConnectStatusFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ConnectStatusProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ControlHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct CountryDialog
{
    internal sealed class DelegateProxy
    {
        internal readonly CountryDialog* Dialog;

        internal DelegateProxy(CountryDialog* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct CountryFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct CountryFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct CountryProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct DISP_CH_TYPE
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct DISP_RES_TYPE
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct DataExchange
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct DialogBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct FLASH_DAT_TYPE
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct FirmUpdateMenuDialog
{
    internal sealed class DelegateProxy
    {
        internal readonly FirmUpdateMenuDialog* Dialog;

        internal DelegateProxy(FirmUpdateMenuDialog* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct FirmUpdateMenuFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct FirmUpdateMenuFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct FirmUpdateMenuProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct FirmwareUpdateLineDialog
{
    internal sealed class DelegateProxy
    {
        internal readonly FirmwareUpdateLineDialog* Dialog;

        internal DelegateProxy(FirmwareUpdateLineDialog* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct FirmwareUpdateLineFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct FirmwareUpdateLineFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct FirmwareUpdateLineProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct FontHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct MainFormHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct MainLaunchHost
{
}

[StructLayout(LayoutKind.Sequential, Size = 336)]
internal unsafe struct MainLaunchView
{
    internal sealed class EventClosure
    {
        internal readonly MainLaunchView* Dialog;

        internal EventClosure(MainLaunchView* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ManagedDialogBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct MessageMap
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct NativeState
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct OtapSuotaFormHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe struct PasswordDialog
{
    internal sealed class EventSink
    {
        internal readonly PasswordDialog* Dialog;

        internal EventSink(PasswordDialog* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct PasswordFormHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct PasswordFormsDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct PasswordSinkHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct PreviewDialogHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct PrinterSettingsHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ProductInfoDialog
{
    internal sealed class EventSink
    {
        internal readonly ProductInfoDialog* Dialog;

        internal EventSink(ProductInfoDialog* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ProductInfoFormHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ProductInfoFormsDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ProductInfoSinkHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ResourceItem
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ResourceTable
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct RuntimeClassInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct SplashEngHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct SplashEngResourceScope
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct SplashEngView
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct SplashHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct SplashResourceScope
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct SplashView
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe struct TermRegistLineDialog
{
    internal sealed class DelegateProxy
    {
        internal readonly TermRegistLineDialog* Dialog;

        internal DelegateProxy(TermRegistLineDialog* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct TermRegistLineFormHost
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TermRegistLineFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TermRegistLineFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TermRegistLineProxyFactory
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TermRegistLineProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TermRegistRadioDialog
{
    internal sealed class DelegateProxy
    {
        internal readonly TermRegistRadioDialog* Dialog;

        internal DelegateProxy(TermRegistRadioDialog* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct TermRegistRadioFormHost
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TermRegistRadioFormRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TermRegistRadioFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TermRegistRadioProxyFactory
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct TermRegistRadioProxyRoot
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct WinApp
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct WindowMessage
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct aa
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ac
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ah
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct am
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct an
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct av
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct aw
{
}

[StructLayout(LayoutKind.Sequential, Size = 160)]
internal unsafe struct c1
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct c2
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct cg
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ck
{
}

[StructLayout(LayoutKind.Sequential, Size = 2624)]
internal unsafe struct clsUIProperty_Def_Upd_Mode
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct cr
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct cs
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ct
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct cz
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct d0
{
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
internal unsafe struct d2
{
    internal sealed class a
    {
        internal readonly d2* Dialog;

        internal a(d2* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct d3
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct d4
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct d5
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct d7
{
}

[StructLayout(LayoutKind.Sequential, Size = 160)]
internal unsafe struct dc
{
}

[StructLayout(LayoutKind.Sequential, Size = 176)]
internal unsafe struct dd
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe struct df
{
}

[StructLayout(LayoutKind.Sequential, Size = 2400)]
internal unsafe struct dh
{
    internal sealed class a
    {
        internal readonly dh* Dialog;

        internal a(dh* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct di
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct dj
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct dl
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct dn
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct @do
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct e0
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe struct ec
{
    internal sealed class a
    {
        internal readonly ec* Dialog;

        internal a(ec* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ee
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ef
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct eh
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct em
{
}

[StructLayout(LayoutKind.Sequential, Size = 368)]
internal unsafe struct g1
{
}

[StructLayout(LayoutKind.Sequential, Size = 256)]
internal unsafe struct g2
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct g3
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct g9
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct gs
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct h1
{
    internal sealed class a
    {
        internal readonly h1* Dialog;

        internal a(h1* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct h3
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct h4
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct h6
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct hm
{
    internal sealed class a
    {
        internal readonly hm* Dialog;

        internal a(hm* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct ho
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct hp
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct hr
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct hu
{
    internal sealed class a
    {
        internal readonly hu* Dialog;

        internal a(hu* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct hw
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct hx
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct hz
{
}

[StructLayout(LayoutKind.Sequential, Size = 368)]
internal unsafe struct ja
{
    internal sealed class a
    {
        internal readonly ja* Dialog;

        internal a(ja* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct jc
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct jd
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct je
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct jh
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct jm
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct jn
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct kv
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct kw
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct m
{
}

[StructLayout(LayoutKind.Sequential, Size = 992)]
internal unsafe struct t
{
    internal sealed class a
    {
        internal readonly t* Dialog;

        internal a(t* dialog)
        {
            Dialog = dialog;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct tagCMM_MODE
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct tagCOMMON_CONFIG
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct tagDISP_MODE
{
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct u
{
    internal sealed class a
    {
        internal readonly u* Dialog;

        internal a(u* dialog)
        {
            Dialog = dialog;
        }
    }
}
[StructLayout(LayoutKind.Sequential, Size = 192)]
internal unsafe struct CommPort
{
}

[StructLayout(LayoutKind.Sequential, Size = 192)]
internal unsafe struct OtapCommPort
{
}

