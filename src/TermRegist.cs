using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using WD_ZS10_FORM;

/// <summary>
/// Terminal registration commands. A line terminal entry is 2 bytes: terminal number, then its
/// option (in the unit's list) or its country flag (in the registered set); a radio terminal
/// entry is its terminal number. A list answer is the entries one after another.
/// </summary>
internal static partial class DeviceCommand
{
    internal const byte ListLineTerminals = 0x30;
    internal const byte ListLineRegistered = 0x31;
    internal const byte RegisterLineTerminals = 0x32;
    internal const byte RemoveLineTerminals = 0x33;
    internal const byte ClearLineTerminals = 0x34;
    internal const byte ListRadioTerminals = 0x38;
    internal const byte ListRadioRegistered = 0x39;
    internal const byte RegisterRadioTerminals = 0x3A;
    internal const byte RemoveRadioTerminals = 0x3B;
    internal const byte ClearRadioTerminals = 0x3C;
}

// Terminal registration: the line and radio dialogs. In both grids of both forms column 1
// holds the terminal number; column 0 holds the option/flag byte of a line entry and the
// position of a radio entry.
internal partial class Module1
{
    internal const int LineTerminalEntrySize = 2;
    internal const int RadioTerminalEntrySize = 1;

    /// <summary>
    /// Registers the terminals of DgvTerminalSet (the set built by drag and Add) and the rows
    /// selected in DgvTerminalList; each carries the flag ResolveCountryFlag gives for the stored
    /// country and the terminal's option.
    /// </summary>
    internal static unsafe void RegisterSelection(TermRegistLineDialog* dialog)
    {
        FormTermRegistLine form = GetTermRegistLineForm((TermRegistLineFormRoot*)((IntPtr)dialog + 264));
        List<DataGridViewRow> rows = new List<DataGridViewRow>();
        rows.AddRange(RowsOf(form.DgvTerminalSet, false));
        rows.AddRange(RowsOf(form.DgvTerminalList, true));
        List<byte> request = new List<byte>();
        byte country = (byte)GetCountrySetting();
        foreach (DataGridViewRow row in rows)
        {
            byte number = Convert.ToByte(row.Cells[1].Value);
            request.Add(number);
            request.Add(ResolveCountryFlag(dialog, country, LineTerminalOption(form.DgvTerminalList, number)));
        }
        if (request.Count > 0)
        {
            RequestDevice(DeviceCommand.RegisterLineTerminals, request.ToArray(), out byte[] reply);
        }
        form.DgvTerminalList.ClearSelection();
        FillTerminalGrid(form.DgvTerminalSet, DeviceCommand.ListLineRegistered, LineTerminalEntrySize);
    }

    /// <summary>Removes the terminals selected in DgvTerminalSet from the unit and the grid.</summary>
    internal static unsafe void RemoveSelection(TermRegistLineDialog* dialog)
    {
        FormTermRegistLine form = GetTermRegistLineForm((TermRegistLineFormRoot*)((IntPtr)dialog + 264));
        RemoveSelectedTerminals(form.DgvTerminalSet, DeviceCommand.RemoveLineTerminals);
    }

    internal static unsafe void ClearList(TermRegistLineDialog* dialog)
    {
        FormTermRegistLine form = GetTermRegistLineForm((TermRegistLineFormRoot*)((IntPtr)dialog + 264));
        if (RequestDevice(DeviceCommand.ClearLineTerminals, new byte[0], out byte[] reply) == 1)
        {
            form.DgvTerminalSet.Rows.Clear();
        }
    }

    /// <summary>Copies column 1 of each selected DgvTerminalList row into a new DgvTerminalSet
    /// row, as a drag does.</summary>
    internal static unsafe void AddSelection(TermRegistLineDialog* dialog)
    {
        FormTermRegistLine form = GetTermRegistLineForm((TermRegistLineFormRoot*)((IntPtr)dialog + 264));
        foreach (DataGridViewRow source in RowsOf(form.DgvTerminalList, true))
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(form.DgvTerminalSet);
            row.Cells[1].Value = source.Cells[1].Value;
            form.DgvTerminalSet.Rows.Add(row);
        }
    }

    /// <summary>
    /// Drop on DgvTerminalSet: under the rules of OnTerminalSetDragEnter (a DataGridViewRow,
    /// Copy allowed) the dragged row is added; the source list is not changed.
    /// </summary>
    internal static unsafe void OnTerminalSetDragDrop(TermRegistLineDialog* dialog, object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(typeof(DataGridViewRow)) && DragDropEffects.Copy == e.AllowedEffect)
        {
            FormTermRegistLine form = GetTermRegistLineForm((TermRegistLineFormRoot*)((IntPtr)dialog + 264));
            form.DgvTerminalSet.Rows.Add((DataGridViewRow)e.Data.GetData(typeof(DataGridViewRow)));
        }
    }

    /// <summary>Sort state +270: 0 = the unit's order, 1 = ascending, 2 = descending on column 1
    /// (compared by OnTerminalListSortCompare).</summary>
    internal static unsafe void ApplyColumnSort(TermRegistLineDialog* dialog)
    {
        DataGridView grid = GetTermRegistLineForm((TermRegistLineFormRoot*)((IntPtr)dialog + 264)).DgvTerminalList;
        switch (*(byte*)((IntPtr)dialog + 270))
        {
            case 1:
                SortByColumn1(dialog, grid, System.ComponentModel.ListSortDirection.Ascending);
                break;
            case 2:
                SortByColumn1(dialog, grid, System.ComponentModel.ListSortDirection.Descending);
                break;
            default:
                grid.Sort(new RowRankComparer(row => (int)row.Tag));
                grid.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.None;
                break;
        }
    }

    /// <summary>
    /// Mono's grid never raises SortCompare, so the rows are sorted again through
    /// OnTerminalListSortCompare while the grid's SortOrder holds the direction; its result is
    /// reversed for descending, as the grid does with SortResult.
    /// </summary>
    private static unsafe void SortByColumn1(TermRegistLineDialog* dialog, DataGridView grid, System.ComponentModel.ListSortDirection direction)
    {
        grid.Sort(grid.Columns[1], direction);
        List<DataGridViewRow> order = new List<DataGridViewRow>();
        foreach (DataGridViewRow row in grid.Rows)
        {
            order.Add(row);
        }
        order.Sort(new SortCompareComparer(dialog, grid, direction == System.ComponentModel.ListSortDirection.Descending ? -1 : 1).Compare);
        grid.Sort(new RowRankComparer(row => order.IndexOf(row)));
        grid.Columns[1].HeaderCell.SortGlyphDirection = direction == System.ComponentModel.ListSortDirection.Descending ? SortOrder.Descending : SortOrder.Ascending;
    }

    /// <summary>Init step of the line dialog: the unit's line terminals and registered set.</summary>
    internal static unsafe void LoadLineTerminals(TermRegistLineDialog* dialog)
    {
        FormTermRegistLine form = GetTermRegistLineForm((TermRegistLineFormRoot*)((IntPtr)dialog + 264));
        FillTerminalGrid(form.DgvTerminalList, DeviceCommand.ListLineTerminals, LineTerminalEntrySize);
        FillTerminalGrid(form.DgvTerminalSet, DeviceCommand.ListLineRegistered, LineTerminalEntrySize);
    }

    // Radio terminal registration

    internal static unsafe void RegisterRadioSelection(TermRegistRadioDialog* dialog)
    {
        FormTermRegistRadio form = GetTermRegistRadioForm((TermRegistRadioFormRoot*)((IntPtr)dialog + 264));
        List<byte> request = new List<byte>();
        foreach (DataGridViewRow row in RowsOf(form.DgvRadioList, true))
        {
            request.Add(Convert.ToByte(row.Cells[1].Value));
        }
        if (request.Count > 0)
        {
            RequestDevice(DeviceCommand.RegisterRadioTerminals, request.ToArray(), out byte[] reply);
        }
        FillTerminalGrid(form.DgvRadioSet, DeviceCommand.ListRadioRegistered, RadioTerminalEntrySize);
    }

    internal static unsafe void RemoveRadioSelection(TermRegistRadioDialog* dialog)
    {
        FormTermRegistRadio form = GetTermRegistRadioForm((TermRegistRadioFormRoot*)((IntPtr)dialog + 264));
        RemoveSelectedTerminals(form.DgvRadioSet, DeviceCommand.RemoveRadioTerminals);
        FillTerminalGrid(form.DgvRadioSet, DeviceCommand.ListRadioRegistered, RadioTerminalEntrySize);
    }

    internal static unsafe void ClearRadioList(TermRegistRadioDialog* dialog)
    {
        FormTermRegistRadio form = GetTermRegistRadioForm((TermRegistRadioFormRoot*)((IntPtr)dialog + 264));
        RequestDevice(DeviceCommand.ClearRadioTerminals, new byte[0], out byte[] reply);
        FillTerminalGrid(form.DgvRadioSet, DeviceCommand.ListRadioRegistered, RadioTerminalEntrySize);
    }

    /// <summary>Init step of the radio dialog: the unit's radio terminals and registered set.</summary>
    internal static unsafe void LoadRadioTerminals(TermRegistRadioDialog* dialog)
    {
        FormTermRegistRadio form = GetTermRegistRadioForm((TermRegistRadioFormRoot*)((IntPtr)dialog + 264));
        FillTerminalGrid(form.DgvRadioList, DeviceCommand.ListRadioTerminals, RadioTerminalEntrySize);
        FillTerminalGrid(form.DgvRadioSet, DeviceCommand.ListRadioRegistered, RadioTerminalEntrySize);
    }

    // Shared by both dialogs

    /// <summary>One row per entry of the unit's list (none when it does not answer); the row's
    /// Tag keeps its place in the unit's order.</summary>
    private static void FillTerminalGrid(DataGridView grid, byte listCommand, int entrySize)
    {
        byte[] entries = RequestDevice(listCommand, new byte[0], out byte[] reply) == 1 ? reply : new byte[0];
        grid.Rows.Clear();
        for (int index = 0; index + entrySize <= entries.Length; index += entrySize)
        {
            int row = grid.Rows.Add(entrySize > 1 ? (int)entries[index + 1] : index / entrySize + 1, (int)entries[index]);
            grid.Rows[row].Tag = index / entrySize;
        }
        grid.ClearSelection();
    }

    private static List<DataGridViewRow> RowsOf(DataGridView grid, bool selectedOnly)
    {
        List<DataGridViewRow> rows = new List<DataGridViewRow>();
        foreach (DataGridViewRow row in grid.Rows)
        {
            if (!row.IsNewRow && row.Cells[1].Value != null && (!selectedOnly || row.Selected))
            {
                rows.Add(row);
            }
        }
        return rows;
    }

    private static void RemoveSelectedTerminals(DataGridView grid, byte command)
    {
        List<DataGridViewRow> rows = RowsOf(grid, true);
        List<byte> request = rows.ConvertAll(row => Convert.ToByte(row.Cells[1].Value));
        if (rows.Count > 0 && RequestDevice(command, request.ToArray(), out byte[] reply) == 1)
        {
            rows.ForEach(grid.Rows.Remove);
        }
    }

    /// <summary>The option of a line terminal as the unit lists it (column 0); 0 when unlisted.</summary>
    private static byte LineTerminalOption(DataGridView list, byte number)
    {
        foreach (DataGridViewRow row in RowsOf(list, false))
        {
            if (Convert.ToByte(row.Cells[1].Value) == number)
            {
                return Convert.ToByte(row.Cells[0].Value ?? 0);
            }
        }
        return 0;
    }

    private sealed unsafe class SortCompareComparer
    {
        private readonly TermRegistLineDialog* dialog;
        private readonly DataGridView grid;
        private readonly int direction;

        internal SortCompareComparer(TermRegistLineDialog* dialog, DataGridView grid, int direction)
        {
            this.dialog = dialog;
            this.grid = grid;
            this.direction = direction;
        }

        internal int Compare(DataGridViewRow firstRow, DataGridViewRow secondRow)
        {
            DataGridViewSortCompareEventArgs compare = new DataGridViewSortCompareEventArgs(grid.Columns[1], firstRow.Cells[1].Value, secondRow.Cells[1].Value, firstRow.Index, secondRow.Index);
            OnTerminalListSortCompare(dialog, grid, compare);
            return compare.SortResult * direction;
        }
    }

    /// <summary>Orders rows by a rank (their place in the unit's order or in a sorted copy).</summary>
    private sealed class RowRankComparer : IComparer
    {
        private readonly Func<DataGridViewRow, int> rank;

        internal RowRankComparer(Func<DataGridViewRow, int> rank)
        {
            this.rank = rank;
        }

        public int Compare(object first, object second)
        {
            return rank((DataGridViewRow)first).CompareTo(rank((DataGridViewRow)second));
        }
    }
}
