using System;
using System.Windows.Forms;

/// <summary>
/// The start: the application object, the splash, the main view with its form, and the message
/// loop on the main form.
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Module1.RunMainLaunch(1500);
    }
}
