using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

/// <summary>
/// Function-button rows of System Set (J7): the dialog as the System Set button opens it, and the
/// enable rules on a dialog object built as the opener builds it.
/// </summary>
public unsafe class FunctionRowTests : DialogTest
{
    private static void Raise(Control control, string method)
    {
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
    }

    private static void Pick(ComboBox box, uint value)
    {
        box.SelectedItem = box.Items.Cast<CbDataValue>().First(item => item.GetValue == value);
    }

    [Fact]
    public void DoubleClickOnARowOffersItsChoicesAndThePickGoesIntoTheRowAndTheBlock()
    {
        view = Module1.OpenMainLaunchView();
        // The step runs a few ticks after the form shows, so that its Load has laid the rows out.
        WhenShown<FormSystemSet>(() => Module1.HandleSystemSetClick(view, null, EventArgs.Empty), form =>
        {
            // kq put the text box on its label (Mono's X11 windows keep no zero size): the
            // user double clicks the label.
            Assert.Equal(form.LblFuncBtn2Short_Func.Location, form.TxtFuncBtn2Short_Func.Location);
            Raise(form.LblFuncBtn2Short_Func, "OnDoubleClick");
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
            Raise(form.LblFuncBtn2Short_Func, "OnDoubleClick");
            Assert.Equal(5u, ((CbDataValue)form.CbFuncCommon.SelectedItem).GetValue);
            form.BtnClose.Focus();
            Assert.False(form.CbFuncCommon.Visible);
            // The 3-long PTT row goes through HkBtnConfirm_Click.
            Raise(form.LblFuncBtn3Long_Ptt, "OnDoubleClick");
            Assert.Equal(new uint[] { 0, 1, 2 }, form.CbFuncCommon.Items.Cast<CbDataValue>().Select(item => item.GetValue));
            Assert.Equal(form.LblFuncBtn3Long_Ptt.Top, form.CbFuncCommon.Top);
            // Write: the stand-in holds the pick (row 2 = button 2 short, record 106 + 7 * 2).
            form.BtnWrite.PerformClick();
            Assert.Equal(5, unit.Region("settings.image", 0)[120]);
        }, 3);
    }

    /// <summary>A System Set dialog object with its form, built as the opener builds it (not shown).</summary>
    private sealed class Dialog : IDisposable
    {
        internal readonly ja* Native = Module1.AllocNativeObject<ja>();
        internal readonly FormSystemSet Form = new FormSystemSet();
        internal readonly Module1 Instance;

        internal Dialog()
        {
            Module1.a((jh*)((byte*)Native + 264));
            Module1.b((kv*)((byte*)Native + 268));
            Module1.b((kw*)((byte*)Native + 272));
            Module1.b((jc*)((byte*)Native + 276));
            Module1.b((je*)((byte*)Native + 362));
            Module1.a((jh*)((byte*)Native + 264), Form);
            Instance = Module1.ForSystemSetDialog(Native);
            Module1.a((jd*)((byte*)Native + 358), Native).Settings = Module1.InitUiProperty(Module1.AllocNativeObject<clsUIProperty_Def_Upd_Mode>());
        }

        internal byte* Block
        {
            get { return (byte*)Module1.FunctionRowsBlock(Native); }
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }

    [Fact]
    public void EnableRulesGreyTheCellsTheRowTypeAndModeDisallow()
    {
        using (Dialog dialog = new Dialog())
        {
            FormSystemSet form = dialog.Form;
            byte* block = dialog.Block;
            block[15] = 1;
            block[106 + 0 * 7] = 1;
            block[106 + 1 * 7] = 11;
            block[106 + 2 * 7] = 12;
            block[106 + 3 * 7] = 5;
            dialog.Instance.SetCtrlEnabledStatus();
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
            block[15] = 2;
            dialog.Instance.SetCtrlEnabledStatus();
            Assert.False(form.LblFuncBtn2Long_Ptt.Enabled);
            block[15] = 0;
            dialog.Instance.SetCtrlEnabledStatus();
            Assert.True(form.LblFuncBtn2Long_Ptt.Enabled);
            Assert.False(form.LblFuncBtn1Short_CtrlPoint.Enabled || form.LblFuncBtn1Long_ExtRadio.Enabled || form.LblFuncBtn2Short_Broad.Enabled);
        }
    }

    [Fact]
    public void GroupBoxesFollowTheSlotCountAndWriteTheirBit()
    {
        using (Dialog dialog = new Dialog())
        {
            FormSystemSet form = dialog.Form;
            byte* block = dialog.Block;
            block[106 + 4 * 7] = 8;
            dialog.Instance.SetCtrlEnabledStatus();
            Assert.True(form.ChkFuncBtn3Short_Group4.Enabled);
            Assert.False(form.ChkFuncBtn3Long_Group1.Enabled);
            // Device 16 with byte 37 set leaves two slots.
            block[37] = 1;
            dialog.Instance.SetCtrlEnabledStatus();
            Assert.True(form.ChkFuncBtn3Short_Group2.Enabled);
            Assert.False(form.ChkFuncBtn3Short_Group3.Enabled);
            Module1.kq(dialog.Native);
            form.ChkFuncBtn3Short_Group2.Checked = true;
            Assert.Equal(2, block[112 + 4 * 7]);
        }
    }

    [Fact]
    public void DisableGroupsGreyWholeColumnsAndDefaultValuesFillCellsInOrder()
    {
        using (Dialog dialog = new Dialog())
        {
            FormSystemSet form = dialog.Form;
            byte* block = dialog.Block;
            block[106 + 1 * 7] = 5;
            block[111 + 1 * 7] = 2;
            block[112 + 5 * 7] = 9;
            dialog.Instance.SetAllCharDisable();
            Assert.False(form.LblFuncBtn1Long_Ptt.Enabled || form.LblFuncBtn1Short_Func.Enabled || form.ChkFuncBtn1Short_Group1.Enabled || form.LblFuncBtn3Long_Key.Enabled);
            Assert.True(form.LblFuncBtn1Long_CtrlPoint.Enabled);
            dialog.Instance.SetKhzffsEnabledChar();
            Assert.True(form.LblFuncBtn1Long_Ptt.Enabled && form.LblFuncBtn1Short_Func.Enabled && form.LblFuncBtn3Long_Key.Enabled);
            Assert.False(form.LblFuncBtn1Short_Ptt.Enabled);
            dialog.Instance.SetAllActvDisAble();
            Assert.False(form.LblFuncBtn1Long_BroadRecv.Enabled);
            dialog.Instance.SetDefaultValueBtn_Click();
            Assert.Equal("2", form.LblFuncBtn1Long_Ptt.Text);
            Assert.Equal("2", form.TxtFuncBtn1Long_Ptt.Text);
            Assert.Equal("5", form.TxtFuncBtn1Long_Func.Text);
            Assert.True(form.ChkFuncBtn3Long_Group1.Checked && form.ChkFuncBtn3Long_Group4.Checked);
            Assert.False(form.ChkFuncBtn3Long_Group2.Checked);
            Assert.Equal(ComboBoxStyle.DropDownList, form.CbFuncCommon.DropDownStyle);
            Assert.Equal(9, form.CbFuncCommon.Items.Count);
        }
    }
}
