using System;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    internal static unsafe void j(MainLaunchView* view)
    {
        // TODO J1 open Log display (hu, FormLogDisplay)
    }

    internal static unsafe void k(MainLaunchView* view)
    {
        // TODO J1 open the connection status window (d2, ec or ConnectStatusDialog)
    }

    internal static unsafe void l(MainLaunchView* view)
    {
        // TODO J1 open Radio OTAP (t, FormOtapSuota)
    }

    internal static unsafe void m(MainLaunchView* view)
    {
        // TODO J1 open the firmware update menu (FirmUpdateMenuDialog, FormFirmUpdateMenu)
    }

    internal static unsafe void OpenRadioUpdate(FirmUpdateMenuDialog* dialog)
    {
        // TODO J1 open the radio update
    }

    internal static unsafe void OpenLineUpdate(FirmUpdateMenuDialog* dialog)
    {
        // TODO J1 open the line update (FirmwareUpdateLineDialog, FormFirmwareUpdateLine)
    }
}
