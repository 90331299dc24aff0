using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

// Project members the dialog code calls that are not in the files. Placeholders carry the job
// that writes them (JOBS.md).
internal partial class Module1
{
    // Terminal registration menu

    // Retry wait, wait and progress wait dialogs: init steps run by OnInitDialog before timer 1

    internal static unsafe void d(dc* dialog)
    {
        // TODO J12
    }

    internal static unsafe void e(dd* dialog)
    {
        // TODO J12
    }

    internal static unsafe void i(c1* dialog)
    {
        // TODO J12
    }

    // Communication update dialog

    internal static unsafe void coq(dh* dialog, uint messageId)
    {
        // TODO J12
    }

    internal static unsafe void con(dh* dialog, uint messageId)
    {
        // TODO J12
    }

    internal static unsafe void a(dh* dialog, uint captionId, uint textId, uint noticeId)
    {
        // TODO J12
    }

    internal static unsafe void a(int resultStore, byte unit, byte result)
    {
        // TODO J12
    }

    internal static unsafe void cop(dh* dialog)
    {
        // TODO J12
    }

    internal static unsafe void com(dh* dialog)
    {
        // TODO J12
    }

    // Connection status polls: 1 keeps timer 1 running, anything else stops it

    internal static unsafe int coy(d2* dialog)
    {
        // TODO J10
        return 0;
    }

    internal static unsafe int cpf(ec* dialog)
    {
        // TODO J10
        return 0;
    }

    internal static unsafe int c(ConnectStatusDialog* dialog)
    {
        // TODO J10
        return 0;
    }

    // Line terminal registration

    internal static unsafe void RegisterSelection(TermRegistLineDialog* dialog)
    {
        // TODO J8
    }

    internal static unsafe void RemoveSelection(TermRegistLineDialog* dialog)
    {
        // TODO J8
    }

    internal static unsafe void ClearList(TermRegistLineDialog* dialog)
    {
        // TODO J8
    }

    internal static unsafe void AddSelection(TermRegistLineDialog* dialog)
    {
        // TODO J8
    }

    internal static unsafe void CloseDialog(TermRegistLineDialog* dialog)
    {
        // 16 is WM_CLOSE, posted to the window handle at offset 32.
        PostMessage(*(int*)((IntPtr)dialog + 32), 16u, 0u, 0);
    }

    internal static unsafe void ApplyColumnSort(TermRegistLineDialog* dialog)
    {
        // TODO J8
    }

    // Radio terminal registration

    internal static unsafe void RegisterRadioSelection(TermRegistRadioDialog* dialog)
    {
        // TODO J8
    }

    internal static unsafe void RemoveRadioSelection(TermRegistRadioDialog* dialog)
    {
        // TODO J8
    }

    internal static unsafe void ClearRadioList(TermRegistRadioDialog* dialog)
    {
        // TODO J8
    }

    internal static unsafe void CloseRadioDialog(TermRegistRadioDialog* dialog)
    {
        PostMessage(*(int*)((IntPtr)dialog + 32), 16u, 0u, 0);
    }

    // Country

    /// <summary>
    /// Confirm of the country dialog: the selected country goes to +268 and into the settings,
    /// where the country rules read it (GetCountrySetting); then the dialog closes.
    /// </summary>
    internal static unsafe void ConfirmCountry(CountryDialog* dialog)
    {
        WD_ZS10_FORM.FormCountry form = GetCountryForm((CountryFormRoot*)((IntPtr)dialog + 264));
        if (form.CbCountry.SelectedItem is WD_ZS10_FORM.CbDataValue selected)
        {
            *(int*)((IntPtr)dialog + 268) = (int)selected.GetValue;
            ProgramSettings.Write(ProgramSettings.CountryKey, selected.GetValue.ToString());
        }
        PostMessage(*(int*)((IntPtr)dialog + 32), 16u, 0u, 0);
    }

    internal static void InvokeCommand()
    {
        // TODO J1 purpose not in the code; Invoke(CommandInvoker*) has no caller
    }

    // Line firmware update

    internal static unsafe void ExecuteLineUpdate(FirmwareUpdateLineDialog* dialog)
    {
        // TODO J12
    }

    internal static unsafe void CloseLineUpdate(FirmwareUpdateLineDialog* dialog)
    {
        PostMessage(*(int*)((IntPtr)dialog + 32), 16u, 0u, 0);
    }

    internal static unsafe void BrowseLineFirmware(FirmwareUpdateLineDialog* dialog)
    {
        // TODO J12
    }

    internal static unsafe void RefreshLineTerminals(FirmwareUpdateLineDialog* dialog)
    {
        // TODO J12
    }

    // Firmware update menu

    internal static unsafe void OnUpdateLineClick(FirmUpdateMenuDialog* dialog, object sender, EventArgs e)
    {
        OpenLineUpdate(dialog);
    }

    // Message texts: there is no string table, so the text of an id is its number. Each text is
    // kept for the life of the program because callers hold the pointer.

    private static readonly Dictionary<int, IntPtr> MessageTextById = new Dictionary<int, IntPtr>();

    internal static unsafe char* b(int id)
    {
        IntPtr text;
        if (!MessageTextById.TryGetValue(id, out text))
        {
            text = Marshal.StringToHGlobalUni(id.ToString());
            MessageTextById[id] = text;
        }
        return (char*)text;
    }

    // Log display

    internal static unsafe void i(hu* dialog)
    {
        // TODO J9
    }

    internal static unsafe void h(hu* dialog)
    {
        // TODO J9
    }

    internal static unsafe void e(hu* dialog)
    {
        // TODO J9
    }

    internal static unsafe void d(hu* dialog)
    {
        // TODO J9
    }

    internal static unsafe void c(hu* dialog)
    {
        // TODO J9
    }

    internal static unsafe void crk(hu* dialog)
    {
        // TODO J9
    }

    internal static unsafe void crl(hu* dialog)
    {
        // TODO J9
    }

    // Model information

    internal static unsafe void crq(h1* dialog)
    {
        // TODO J9
    }

    // Radio OTAP

    internal static unsafe void e(t* dialog)
    {
        // TODO J11 choose the firmware file into LblFileName, then crw
    }

    internal static unsafe void c(t* dialog)
    {
        // TODO J11
    }

    /// <summary>
    /// Reloads the terminal list; 1 means it succeeded.
    /// </summary>
    internal static unsafe int a(t* dialog, int option)
    {
        // TODO J11
        return 0;
    }

    // Service password

    /// <summary>
    /// OK of the service password dialog: a password equal to the one the settings hold
    /// (ServicePassword, not empty) sets the flag at +272 to 1 and closes the dialog. A wrong or
    /// empty one is refused: the flag stays 0, the box is cleared and the dialog stays open.
    /// </summary>
    internal static unsafe void RunPasswordDialogCommand(PasswordDialog* dialog)
    {
        WD_ZS10_FORM.FormPassword form = GetPasswordForm((PasswordFormHandle*)((IntPtr)dialog + 264));
        string servicePassword = ProgramSettings.Read(ProgramSettings.ServicePasswordKey);
        if (!string.IsNullOrEmpty(servicePassword) && form.TxtPassword.Text == servicePassword)
        {
            *(sbyte*)((IntPtr)dialog + 272) = 1;
            PostMessage(*(int*)((IntPtr)dialog + 32), 16u, 0u, 0);
            return;
        }
        *(sbyte*)((IntPtr)dialog + 272) = 0;
        form.TxtPassword.Clear();
        form.ActiveControl = form.TxtPassword;
    }

    // Printing

    internal static void ResetPrintState()
    {
        // TODO J6
    }

    internal static float DrawPageHeader(PrintPageEventArgs e, float top)
    {
        // TODO J6
        return 0f;
    }

    internal static float DrawPageSection(PrintPageEventArgs e, float top, int section)
    {
        // TODO J6
        return 0f;
    }

    internal static float DrawLines(PrintPageEventArgs e, float top, int firstLine, int lastLine)
    {
        // TODO J6
        return 0f;
    }
}
