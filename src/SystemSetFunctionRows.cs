using System;
using System.Reflection;
using System.Windows.Forms;
using WD_ZS10_FORM;

/// <summary>
/// Columns of the function-button grid that hold a value of the settings block. Each row n
/// (0 and 1 button 1 short and long, 2 and 3 button 2, 4 and 5 button 3) is the 7-byte record at
/// 106+7n: type (Func) +0, CtrlPoint +1, ExtRadio +2, Broad +3, BroadRecv +4, Ptt +5, group bits +6.
/// </summary>
internal enum FunctionRowColumn
{
    Func,
    Ptt,
    CtrlPoint,
    ExtRadio,
    Broad,
    BroadRecv,
}

internal unsafe partial struct ja
{
    internal sealed partial class DelegateProxy
    {
        // Cell whose choices CbFuncCommon offers (set by Module1.OfferFunctionRowChoices).
        internal FunctionRowColumn EditedFunctionColumn;
        internal byte EditedFunctionRow;
        internal bool FunctionRowsWired;

        // CbFuncCommon.SelectedIndexChanged, subscribed before ShowFunctionRowChoiceBox adds OnCbFuncCommonSelectedIndexChanged, so the block holds
        // the pick before h0 writes it into the row.
        internal void CommitFunctionRowChoice(object sender, EventArgs e)
        {
            ComboBox box = Module1.cue((jh*)((byte*)Dialog + 264)).CbFuncCommon;
            if (*(int*)((byte*)Dialog + 350) != 0 || !box.Visible || !(box.SelectedItem is CbDataValue picked))
            {
                return;
            }
            Module1.WriteFunctionRowValue(Module1.FunctionRowsBlock(Dialog), EditedFunctionColumn, EditedFunctionRow, (byte)picked.GetValue);
            Module1.RefreshSettingDisplays(Dialog, 0);
        }

        // Leaving CbFuncCommon without a pick puts the row's text box back (h0).
        internal void LeaveFunctionRowChoice(object sender, EventArgs e)
        {
            if (Module1.cue((jh*)((byte*)Dialog + 264)).CbFuncCommon.Visible)
            {
                Module1.CloseFunctionRowChoiceBox(Dialog, sender, e);
            }
        }

        // A group check box writes its bit into the row's record; Write follows the dirty flag.
        internal void CommitFunctionRowGroup(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            int index = (int)box.Tag;
            Module1.WriteFunctionRowGroup(Module1.FunctionRowsBlock(Dialog), (byte)(index / 4), index % 4, box.Checked ? 1 : 0);
            Module1.RefreshWriteButton(Dialog);
        }
    }
}

internal partial class Module1
{
    /// <summary>Settings block the function-button rows show and edit: the dialog's (SettingsOf).</summary>
    internal static unsafe c5* FunctionRowsBlock(ja* dialog)
    {
        return SettingsOf(dialog);
    }

    private static readonly string[] FunctionRowNames = { "1Short", "1Long", "2Short", "2Long", "3Short", "3Long" };

    /// <summary>Control of the grid named prefix + row + "_" + suffix, e.g. LblFuncBtn2Long_Ptt.</summary>
    internal static T FunctionRowControl<T>(FormSystemSet form, string prefix, int row, string suffix) where T : Control
    {
        return (T)typeof(FormSystemSet).GetField(prefix + FunctionRowNames[row] + "_" + suffix).GetValue(form);
    }

    // Values a column offers: the codes the block's rules name (type 1, 2, 3, 5, 8, 10, 11, 12;
    // PTT 2 = pending); the ext-voice columns choose one of its two channels.
    internal static byte[] FunctionRowChoices(FunctionRowColumn column)
    {
        switch (column)
        {
            case FunctionRowColumn.Func: return new byte[] { 0, 1, 2, 3, 5, 8, 10, 11, 12 };
            default: return new byte[] { 0, 1, 2 };
        }
    }

    internal static void FillFunctionRowChoices(ComboBox box, FunctionRowColumn column)
    {
        box.Items.Clear();
        foreach (byte choice in FunctionRowChoices(column))
        {
            box.Items.Add(new CbDataValue(choice.ToString(), choice));
        }
    }

    private static int FunctionRowOffset(FunctionRowColumn column, byte row)
    {
        int[] offsets = { 0, 5, 1, 2, 3, 4 };
        return 106 + row * 7 + offsets[(int)column];
    }

    internal static unsafe byte ReadFunctionRowValue(c5* block, FunctionRowColumn column, byte row)
    {
        return *(byte*)((nint)block + FunctionRowOffset(column, row));
    }

    internal static unsafe void WriteFunctionRowValue(c5* block, FunctionRowColumn column, byte row, byte value)
    {
        switch (column)
        {
            case FunctionRowColumn.Func: SetFunctionRowType(block, row, value); break;
            case FunctionRowColumn.CtrlPoint: SetFunctionRowControlPoint(block, row, value); break;
            case FunctionRowColumn.ExtRadio: SetFunctionRowExtRadio(block, row, value); break;
            case FunctionRowColumn.Broad: SetFunctionRowBroad(block, row, value); break;
            case FunctionRowColumn.BroadRecv: SetFunctionRowBroadRecv(block, row, value); break;
            default: SetFunctionRowPtt(block, row, value); break;
        }
    }

    // Enable rule of a value cell: 1 enabled, 0 greyed.
    internal static unsafe int FunctionRowCellState(c5* block, FunctionRowColumn column, byte row)
    {
        switch (column)
        {
            case FunctionRowColumn.Func: return FunctionRowTypeEnableState(block, row);
            case FunctionRowColumn.CtrlPoint: return FunctionRowControlPointEnableState(block, row);
            case FunctionRowColumn.ExtRadio: return FunctionRowExtRadioEnableState(block, row);
            case FunctionRowColumn.Broad: return FunctionRowBroadEnableState(block, row);
            case FunctionRowColumn.BroadRecv: return FunctionRowBroadRecvEnableState(block, row);
            default: return FunctionRowPttEnableState(block, row);
        }
    }

    internal static unsafe int ReadFunctionRowGroup(c5* block, byte row, int group)
    {
        switch (group)
        {
            case 0: return GetFunctionRowGroup1(block, row);
            case 1: return GetFunctionRowGroup2(block, row);
            case 2: return GetFunctionRowGroup3(block, row);
            default: return GetFunctionRowGroup4(block, row);
        }
    }

    internal static unsafe void WriteFunctionRowGroup(c5* block, byte row, int group, int enabled)
    {
        switch (group)
        {
            case 0: SetFunctionRowGroup1(block, row, enabled); break;
            case 1: SetFunctionRowGroup2(block, row, enabled); break;
            case 2: SetFunctionRowGroup3(block, row, enabled); break;
            default: SetFunctionRowGroup4(block, row, enabled); break;
        }
    }

    // Enable rule of group check box `group` (0..3) of a row.
    internal static unsafe int FunctionRowGroupState(c5* block, byte row, int group)
    {
        switch (group)
        {
            case 0: return FunctionRowGroup1EnableState(block, row);
            case 1: return FunctionRowGroup2EnableState(block, row);
            case 2: return FunctionRowGroup3EnableState(block, row);
            default: return FunctionRowGroup4EnableState(block, row);
        }
    }

    /// <summary>Shows a value cell's block value (its number) and greys it as its rule says.</summary>
    internal static unsafe void RefreshFunctionRowCell(ja* self, byte row, FunctionRowColumn column)
    {
        FormSystemSet form = cue((jh*)((nint)self + 264));
        FunctionRowControl<Label>(form, "LblFuncBtn", row, column.ToString()).Text = ReadFunctionRowValue(FunctionRowsBlock(self), column, row).ToString();
        ApplyFunctionRowCellState(self, row, column, FunctionRowCellState(FunctionRowsBlock(self), column, row));
    }

    internal static unsafe void ApplyFunctionRowCellState(ja* self, byte row, FunctionRowColumn column, int state)
    {
        FormSystemSet form = cue((jh*)((nint)self + 264));
        string suffix = column.ToString();
        ApplyLabelAndTextBoxState(self, state, FunctionRowControl<Label>(form, "LblFuncBtn", row, suffix), FunctionRowControl<TextBox>(form, "TxtFuncBtn", row, suffix));
    }

    /// <summary>Shows a group bit in its check box and greys the box as its rule says.</summary>
    internal static unsafe void RefreshFunctionRowGroup(ja* self, byte row, int group)
    {
        FormSystemSet form = cue((jh*)((nint)self + 264));
        FunctionRowControl<CheckBox>(form, "ChkFuncBtn", row, "Group" + (group + 1)).Checked = ReadFunctionRowGroup(FunctionRowsBlock(self), row, group) == 1;
        ApplyFunctionRowGroupState(self, row, group, FunctionRowGroupState(FunctionRowsBlock(self), row, group));
    }

    internal static unsafe void ApplyFunctionRowGroupState(ja* self, byte row, int group, int state)
    {
        ApplyCheckBoxAndLabelState(self, state, FunctionRowControl<CheckBox>(cue((jh*)((nint)self + 264)), "ChkFuncBtn", row, "Group" + (group + 1)), null);
    }

    /// <summary>
    /// Fills CbFuncCommon with the column's choices, selects the row's block value (adding its
    /// number when no choice holds it) and shows the box over the cell stored at +268/+272 (ShowFunctionRowChoiceBox).
    /// </summary>
    internal static unsafe void OfferFunctionRowChoices(ja* self, FunctionRowColumn column, byte row)
    {
        FormSystemSet form = cue((jh*)((nint)self + 264));
        ja.DelegateProxy handler = EventsOf(self);
        handler.EditedFunctionColumn = column;
        handler.EditedFunctionRow = row;
        byte current = ReadFunctionRowValue(FunctionRowsBlock(self), column, row);
        *(int*)((nint)self + 350) = 1;
        FillFunctionRowChoices(form.CbFuncCommon, column);
        if (Array.IndexOf(FunctionRowChoices(column), current) < 0)
        {
            form.CbFuncCommon.Items.Add(new CbDataValue(current.ToString(), current));
        }
        *(int*)((nint)self + 350) = 0;
        SelectComboBoxValue(self, form.CbFuncCommon, (ushort)current);
        ShowFunctionRowChoiceBox(self);
        // The form's active control must be the box too, or leaving it raises no Leave.
        form.ActiveControl = form.CbFuncCommon;
    }

    /// <summary>
    /// Once per dialog, when kq hides the first text box: a row's label passes its Click and
    /// DoubleClick on to the text box hidden under it (the text box keeps the handlers), the
    /// 3-long PTT row's double click runs HkBtnConfirm_Click, group boxes write their bit, and
    /// CbFuncCommon commits a pick into the block and gives the row back when left.
    /// </summary>
    internal static unsafe void WireFunctionRows(ja* self)
    {
        ja.DelegateProxy handler = EventsOf(self);
        if (handler.FunctionRowsWired)
        {
            return;
        }
        handler.FunctionRowsWired = true;
        FormSystemSet form = cue((jh*)((nint)self + 264));
        MethodInfo raiseClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
        MethodInfo raiseDoubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
        for (byte row = 0; row < 6; row++)
        {
            foreach (FunctionRowColumn column in Enum.GetValues(typeof(FunctionRowColumn)))
            {
                TextBox textBox = FunctionRowControl<TextBox>(form, "TxtFuncBtn", row, column.ToString());
                Label label = FunctionRowControl<Label>(form, "LblFuncBtn", row, column.ToString());
                label.Click += (sender, e) => raiseClick.Invoke(textBox, new object[] { e });
                label.DoubleClick += (sender, e) => raiseDoubleClick.Invoke(textBox, new object[] { e });
            }
            for (int group = 0; group < 4; group++)
            {
                CheckBox box = FunctionRowControl<CheckBox>(form, "ChkFuncBtn", row, "Group" + (group + 1));
                box.Tag = row * 4 + group;
                box.CheckedChanged += handler.CommitFunctionRowGroup;
            }
        }
        form.TxtFuncBtn3Long_Ptt.DoubleClick += handler.InstanceStyle.HkBtnConfirm_Click;
        form.CbFuncCommon.SelectedIndexChanged += handler.CommitFunctionRowChoice;
        form.CbFuncCommon.Leave += handler.LeaveFunctionRowChoice;
    }
}
