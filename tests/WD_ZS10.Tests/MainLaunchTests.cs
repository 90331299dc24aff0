using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainLaunchTests
{
    /// <summary>
    /// Drives the running program from a timer: each tick looks at the open forms and takes the
    /// next step, so it keeps going inside the modal loops the dialogs run.
    /// </summary>
    internal static List<string> RunProgramWith(params System.Func<FormCollection, bool>[] steps)
    {
        List<string> seen = new List<string>();
        int next = 0;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            seen.AddRange(Application.OpenForms.Cast<Form>().Select(form => form.Name).Where(name => !seen.Contains(name)));
            if (next < steps.Length && steps[next](Application.OpenForms))
            {
                next++;
            }
        };
        timer.Start();
        Module1.RunMainLaunch(200);
        timer.Dispose();
        return seen;
    }

    [Fact]
    public void StartShowsSplashAndMainWindowAButtonOpensItsDialogAndExitEnds()
    {
        List<string> seen = RunProgramWith(
            forms =>
            {
                FormMainLaunch main = forms.OfType<FormMainLaunch>().FirstOrDefault();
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
                main.FileExitToolStripMenuItem.PerformClick();
                return true;
            });
        Assert.Equal(new[] { "FormSplash", "FormMainLaunch", "FormTermRegistMenu" }, seen);
    }
}
