/*
 * Starts the whole program with RunProgramWith and steps from the main window into Terminal Set,
 * back out, and through File > Exit. It then checks which forms appeared, and in what order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

public class MainLaunchTests : DialogTest
{
    [Fact]
    public void StartShowsSplashAndMainWindowAButtonOpensItsDialogAndExitEnds()
    {
        // The names of the forms that appeared, in the order they appeared, splash included.
        List<string> seen = RunProgramWith(
            forms =>
            {
                FormMainLaunch main = forms.OfType<FormMainLaunch>().FirstOrDefault();
                // Posted, so that the menu's modal loop does not hold up this step.
                main?.BeginInvoke(new MethodInvoker(main.BtnTerminalSet.PerformClick));
                return main != null;
            },
            forms =>
            {
                FormTermRegistMenu menu = forms.OfType<FormTermRegistMenu>().FirstOrDefault();
                menu?.Close();
                return menu != null;
            },
            forms =>
            {
                FormMainLaunch main = forms.OfType<FormMainLaunch>().Single();
                main.FileToolStripMenuItem.ShowDropDown();
                // Exit is meant to end the program, which lets RunProgramWith return its list.
                main.FileExitToolStripMenuItem.PerformClick();
                return true;
            });
        Assert.Equal(new[] { "FormSplash", "FormMainLaunch", "FormTermRegistMenu" }, seen);
    }
}
