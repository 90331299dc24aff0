using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the test classes: a temporary folder holding the base-unit stand-in's own copy of its
/// shipped memory (and the settings file, when a test gives one), and the drivers that take steps
/// inside the modal loops the dialogs run.
/// </summary>
public unsafe class DialogTest : IDisposable
{
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "WD_ZS10.Tests." + Guid.NewGuid().ToString("N"));
    private readonly string programSettingsPath = ProgramSettings.ConfigurationFilePath;
    private protected readonly BaseUnitStandIn unit;
    /// <summary>The main window, when a test opens it; closed on Dispose.</summary>
    private protected MainLaunchView* view;

    protected DialogTest()
    {
        Directory.CreateDirectory(folder);
        string memory = Path.Combine(folder, "BaseUnitStandIn.txt");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BaseUnitStandIn.txt"), memory);
        unit = BaseUnitStandIn.Instance = new BaseUnitStandIn("COM1", memory);
    }

    public void Dispose()
    {
        if (view != null)
        {
            Module1.CloseMainLaunchView(view);
        }
        ProgramSettings.ConfigurationFilePath = programSettingsPath;
        BaseUnitStandIn.Instance = null;
        Directory.Delete(folder, true);
    }

    /// <summary>Gives the program its own settings file holding these key, value pairs.</summary>
    protected void UseSettings(params string[] keysAndValues)
    {
        string entries = "";
        for (int index = 0; index < keysAndValues.Length; index += 2)
        {
            entries += "    <add key=\"" + keysAndValues[index] + "\" value=\"" + keysAndValues[index + 1] + "\" />\n";
        }
        ProgramSettings.ConfigurationFilePath = Path.Combine(folder, "WD_ZS10.exe.config");
        File.WriteAllText(ProgramSettings.ConfigurationFilePath,
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n" + entries + "  </appSettings>\n</configuration>\n");
    }

    /// <summary>The first failure of a step run by <see cref="Step{T}"/>, carried back to <see cref="OpenWith"/>.</summary>
    private static Exception stepFailure;

    /// <summary>
    /// Runs an opener while a timer takes the next step each tick (a step returns whether it found
    /// its form), so it keeps going inside the modal loops; after 15 s, or once a step has failed,
    /// it closes what is left open, so a failing step ends the test instead of hanging it, and the
    /// step's failure fails the test. Returns the names of the forms seen.
    /// </summary>
    protected static List<string> OpenWith(Action open, params Func<FormCollection, bool>[] steps)
    {
        List<string> seen = new List<string>();
        int next = 0, ticks = 0;
        stepFailure = null;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            seen.AddRange(Application.OpenForms.Cast<Form>().Select(form => form.Name).Where(name => !seen.Contains(name)));
            if (++ticks > 150 || stepFailure != null)
            {
                Application.OpenForms.Cast<Form>().Where(form => !(form is FormMainLaunch)).ToList().ForEach(form => form.Close());
            }
            else if (next < steps.Length)
            {
                try
                {
                    next += steps[next](Application.OpenForms) ? 1 : 0;
                }
                catch (Exception exception)
                {
                    stepFailure = stepFailure ?? exception;
                }
            }
        };
        timer.Start();
        open();
        timer.Dispose();
        if (stepFailure != null)
        {
            throw new Xunit.Sdk.XunitException(stepFailure.ToString());
        }
        Assert.Equal(steps.Length, next);
        return seen;
    }

    /// <summary>Starts the whole program and drives it as <see cref="OpenWith"/> does.</summary>
    protected static List<string> RunProgramWith(params Func<FormCollection, bool>[] steps)
    {
        return OpenWith(() => Module1.RunMainLaunch(200), steps);
    }

    /// <summary>A step that acts on the open form of type T, from the form's message loop.</summary>
    protected static Func<FormCollection, bool> Step<T>(Action<T> act) where T : Form
    {
        return forms =>
        {
            T form = forms.OfType<T>().LastOrDefault();
            if (form != null)
            {
                form.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        act(form);
                    }
                    catch (Exception exception)
                    {
                        stepFailure = stepFailure ?? exception;
                    }
                }));
            }
            return form != null;
        };
    }

    /// <summary>Raises an event of a control as the control itself does (OnDoubleClick and the like).</summary>
    protected static void Raise(Control control, string method, EventArgs e)
    {
        control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
    }

    /// <summary>Clicks a cell of a grid as the mouse does: button down, up, then the click.</summary>
    protected static void ClickCell(DataGridView grid, int column, int row)
    {
        Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
        MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
        foreach (string method in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
        {
            Raise(grid, method, click);
        }
    }

    /// <summary>A step that types the path into the file box the program shows and confirms it.</summary>
    protected static Func<FormCollection, bool> ChooseFile(string path)
    {
        return forms =>
        {
            Form box = forms.Cast<Form>().FirstOrDefault(form => form.GetType().Namespace != "WD_ZS10_FORM" && form.GetType() != typeof(Form));
            if (box == null)
            {
                return false;
            }
            List<Control> controls = Descendants(box).ToList();
            controls.OfType<ComboBox>().First(combo => combo.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(button => button == box.AcceptButton).PerformClick();
            return true;
        };
    }

    private static IEnumerable<Control> Descendants(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
    }

    /// <summary>
    /// Runs an opener; once its form T has been visible for the given ticks, the timer stops, runs
    /// the step on the form and closes it. A failure in the step fails the test.
    /// </summary>
    protected static void WhenShown<T>(Action open, Action<T> step, int visibleTicks = 1) where T : Form
    {
        Exception failure = null;
        int ticks = 0;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault();
            if (form == null || !form.Visible || ++ticks < visibleTicks)
            {
                return;
            }
            timer.Stop();
            try
            {
                step(form);
            }
            catch (Exception exception)
            {
                failure = exception;
            }
            form.Close();
        };
        timer.Start();
        open();
        timer.Dispose();
        if (failure != null)
        {
            throw new Xunit.Sdk.XunitException(failure.ToString());
        }
    }
}
