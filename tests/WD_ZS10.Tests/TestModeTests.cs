/*
 * Each test seeds named regions of the unit with Store, opens the test-mode dialog through the
 * main launch view's click handler, works its controls inside the step callback, and then checks
 * the bytes those regions hold. The regions are seeded before opening because the dialog reads the
 * model and tuning values when it opens. The last test calls the combo helpers directly on a bare
 * ComboBox, with no dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

/// <summary>
/// Test mode, opened as the Test Mode button opens it, on a stand-in with its own memory file.
/// </summary>
public unsafe class TestModeTests : DialogTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test opens its own main launch view.
    /// </summary>
    public TestModeTests()
    {
        view = Module1.OpenMainLaunchView();
    }

    private void OpenTestModeWith(Action<FormTestMode> step)
    {
        WhenShown(() => Module1.HandleTestModeClick(view, null, EventArgs.Empty), step);
    }

    /// <summary>
    /// This throws if nothing is selected or if the selected item is not a CbDataValue.
    /// </summary>
    private static uint Selected(ComboBox box)
    {
        return ((CbDataValue)box.SelectedItem).GetValue;
    }

    /// <summary>
    /// BitConverter.ToString writes each byte as two uppercase hex digits joined by hyphens, so the
    /// bytes 7 and 17 become "07-11".
    /// </summary>
    private string Region(string name)
    {
        return BitConverter.ToString(unit.Region(name, 0));
    }

    [Fact]
    public void RfTestSendsTheChosenSettingsAndMemoryWriteThenReadReturnsTheValue()
    {
        unit.Store("testmode.model", new byte[] { 1, 16 });
        OpenTestModeWith(form =>
        {
            form.BtnRfTestStart.PerformClick();
            Assert.Equal("01-00-03-04-00-02-00-00-00", Region("testmode.rf"));
            Assert.False(form.BtnClose.Enabled);
            Assert.False(form.BtnMemTestWrite.Enabled);
            Assert.True(form.BtnRfTestStop.Enabled);
            // A mode change while the test runs rebuilds the channels for that mode and sends again.
            form.CbModeDectMode.SelectedIndex = 0;
            Assert.Equal(1u, Selected(form.CbSlotChNum));
            Assert.Equal("01-00-01-01-00-02-00-00-00", Region("testmode.rf"));
            form.BtnRfTestStop.PerformClick();
            // Only the first byte is checked, and after Stop it must be 00.
            Assert.Equal("00", Region("testmode.rf").Substring(0, 2));
            Assert.True(form.BtnClose.Enabled);

            form.NudMemTestAddress.Value = 0x1234;
            form.NudMemTestData.Value = 200;
            form.BtnMemTestWrite.PerformClick();
            form.NudMemTestData.Value = 0;
            form.BtnMemTestRead.PerformClick();
            Assert.Equal(200m, form.NudMemTestData.Value);
            // The address 0x1234 is stored low byte first as 34-12, padded with 00-00, and the
            // data 200 follows as C8.
            Assert.Equal("34-12-00-00-C8", Region("testmode.memory.1"));
        });
    }

    [Fact]
    public void SettingsFollowTheModelAndDeviceTypeReadOnOpeningAndOnModelRead()
    {
        unit.Store("testmode.model", new byte[] { 0, 18 });
        OpenTestModeWith(form =>
        {
            // The model bytes 0 and 18 must give these defaults for the mode, channel, output
            // control, MM function and device.
            Assert.Equal(new uint[] { 1, 1, 2, 2, 1 }, new[] { Selected(form.CbModeDectMode), Selected(form.CbSlotChNum), Selected(form.CbSlotOutputControl), Selected(form.CbMmTestFunction), Selected(form.CbMemTestDevice) });
            Assert.Equal(2u, Selected(form.CbInitResetFunction));
            // The model is changed after opening, so these new selections can only come from the
            // Model Read click.
            unit.Store("testmode.model", new byte[] { 7, 17 });
            form.BtnModelRead.PerformClick();
            Assert.Equal(new uint[] { 3, 4, 1 }, new[] { Selected(form.CbModeDectMode), Selected(form.CbSlotChNum), Selected(form.CbInitResetFunction) });
            form.CbInitResetFunction.SelectedIndex = 1;
            form.BtnInitResetExecute.PerformClick();
            form.BtnModelWrite.PerformClick();
            Assert.Equal("02", Region("testmode.initreset"));
            // Model Write sends back the values that were read, and 17 appears as 11.
            Assert.Equal("07-11", Region("testmode.model"));
        });
    }

    [Fact]
    public void SpecialRfTestReportsTheTuningValueAndTheIdentitiesAreAppliedOnLeavingTheirBoxes()
    {
        // The byte 0xFB read as a signed value is -5, which the label shows.
        unit.Store("testmode.tuning", new byte[] { 0xFB });
        OpenTestModeWith(form =>
        {
            Assert.False(form.NudRfTestTuningValueDisp.Enabled);
            form.CbRfTestFunction.SelectedIndex = 1;
            form.BtnRfTestStart.PerformClick();
            // Substring(0, 5) checks the first two bytes: the start flag 01 and the special
            // function value 11.
            Assert.Equal("01-11", Region("testmode.rf").Substring(0, 5));
            Assert.Equal("-5", form.LblRfTestCurrentValueDisp.Text);
            form.NudRfTestTuningValueDisp.Value = 3;
            Assert.Equal("03", Region("testmode.tuning"));
            Assert.Equal("3", form.LblRfTestTuningValueDisp.Text);
            form.BtnRfTestStop.PerformClick();

            // The texts are applied when their boxes lose focus, and DoEvents processes the queued
            // focus messages before the asserts run.
            form.TxtRfpiDisp.Focus();
            form.TxtRfpiDisp.Text = "0a0b0c0d0e";
            form.TxtIpeiDisp.Focus();
            form.TxtIpeiDisp.Text = "123";
            form.BtnClose.Focus();
            Application.DoEvents();
            Assert.Equal("0A-0B-0C-0D-0E", Region("testmode.rfpi"));
            // Lowercase input is written back in uppercase.
            Assert.Equal("0A0B0C0D0E", form.TxtRfpiDisp.Text);
            Assert.Equal("00-10-00-00-01", Region("testmode.ipei"));
            Assert.Equal("0010000001", form.TxtIpeiDisp.Text);
        });
    }

    [Fact]
    public void ComboValuesTakeTheFirstMatchKeepTheSelectionWithoutOneAndReadTheLowByte()
    {
        ComboBox box = new ComboBox();
        // The value 7 appears twice, and 0x107 is 263.
        box.Items.AddRange(new object[] { new CbDataValue("5", 5), new CbDataValue("7", 7), new CbDataValue("7", 7), new CbDataValue("263", 0x107) });
        // The first match, at index 1, is chosen over the duplicate at index 2.
        Module1.SelectComboItem(null, box, 7);
        Assert.Equal(1, box.SelectedIndex);
        // No item has the value 9, so the selection stays at index 1.
        Module1.SelectComboItem(null, box, 9);
        Assert.Equal(1, box.SelectedIndex);
        box.SelectedIndex = 3;
        // 0x107 gives 7 because only its low byte is returned.
        Assert.Equal(7, Module1.GetComboValue(null, box));
    }
}
