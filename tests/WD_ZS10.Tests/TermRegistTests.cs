/*
 * Drives terminal registration through Terminal Set's menu, the line dialog and the radio dialog
 * with country 16, and checks what reaches the unit's terminals regions. OnLineDialog opens the
 * line dialog, runs a test's step in it, and closes the dialog, the menu and the main view in that
 * order. The grid tests raise header clicks, drags and mouse presses directly on the DataGridView
 * controls. They check column 1's sort cycle, which dropped rows are accepted, and that a drag
 * with no drop leaves the set empty.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

/// <summary>Terminal registration, with the device stand-in on a fresh memory file and country 16
/// (the flag follows the terminal's option).</summary>
public unsafe class TermRegistTests : DialogTest
{
    public TermRegistTests()
    {
        // Country 16 decides the terminals' flag, as noted in the class summary.
        UseSettings("Country", "16");
    }

    [Fact]
    public void RegisteringFromTheMenuDialogsLeavesTheTerminalsInTheUnit()
    {
        MainLaunchView* view = Module1.OpenMainLaunchView();
        int listed = 0;
        // Each dialog must be closed before the menu opens the next one, hence the steps that wait
        // for it to be gone.
        OpenWith(() => Module1.OpenTermRegistMenu(view),
            Step<FormTermRegistMenu>(menu => menu.BtnRegistLine.PerformClick()),
            Step<FormTermRegistLine>(line =>
            {
                listed = line.DgvTerminalList.Rows.Count;
                // Two list rows are selected and registered, and the radio dialog then registers
                // its third row.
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
        // The line dialog listed five terminals.
        Assert.Equal(5, listed);
        // The regions hold what Register sent from the two dialogs.
        Assert.Equal(new byte[] { 1, 1, 2, 0 }, unit.Region("terminals.lineset", 0));
        Assert.Equal(new byte[] { 3 }, unit.Region("terminals.radioset", 0));
    }

    /// <summary>Opens the line dialog as Terminal Set > line does and runs the step in it.</summary>
    private static void OnLineDialog(Action<FormTermRegistLine> step)
    {
        MainLaunchView* view = Module1.OpenMainLaunchView();
        // The view is closed once the menu is gone, after the step and the dialog's Close have
        // run.
        OpenWith(() => Module1.OpenTermRegistMenu(view),
            Step<FormTermRegistMenu>(menu => menu.BtnRegistLine.PerformClick()),
            Step<FormTermRegistLine>(line =>
            {
                step(line);
                line.BtnClose.PerformClick();
            }),
            forms => forms.OfType<FormTermRegistLine>().FirstOrDefault() == null,
            Step<FormTermRegistMenu>(menu => menu.Close()));
        Module1.CloseMainLaunchView(view);
    }

    private static string Column1(DataGridView grid)
    {
        // Shows a null cell as "null", so null placement shows up in the joined string.
        return string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value ?? "null"));
    }

    private static void HeaderClick(DataGridView grid, MouseButtons button, int column)
    {
        // Row -1 marks the column header; the mouse button is passed so a right-click can be told
        // apart from a left one.
        Raise(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(button, 1, 0, 0, 0)));
    }

    [Fact]
    public void Column1HeaderCyclesUnitOrderAscendingDescendingAsTextWithNullsLast()
    {
        string[] seen = new string[7];
        OnLineDialog(form =>
        {
            DataGridView list = form.DgvTerminalList;
            // A right-click on column 1 and a left click on column 0 are both expected to leave
            // column 1 in unit order.
            HeaderClick(list, MouseButtons.Right, 1);
            HeaderClick(list, MouseButtons.Left, 0);
            seen[0] = Column1(list);
            // Four left clicks cycle column 1 as text: ascending (1,10,11,2,3), descending, unit
            // order, then ascending again.
            for (int click = 1; click <= 4; click++)
            {
                HeaderClick(list, MouseButtons.Left, 1);
                seen[click] = Column1(list);
            }
            // Clears the cell that held 10 to check where nulls go.
            list.Rows.Cast<DataGridViewRow>().Single(row => (int)row.Cells[1].Value == 10).Cells[1].Value = null;
            // The fifth click gives descending order, which still puts the null last.
            HeaderClick(list, MouseButtons.Left, 1);
            seen[5] = Column1(list);
            HeaderClick(list, MouseButtons.Left, 1);
            // Two more clicks pass through unit order and land on ascending, with the null again
            // last.
            HeaderClick(list, MouseButtons.Left, 1);
            seen[6] = Column1(list);
        });
        Assert.Equal(new[] { "1,2,3,10,11", "1,10,11,2,3", "3,2,11,10,1", "1,2,3,10,11", "1,10,11,2,3", "3,2,11,1,null", "1,11,2,3,null" }, seen);
    }

    [Fact]
    public void OnlyACopiedRowIsDroppedAndItLeavesTheListAlone()
    {
        DragDropEffects[] effects = new DragDropEffects[3];
        string set = null, list = null;
        OnLineDialog(form =>
        {
            DataGridViewRow dragged = new DataGridViewRow();
            dragged.CreateCells(form.DgvTerminalSet);
            // The dragged row carries the value of list row 3, which is 10.
            dragged.Cells[1].Value = form.DgvTerminalList.Rows[3].Cells[1].Value;
            // Copy alone, Copy with Move, and a string instead of a row: only the first is
            // accepted with Copy; the others end as None.
            DragDropEffects[] allowed = { DragDropEffects.Copy, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.Copy };
            object[] payloads = { dragged, dragged, "10" };
            for (int index = 0; index < 3; index++)
            {
                DragEventArgs drag = new DragEventArgs(new DataObject(payloads[index]), 0, 0, 0, allowed[index], DragDropEffects.None);
                Raise(form.DgvTerminalSet, "OnDragEnter", drag);
                effects[index] = drag.Effect;
                Raise(form.DgvTerminalSet, "OnDragDrop", drag);
            }
            set = Column1(form.DgvTerminalSet);
            list = Column1(form.DgvTerminalList);
            form.BtnRegister.PerformClick();
        });
        Assert.Equal(new[] { DragDropEffects.Copy, DragDropEffects.None, DragDropEffects.None }, effects);
        Assert.Equal("10", set);
        // The list keeps all five rows, so a drop copies and does not move.
        Assert.Equal("1,2,3,10,11", list);
        // Registering sends the one dropped terminal, 10.
        Assert.Equal(new byte[] { 10, 0 }, unit.Region("terminals.lineset", 0));
    }

    /// <summary>
    /// Presses the left button at a point of the grid and moves it, as the user starts a drag; a
    /// timer posts the button's release (WM_LBUTTONUP) into Mono's queue, which ends the drag loop
    /// that the move may start, with no drop.
    /// </summary>
    private static void PressAndMove(DataGridView grid, System.Drawing.Point at)
    {
        // Msg and XplatUI are internal to Mono's WinForms, so both the enum and PostMessage are
        // found by reflection.
        Type messages = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
        MethodInfo post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage",
            BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), messages, typeof(IntPtr), typeof(IntPtr) }, null);
        // After 100 ms the timer posts 0x202 to the grid; if the move started a drag loop, this
        // message ends it.
        Timer release = new Timer { Interval = 100 };
        release.Tick += (sender, e) => post.Invoke(null, new object[] { grid.Handle, Enum.ToObject(messages, 0x202), IntPtr.Zero, IntPtr.Zero });
        release.Start();
        Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
        Raise(grid, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, at.X + 10, at.Y, 0));
        // Disposed once the raised mouse events have returned.
        release.Dispose();
    }

    [Fact]
    public void ADragEndedWithoutADropLeavesNoRowForAPressOutsideTheCells()
    {
        bool[] dragged = new bool[2];
        int set = -1;
        OnLineDialog(form =>
        {
            DataGridView list = form.DgvTerminalList;
            // A press 5 pixels inside the cell at column 1, row 2 selects that row before the
            // move.
            PressAndMove(list, list.GetCellDisplayRectangle(1, 2, false).Location + new System.Drawing.Size(5, 5));
            dragged[0] = list.Rows[2].Selected;
            list.ClearSelection();
            // Row -1 is column 0's header, so the press lands outside the cells and selects no
            // row.
            PressAndMove(list, list.GetCellDisplayRectangle(0, -1, false).Location + new System.Drawing.Size(5, 5));
            dragged[1] = list.Rows[2].Selected;
            // Neither drag ended in a drop, so the set stays empty.
            set = form.DgvTerminalSet.Rows.Count;
        });
        Assert.Equal(new[] { true, false }, dragged);
        Assert.Equal(0, set);
    }
}
