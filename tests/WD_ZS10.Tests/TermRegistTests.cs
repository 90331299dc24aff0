using System;
using System.Linq;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

/// <summary>Terminal registration (J8), with the device stand-in on a fresh memory file and
/// country 16 (the flag follows the terminal's option).</summary>
public unsafe class TermRegistTests : DialogTest
{
    public TermRegistTests()
    {
        UseSettings("Country", "16");
    }

    [Fact]
    public void RegisteringFromTheMenuDialogsLeavesTheTerminalsInTheUnit()
    {
        MainLaunchView* view = Module1.OpenMainLaunchView();
        int listed = 0;
        OpenWith(() => Module1.i(view),
            Step<FormTermRegistMenu>(menu => menu.BtnRegistLine.PerformClick()),
            Step<FormTermRegistLine>(line =>
            {
                listed = line.DgvTerminalList.Rows.Count;
                line.DgvTerminalList.Rows[0].Selected = true;
                line.DgvTerminalList.Rows[1].Selected = true;
                line.BtnRegister.PerformClick();
                line.BtnClose.PerformClick();
            }),
            forms => forms.OfType<FormTermRegistLine>().FirstOrDefault() == null,
            Step<FormTermRegistMenu>(menu => menu.BtnRegistRadio.PerformClick()),
            Step<FormTermRegistRadio>(radio =>
            {
                radio.DgvRadioList.Rows[2].Selected = true;
                radio.BtnRadioRegister.PerformClick();
                radio.BtnRadioClose.PerformClick();
            }),
            forms => forms.OfType<FormTermRegistRadio>().FirstOrDefault() == null,
            Step<FormTermRegistMenu>(menu => menu.Close()));
        Module1.CloseMainLaunchView(view);
        Assert.Equal(5, listed);
        Assert.Equal(new byte[] { 1, 1, 2, 0 }, unit.Region("terminals.lineset", 0));
        Assert.Equal(new byte[] { 3 }, unit.Region("terminals.radioset", 0));
    }

    private static TermRegistLineDialog* OpenLineDialog(out FormTermRegistLine form)
    {
        TermRegistLineDialog* dialog = Module1.AllocNativeObject<TermRegistLineDialog>();
        TermRegistLineFormRoot* root = (TermRegistLineFormRoot*)((byte*)dialog + 264);
        Module1.CreateRoot(root);
        Module1.SetRoot(root, form = new FormTermRegistLine());
        *(int*)((byte*)dialog + 271) = -1;
        Module1.LoadLineTerminals(dialog);
        return dialog;
    }

    private static void CloseLineDialog(TermRegistLineDialog* dialog, FormTermRegistLine form)
    {
        Module1.FreeRoot((TermRegistLineFormRoot*)((byte*)dialog + 264));
        Module1.FreeNativeObject(dialog);
        form.Dispose();
    }

    private static string Column1(DataGridView grid)
    {
        return string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value ?? "null"));
    }

    private static void HeaderClick(TermRegistLineDialog* dialog, MouseButtons button, int column)
    {
        Module1.OnTerminalListCellMouseClick(dialog, null, new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(button, 1, 0, 0, 0)));
    }

    [Fact]
    public void Column1HeaderCyclesUnitOrderAscendingDescendingAsTextWithNullsLast()
    {
        TermRegistLineDialog* dialog = OpenLineDialog(out FormTermRegistLine form);
        DataGridView list = form.DgvTerminalList;
        HeaderClick(dialog, MouseButtons.Right, 1);
        HeaderClick(dialog, MouseButtons.Left, 0);
        Assert.Equal("1,2,3,10,11", Column1(list));
        string[] seen = new string[4];
        for (int click = 0; click < 4; click++)
        {
            HeaderClick(dialog, MouseButtons.Left, 1);
            seen[click] = *((byte*)dialog + 270) + ":" + Column1(list);
        }
        Assert.Equal(new[] { "1:1,10,11,2,3", "2:3,2,11,10,1", "0:1,2,3,10,11", "1:1,10,11,2,3" }, seen);
        list.Rows.Cast<DataGridViewRow>().Single(row => (int)row.Cells[1].Value == 10).Cells[1].Value = null;
        HeaderClick(dialog, MouseButtons.Left, 1);
        Assert.Equal("3,2,11,1,null", Column1(list));
        HeaderClick(dialog, MouseButtons.Left, 1);
        HeaderClick(dialog, MouseButtons.Left, 1);
        Assert.Equal("1,11,2,3,null", Column1(list));
        CloseLineDialog(dialog, form);
    }

    [Fact]
    public void OnlyACopiedRowIsDroppedAndItLeavesTheListAlone()
    {
        TermRegistLineDialog* dialog = OpenLineDialog(out FormTermRegistLine form);
        DataGridViewRow dragged = new DataGridViewRow();
        dragged.CreateCells(form.DgvTerminalSet);
        dragged.Cells[1].Value = form.DgvTerminalList.Rows[3].Cells[1].Value;
        DragDropEffects[] effects = new DragDropEffects[3];
        DragDropEffects[] allowed = { DragDropEffects.Copy, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.Copy };
        object[] payloads = { dragged, dragged, "10" };
        for (int index = 0; index < 3; index++)
        {
            DragEventArgs drag = new DragEventArgs(new DataObject(payloads[index]), 0, 0, 0, allowed[index], DragDropEffects.None);
            Module1.OnTerminalSetDragEnter(dialog, null, drag);
            effects[index] = drag.Effect;
            Module1.OnTerminalSetDragDrop(dialog, null, drag);
        }
        Assert.Equal(new[] { DragDropEffects.Copy, DragDropEffects.None, DragDropEffects.None }, effects);
        Assert.Equal("10", Column1(form.DgvTerminalSet));
        Assert.Equal("1,2,3,10,11", Column1(form.DgvTerminalList));
        Module1.RegisterSelection(dialog);
        Assert.Equal(new byte[] { 10, 0 }, unit.Region("terminals.lineset", 0));
        CloseLineDialog(dialog, form);
    }
}
