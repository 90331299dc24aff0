using System;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    internal static unsafe void c(MainLaunchView* view)
    {
        // TODO J1 open Language (hm, FormLanguage)
    }

    internal static unsafe void d(MainLaunchView* view)
    {
        // TODO J1 open Service (PasswordDialog, FormPassword)
    }

    internal static unsafe void e(MainLaunchView* view)
    {
        // TODO J1 open Country (CountryDialog, FormCountry)
    }

    internal static unsafe void g(MainLaunchView* view)
    {
        // TODO J1 open Version (ProductInfoDialog, FormProductInfo)
    }

    internal static unsafe void i(MainLaunchView* view)
    {
        // TODO J1 open the terminal registration menu (u, FormTermRegistMenu)
    }

    internal static unsafe void cob(u* dialog)
    {
        // TODO J1 open radio registration (TermRegistRadioDialog, FormTermRegistRadio)
    }

    internal static unsafe void coc(u* dialog)
    {
        // TODO J1 open line registration (TermRegistLineDialog, FormTermRegistLine)
    }
}
