using System;
using System.Linq;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

/// <summary>Function-button rows of System Set, as the System Set button opens it.</summary>
public unsafe class FunctionRowTests : DialogTest
{
    private static void Pick(ComboBox box, uint value)
    {
        box.SelectedItem = box.Items.Cast<CbDataValue>().First(item => item.GetValue == value);
    }

    [Fact]
    public void DoubleClickOnARowOffersItsChoicesAndThePickGoesIntoTheRowAndTheBlock()
    {
        // The step runs a few ticks after the form shows, so that its Load has laid the rows out.
        OnSystemSet(form =>
        {
            // kq put the text box on its label (Mono's X11 windows keep no zero size): the
            // user double clicks the label.
            Assert.Equal(form.LblFuncBtn2Short_Func.Location, form.TxtFuncBtn2Short_Func.Location);
            Raise(form.LblFuncBtn2Short_Func, "OnDoubleClick", EventArgs.Empty);
            Assert.True(form.CbFuncCommon.Visible);
            Assert.Equal(form.LblFuncBtn2Short_Func.Top, form.CbFuncCommon.Top);
            Assert.Equal(new uint[] { 0, 1, 2, 3, 5, 8, 10, 11, 12 }, form.CbFuncCommon.Items.Cast<CbDataValue>().Select(item => item.GetValue));
            Assert.False(form.LblFuncBtn2Short_Ptt.Enabled);
            Pick(form.CbFuncCommon, 5);
            Assert.False(form.CbFuncCommon.Visible);
            Assert.True(form.TxtFuncBtn2Short_Func.Visible);
            Assert.Equal("5", form.LblFuncBtn2Short_Func.Text);
            // Type 5 allows the row's PTT cell; the other rows keep it greyed.
            Assert.True(form.LblFuncBtn2Short_Ptt.Enabled);
            Assert.False(form.LblFuncBtn1Short_Ptt.Enabled);
            // Offered again, the box selects what the block now holds.
            Raise(form.LblFuncBtn2Short_Func, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(5u, ((CbDataValue)form.CbFuncCommon.SelectedItem).GetValue);
            form.BtnClose.Focus();
            Assert.False(form.CbFuncCommon.Visible);
            // The 3-long PTT row goes through HkBtnConfirm_Click.
            Raise(form.LblFuncBtn3Long_Ptt, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(new uint[] { 0, 1, 2 }, form.CbFuncCommon.Items.Cast<CbDataValue>().Select(item => item.GetValue));
            Assert.Equal(form.LblFuncBtn3Long_Ptt.Top, form.CbFuncCommon.Top);
            // Write: the stand-in holds the pick (row 2 = button 2 short, record 106 + 7 * 2).
            form.BtnWrite.PerformClick();
            Assert.Equal(5, unit.Region("settings.image", 0)[120]);
        });
    }

    /// <summary>Opens System Set from the main window and runs the step once its rows are laid out.</summary>
    private void OnSystemSet(Action<FormSystemSet> step)
    {
        view = Module1.OpenMainLaunchView();
        WhenShown(() => Module1.HandleSystemSetClick(view, null, EventArgs.Empty), step, 3);
    }

    /// <summary>Puts bytes at these offsets of the unit's settings image, then clicks Read.</summary>
    private void ReadWith(FormSystemSet form, params int[] offsetsAndValues)
    {
        byte[] image = unit.Region("settings.image", Module1.SettingsImageLength);
        for (int index = 0; index < offsetsAndValues.Length; index += 2)
        {
            image[offsetsAndValues[index]] = (byte)offsetsAndValues[index + 1];
        }
        form.BtnRead.PerformClick();
    }

    [Fact]
    public void EnableRulesGreyTheCellsTheRowTypeAndModeDisallow()
    {
        OnSystemSet(form =>
        {
            // Update mode 1; rows 1 short to 2 long of types 1, 11, 12 and 5.
            ReadWith(form, 15, 1, 106, 1, 113, 11, 120, 12, 127, 5);
            Assert.True(form.LblFuncBtn1Short_CtrlPoint.Enabled);
            Assert.False(form.TxtFuncBtn1Short_ExtRadio.Enabled);
            Assert.True(form.LblFuncBtn1Long_ExtRadio.Enabled);
            Assert.False(form.LblFuncBtn1Long_CtrlPoint.Enabled);
            Assert.True(form.LblFuncBtn2Short_Broad.Enabled && form.LblFuncBtn2Short_BroadRecv.Enabled);
            Assert.False(form.LblFuncBtn2Short_ExtRadio.Enabled);
            Assert.True(form.LblFuncBtn2Long_Ptt.Enabled);
            Assert.False(form.LblFuncBtn2Long_Broad.Enabled);
            Assert.True(form.TxtFuncBtn3Long_Func.Enabled);
            // Mode 2 takes PTT away; mode 0 the ext-voice columns.
            ReadWith(form, 15, 2);
            Assert.False(form.LblFuncBtn2Long_Ptt.Enabled);
            ReadWith(form, 15, 0);
            Assert.True(form.LblFuncBtn2Long_Ptt.Enabled);
            Assert.False(form.LblFuncBtn1Short_CtrlPoint.Enabled || form.LblFuncBtn1Long_ExtRadio.Enabled || form.LblFuncBtn2Short_Broad.Enabled);
        });
    }

    [Fact]
    public void GroupBoxesFollowTheSlotCountAndATickAloneEnablesWrite()
    {
        OnSystemSet(form =>
        {
            ReadWith(form, 134, 8);
            Assert.True(form.ChkFuncBtn3Short_Group4.Enabled);
            Assert.False(form.ChkFuncBtn3Long_Group1.Enabled);
            // Device 16 with byte 37 set leaves two slots.
            ReadWith(form, 37, 1);
            Assert.True(form.ChkFuncBtn3Short_Group2.Enabled);
            Assert.False(form.ChkFuncBtn3Short_Group3.Enabled);
            Assert.False(form.BtnWrite.Enabled);
            Raise(form.ChkFuncBtn3Short_Group2, "OnClick", EventArgs.Empty);
            Assert.True(form.BtnWrite.Enabled);
            form.BtnWrite.PerformClick();
            Assert.Equal(2, unit.Region("settings.image", 0)[112 + 4 * 7]);
        });
    }
}
