using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

/// <summary>
/// Radio OTAP and firmware update, opened by the main window's openers, against a
/// stand-in with its own copy of the shipped memory.
/// </summary>
public unsafe class FirmwareTests : DialogTest
{
    private readonly string firmwareFile;
    /// <summary>
    /// The 1300 bytes are index*7 truncated to a byte (index 40 gives 280, stored as 24), so a
    /// region holding them cannot be confused with an empty or zeroed one.
    /// </summary>
    private readonly byte[] firmware = Enumerable.Range(0, 1300).Select(index => (byte)(index * 7)).ToArray();

    /// <summary>
    /// The file sits in this test's temporary folder. The main view opened here is closed by the
    /// base Dispose.
    /// </summary>
    public FirmwareTests()
    {
        firmwareFile = Path.Combine(folder, "firmware.bin");
        File.WriteAllBytes(firmwareFile, firmware);
        view = Module1.OpenMainLaunchView();
    }

    /// <summary>
    /// An empty array means nothing was written to that region, which is what the Assert.Empty
    /// checks rely on.
    /// </summary>
    private static byte[] Held(string region)
    {
        return BaseUnitStandIn.Instance.Region(region, 0);
    }

    [Fact]
    public void OtapWritesTheChosenFileToExactlyTheTwoTickedTerminals()
    {
        OpenWith(() => Module1.OpenOtapSuota(view),
            Step<FormOtapSuota>(form => form.BtnListReload.PerformClick()),
            Step<FormOtapSuota>(form => form.BtnFileOpen.PerformClick()),
            ChooseFile(firmwareFile),
            Step<FormOtapSuota>(form =>
            {
                // One click on a box enables Write at once, one more on the same box disables it.
                ClickCell(form.DgvTerminalList, 4, 0);
                // Column 4 is the tick box. Each click toggles it, and Write follows whether any
                // row is ticked and a file is chosen.
                Assert.True(form.BtnOtapWrite.Enabled);
                ClickCell(form.DgvTerminalList, 4, 0);
                Assert.False(form.BtnOtapWrite.Enabled);
                // Rows 0 and 2 end up ticked.
                ClickCell(form.DgvTerminalList, 4, 0);
                ClickCell(form.DgvTerminalList, 4, 2);
                Assert.Equal(firmwareFile, form.LblFileName.Text);
                Assert.True(form.BtnOtapWrite.Enabled);
                form.BtnOtapWrite.PerformClick();
                // Write is disabled while the write just started is pending.
                Assert.False(form.BtnOtapWrite.Enabled);
                form.BtnClose.PerformClick();
            }));
        Assert.Equal(firmware, Held("firmware.otap.terminal0"));
        Assert.Equal(firmware, Held("firmware.otap.terminal2"));
        // Every other slot from 0 to 11 must hold nothing.
        Assert.Empty(Enumerable.Range(0, 12).Except(new[] { 0, 2 }).SelectMany(slot => Held("firmware.otap.terminal" + slot)));
    }

    [Fact]
    public void WriteAllSelectsOnlyEligibleRowsAndWriteIsEnabledOnlyWithFileSelectionAndNoPendingWrite()
    {
        // The values are collected inside the step and checked after the dialog has closed.
        bool[] ticked = null;
        List<bool> writeEnabled = new List<bool>();
        OpenWith(() => Module1.OpenOtapSuota(view), Step<FormOtapSuota>(form =>
        {
            form.BtnListReload.PerformClick();
            // Rows 0-2 are status 0 and selectable; 3 is not selectable, 4 has status 1.
            form.ChkWriteAll.Checked = true;
            ticked = Enumerable.Range(0, 12).Select(row => (bool)form.DgvTerminalList[4, row].Value).ToArray();
            // First entry false: write-all has ticked rows, but no file name has been set yet.
            writeEnabled.Add(form.BtnOtapWrite.Enabled);
            form.LblFileName.Text = firmwareFile;
            // The click on row 1 ticks it. Unchecking write-all then leaves Write disabled (second
            // entry).
            ClickCell(form.DgvTerminalList, 4, 1);
            form.ChkWriteAll.Checked = false;
            writeEnabled.Add(form.BtnOtapWrite.Enabled);
            // The click on row 1 ticks it again, and Write is enabled (third entry). After the
            // write and after the reload it stays disabled, until row 2 is ticked (last entry).
            ClickCell(form.DgvTerminalList, 4, 1);
            writeEnabled.Add(form.BtnOtapWrite.Enabled);
            form.BtnOtapWrite.PerformClick();
            writeEnabled.Add(form.BtnOtapWrite.Enabled);
            form.BtnListReload.PerformClick();
            writeEnabled.Add(form.BtnOtapWrite.Enabled);
            ClickCell(form.DgvTerminalList, 4, 2);
            writeEnabled.Add(form.BtnOtapWrite.Enabled);
            form.BtnClose.PerformClick();
        }));
        Assert.Equal(new[] { true, true, true, false, false, false, false, false, false, false, false, false }, ticked);
        Assert.Equal(new[] { false, false, true, false, false, true }, writeEnabled);
        Assert.Equal(firmware, Held("firmware.otap.terminal1"));
        // Row 0 was ticked only by write-all, so terminal 0 received nothing.
        Assert.Empty(Held("firmware.otap.terminal0"));
    }

    [Fact]
    public void LineAndRadioUpdateSendTheFileAndShowEachUnitsResult()
    {
        int[] lineResults = null;
        object[] radioResults = null;
        string idInfo = null;
        OpenWith(() => Module1.OpenFirmUpdateMenu(view),
            Step<FormFirmUpdateMenu>(form => form.BtnUpdateLine.PerformClick()),
            Step<FormFirmwareUpdateLine>(form => form.BtnLineBrowse.PerformClick()),
            ChooseFile(firmwareFile),
            Step<FormFirmwareUpdateLine>(form =>
            {
                form.BtnLineRefresh.PerformClick();
                form.BtnLineUpdate.PerformClick();
                // Column 2 of the line grid holds each unit's result, expected as 3, 3, 4.
                lineResults = form.DgvLineUnits.Rows.Cast<DataGridViewRow>().Select(row => (int)row.Cells[2].Value).ToArray();
                form.BtnLineClose.PerformClick();
            }),
            forms => !forms.OfType<FormFirmwareUpdateLine>().Any() && Step<FormFirmUpdateMenu>(form => form.BtnUpdateRadio.PerformClick())(forms),
            ChooseFile(firmwareFile),
            forms =>
            {
                FormCommUpdate form = forms.OfType<FormCommUpdate>().FirstOrDefault();
                // The step repeats each tick until every row of the result grid has a value in
                // column 1, that is, until the radio run has finished.
                if (form == null || form.DgvUnitResults.Rows.Cast<DataGridViewRow>().Any(row => row.Cells[1].Value == null))
                {
                    return false;
                }
                radioResults = form.DgvUnitResults.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value).ToArray();
                // Stays null when the label is hidden.
                idInfo = form.LblIdInfo.Visible ? form.LblIdInfo.Text : null;
                form.Close();
                return true;
            },
            Step<FormFirmUpdateMenu>(form => form.Close()));
        // Line units 1 and 2 answer, 3 does not; radio units 0 and 1 are ready, 2 asks for its ID.
        Assert.Equal(new[] { 3, 3, 4 }, lineResults);
        Assert.Equal(firmware, Held("firmware.line.unit2"));
        Assert.Empty(Held("firmware.line.unit3"));
        Assert.Equal(new object[] { 3, 3, 4 }, radioResults);
        Assert.Equal("V1.4", idInfo);
        Assert.Equal(firmware, Held("firmware.radio.unit1"));
        Assert.Empty(Held("firmware.radio.unit2"));
    }

    [Fact]
    public void ProcessAndExitCodesShowTheirMessagesAndRecordTheCurrentUnitsResult()
    {
        CommUpdateDialog* dialog = Module1.AllocNativeObject<CommUpdateDialog>();
        FormCommUpdate form = new FormCommUpdate();
        // The form root goes at +264 and the event slot at +2392, the offsets the change handlers
        // use. Units 5 and 6 give the grid its two rows.
        Module1.AllocCommUpdateForm((CommUpdateFormRoot*)((byte*)dialog + 264));
        Module1.SetCommUpdateForm((CommUpdateFormRoot*)((byte*)dialog + 264), form);
        Module1.AllocCommUpdateEventSlot((RadioUpdateRunRoot*)((byte*)dialog + 2392));
        Module1.SetRadioUpdateRun(dialog, new Module1.RadioUpdateRun { Firmware = firmware, Units = new byte[] { 5, 6 } });
        byte[] results = new byte[256];
        // The handle's integer value at +268 is how the handlers find the results array. The test
        // frees the handle at the end.
        GCHandle store = GCHandle.Alloc(results);
        *(int*)((byte*)dialog + 268) = GCHandle.ToIntPtr(store).ToInt32();
        List<string> shown = new List<string>();
        Timer closer = new Timer { Interval = 100 };
        // Any form other than the dialog's own counts as a shown box, recorded as "box" plus its
        // title, and is closed.
        closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(box => box != form).ToList().ForEach(box =>
        {
            shown.Add("box " + box.Text);
            box.Close();
        });
        closer.Start();
        // Mode, restricted flag, then the message each process code 0-4 gives ("-" none).
        var cases = new[]
        {
            new { Mode = 0, Restricted = 0, Shown = "20020019 20020015 20020016 20020017 -" },
            new { Mode = 4, Restricted = 1, Shown = "10000000 20020072 20020073 20020074 20020075" },
            new { Mode = 0, Restricted = 1, Shown = "- box 20010127 box 20010127 box 20010127 box 20010127" },
            new { Mode = 2, Restricted = 1, Shown = "20020019 20020015 20020016 20020017 -" },
        };
        foreach (var row in cases)
        {
            *((byte*)dialog + 276) = (byte)row.Mode;
            *((byte*)dialog + 2357) = (byte)row.Restricted;
            shown.Clear();
            for (int code = 0; code <= 4; code++)
            {
                int before = shown.Count;
                // The label is reset before each code, so an unchanged "-" means the code showed
                // neither a box nor a status text.
                form.LblStatus.Text = "-";
                form.TxtProcCode.Text = code.ToString();
                Module1.CommUpdate_ProcCodeChanged(dialog, null, null);
                if (shown.Count == before)
                {
                    shown.Add(form.LblStatus.Text);
                }
            }
            Assert.Equal(row.Shown, string.Join(" ", shown));
        }
        closer.Dispose();
        *(short*)((byte*)dialog + 2383) = 1;
        // With the short at +2383 set to 1, these codes put 3, 3, 4 and 3 into results[1]. The
        // short at +2385 reads 1, 1, 1 and then 2 after the second 0.
        int[] codes = { 0, -1, 7, 0 };
        var recorded = codes.Select(code =>
        {
            form.TxtExitCode.Text = code.ToString();
            Module1.CommUpdate_ExitCodeChanged(dialog, null, null);
            return new { Result = results[1], Successes = *(short*)((byte*)dialog + 2385) };
        }).ToList();
        Assert.Equal(new[] { "3 1", "3 1", "4 1", "3 2" }, recorded.Select(r => r.Result + " " + r.Successes));
        form.TxtExitCode.Text = "9";
        form.ChkDone.Checked = true;
        // Exit code 9 with the done box ticked records 4, moves the short at +2383 from 1 to 2 and
        // unticks the done box. Row 1 of the grid then shows 4.
        Module1.CommUpdate_DoneChanged(dialog, null, null);
        Assert.Equal(4, results[1]);
        Assert.Equal(2, *(short*)((byte*)dialog + 2383));
        Assert.False(form.ChkDone.Checked);
        Assert.Equal(new object[] { null, 4 }, form.DgvUnitResults.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
        // The dialog was built without an opener, so the handle and the form are released here.
        store.Free();
        form.Dispose();
    }
}
