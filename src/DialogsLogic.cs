using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// Closing, loading and registering for the dialogs: the members their handlers call.
internal partial class Module1
{
    // Line terminal registration

    internal static unsafe void CloseDialog(TermRegistLineDialog* dialog)
    {
        // 16 is WM_CLOSE, posted to the window handle at offset 32.
        PostMessage(*(int*)((IntPtr)dialog + 32), 16u, 0u, 0);
    }

    // Radio terminal registration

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

    // Firmware update menu

    internal static unsafe void OnUpdateLineClick(FirmUpdateMenuDialog* dialog, object sender, EventArgs e)
    {
        OpenLineUpdate(dialog);
    }

    // Message texts: there is no string table, so the text of an id is its number. Each text is
    // kept for the life of the program because callers hold the pointer.

    private static readonly Dictionary<int, IntPtr> MessageTextById = new Dictionary<int, IntPtr>();

    internal static unsafe char* GetMessageText(int id)
    {
        IntPtr text;
        if (!MessageTextById.TryGetValue(id, out text))
        {
            text = Marshal.StringToHGlobalUni(id.ToString());
            MessageTextById[id] = text;
        }
        return (char*)text;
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
}
