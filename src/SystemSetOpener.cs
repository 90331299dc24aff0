using System;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    internal static unsafe void h(MainLaunchView* view)
    {
        // TODO J1 open System Set (ja, FormSystemSet)
    }
}
