using System;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    /// <summary>
    /// Opens the test mode dialog (TestModeNativeDialog, FormTestMode) modally and frees it when it closes.
    /// </summary>
    internal static unsafe void OpenTestMode(MainLaunchView* view)
    {
        TestModeNativeDialog* dialog = AllocNativeObject<TestModeNativeDialog>();
        TestModeFormRoot* formRoot = (TestModeFormRoot*)((nint)dialog + 264);
        AllocTestModeFormHandle(formRoot);
        SetTestModeForm(formRoot, new FormTestMode());
        FormTestMode form = cul(formRoot);
        TestMode.FromDialog(dialog);
        RegisterWindow(dialog, form, null, message => PreTranslateTestModeMessage(dialog, message), null, exchange => ExchangeData(dialog, exchange));
        // OnInitDialog: the form has its handle when Load runs inside ShowDialog.
        form.Load += (sender, e) => InitTestModeDialog(dialog);
        ShowModal(form);
        FreeTestModeFormHandle(formRoot);
        TestMode.Detach(dialog);
        ReleaseDialog((TestModeFrame*)dialog);
        form.Dispose();
        FreeNativeObject(dialog);
    }
}
