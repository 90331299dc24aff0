using System;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    internal static unsafe void n(MainLaunchView* view)
    {
        // TODO J1 open Test mode (g1, FormTestMode)
    }
}
