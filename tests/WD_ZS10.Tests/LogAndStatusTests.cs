/*
 * Drives the Log Display, Model Information and Connect Confirm windows through Module1's openers
 * and checks what they show against the regions and memory file of BaseUnitStandIn. Each step
 * given to OpenWith first checks that the window it needs is open and in the expected state, and
 * returns false when it is not. Clicks that open further windows are posted with BeginInvoke, so
 * the step that makes them returns at once. The poll tests count SystemKindRead requests in a
 * handler and hold the count against a range taken over about three seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

/// <summary>
/// Log Display with model information and Connect Confirm, opened by the main window's openers
/// against a stand-in whose memory is a copy of the shipped one in a temporary folder.
/// </summary>
public unsafe class LogAndStatusTests : DialogTest
{
    /// <summary>
    /// Gives the inherited unit the type BaseUnitStandIn, so Region, Store, Handle and MemoryPath
    /// can be called on it.
    /// </summary>
    private BaseUnitStandIn standIn => unit;

    public LogAndStatusTests()
    {
        // Each test gets its own main launch view, which every opener below takes.
        view = Module1.OpenMainLaunchView();
    }

    /// <summary>
    /// Picks the most recently opened form of the type, or null when none is open, which the steps
    /// treat as "not shown yet".
    /// </summary>
    private static T Open<T>() where T : Form
    {
        return Application.OpenForms.OfType<T>().LastOrDefault();
    }

    /// <summary>
    /// Splitting with RemoveEmptyEntries means a trailing newline adds no empty line, so region
    /// bytes, list rows and the saved file's lines can be compared one to one.
    /// </summary>
    private static string[] Lines(byte[] text)
    {
        return Encoding.ASCII.GetString(text).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void LogDisplayReadsTheUnitsLogSavesItsLinesAndShowsTheModelInformation()
    {
        // The expected lines are taken from the unit's log region before the window reads
        // anything.
        string[] log = Lines(standIn.Region("log.lines", 0));
        string saved = Path.Combine(folder, "log.txt");
        string[] model = null;
        // The steps run in this order: wait until the window is open with Save still disabled,
        // click Read, check the list and click Save, answer the file dialog, open Model Info once
        // the file exists, copy and close it, and close Log Display only after Model Info is gone.
        OpenWith(() => Module1.OpenLogDisplay(view),
            _ => Open<FormLogDisplay>() is FormLogDisplay form && !form.BtnLogSave.Enabled && Click(form.BtnLogRead),
            _ =>
            {
                FormLogDisplay form = Open<FormLogDisplay>();
                Assert.Equal(log, form.LvLogList.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
                // The first column is a fixed 30 and the second takes the rest: the list width,
                // less twice system metric 45, less 30, less system metric 2.
                Assert.Equal(new[] { 30, form.LvLogList.Width - 2 * Module1.GetSystemMetrics(45) - 30 - Module1.GetSystemMetrics(2) }, form.LvLogList.Columns.Cast<ColumnHeader>().Select(column => column.Width));
                Assert.True(form.BtnLogSave.Enabled);
                return Click(form.BtnLogSave);
            },
            ChooseFile(saved),
            _ => File.Exists(saved) && Click(Open<FormLogDisplay>().BtnModelInfo),
            _ =>
            {
                // The null-conditional calls keep this step false until Model Info is open;
                // closing it right away lets the next step see it gone.
                model = Open<FormModelInfo>()?.LvModelInfo.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                Open<FormModelInfo>()?.Close();
                return model != null;
            },
            _ => Open<FormModelInfo>() == null && Click(Open<FormLogDisplay>().BtnLogClose));
        // The saved file holds exactly the log lines, one per entry, with nothing added.
        Assert.Equal(log, File.ReadAllLines(saved));
        Assert.Equal(Lines(standIn.Region("model.info", 0)), model);
        Assert.NotEmpty(model);
    }

    [Fact]
    public void ConnectConfirmShowsTheUnitsVersionsAndAStatusChangeAtTheNextPoll()
    {
        // Captured by the first step, so the later steps read the same window.
        FormConnectStatusBlfp form = null;
        OpenWith(() => Module1.OpenConnectStatus(view),
            _ => (form = Open<FormConnectStatusBlfp>()) != null && form.LblSoftVerMasterDisp.Text == "V1.2",
            _ =>
            {
                // The remaining version labels, with empty text for the slaves the unit does not
                // report.
                Assert.Equal(new[] { "V1.0", "V1.2", "V1.1", "", "" }, new[] { form.LblTecVerMasterDisp, form.LblSoftVerSlave1Disp, form.LblTecVerSlave1Disp, form.LblSoftVerSlave2Disp, form.LblTecVerSlave3Disp }.Select(label => label.Text));
                // Column 1 of each master status row holds the value as a byte, so the expected
                // values are boxed bytes.
                Assert.Equal(new object[] { (byte)1, (byte)1, (byte)0, (byte)2 }, form.DgvStatusMaster.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value));
                // A user edits the unit's memory file while the window polls.
                string[] lines = File.ReadAllLines(standIn.MemoryPath).Select(line => line.StartsWith("status.unit0=") ? "status.unit0=05" : line).ToArray();
                // Rewrites the memory file with status.unit0 set to 05 while the window keeps
                // polling.
                File.WriteAllLines(standIn.MemoryPath, lines);
                // Moves the write time 5 seconds past now, so the file's timestamp differs from
                // the one it had before the rewrite.
                File.SetLastWriteTimeUtc(standIn.MemoryPath, DateTime.UtcNow.AddSeconds(5));
                return true;
            },
            _ => form.DgvStatusMaster.RowCount == 1 && (byte)form.DgvStatusMaster.Rows[0].Cells[1].Value == 5 && Close(form));
    }

    /// <summary>The window fits the system kind; timer 1 polls every 1000 ms, every 200 ms in the
    /// BLFP window when the unit's poll state is 255, and stops after a failed poll.</summary>
    [Theory]
    [InlineData(16, 0, false, "FormConnectStatusBlfp", 2, 4)]
    [InlineData(16, 255, false, "FormConnectStatusBlfp", 7, 99)]
    [InlineData(99, 0, true, "FormConnectStatusBlfp", 1, 1)]
    [InlineData(17, 255, false, "FormConnectStatusPfp", 2, 4)]
    [InlineData(18, 255, true, "FormConnectStatusPp", 1, 1)]
    public void ConnectConfirmOpensTheSystemsWindowAndPollsByTheRule(byte kind, byte pollState, bool refuse, string window, int fewestPolls, int mostPolls)
    {
        // The two bytes are the system kind, which picks the window class, and the poll state,
        // which picks the BLFP window's interval.
        standIn.Store("status.system", new[] { kind, pollState });
        int polls = 0;
        bool refusing = false;
        // Each SystemKindRead is counted; a null answer stands for a refused poll.
        standIn.Handle(DeviceCommand.SystemKindRead, data =>
        {
            polls++;
            return refusing ? null : standIn.Region("status.system", 2);
        });
        Form form = null;
        DateTime end = DateTime.MaxValue;
        OpenWith(() => Module1.OpenConnectStatus(view),
            _ =>
            {
                // Matched by name prefix, because the kind decides which of the FormConnectStatus
                // classes opens.
                form = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Name.StartsWith("FormConnectStatus"));
                // The count restarts only once the window is found, and refusing starts only now,
                // so polls made while opening are not counted.
                polls = 0;
                refusing = refuse;
                // Over 3.1 s, a 1000 ms timer polls about 3 times (range 2 to 4), a 200 ms timer
                // about 15 (range 7 to 99), and a refused poll stops the timer after 1.
                end = DateTime.Now.AddSeconds(3.1);
                return form != null;
            },
            _ => DateTime.Now > end && Close(form));
        Assert.Equal(window, form.Name);
        Assert.InRange(polls, fewestPolls, mostPolls);
    }

    /// <summary>
    /// Returns true so it can close a step's &amp;&amp; chain.
    /// </summary>
    private static bool Close(Form form)
    {
        form.Close();
        return true;
    }

    /// <summary>
    /// Queues PerformClick on the button's thread, so a modal window opened by the click does not
    /// block the step that clicked.
    /// </summary>
    private static bool Click(Button button)
    {
        button.BeginInvoke(new MethodInvoker(button.PerformClick));
        return true;
    }
}
