/*
 * Builds the form's controls in code: two grids, five buttons and a three-item context menu
 * attached to the list grid, all held in public fields and laid out through FormControls.Flow.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormTermRegistLine : Form
    {
        public DataGridView DgvTerminalList;
        public DataGridView DgvTerminalSet;
        public Button BtnRegister;
        public Button BtnRemove;
        public Button BtnClear;
        public Button BtnAdd;
        public Button BtnClose;
        public ContextMenuStrip TerminalListContextMenuStrip;
        public ToolStripMenuItem CloseToolStripMenuItem;
        public ToolStripMenuItem RegisterToolStripMenuItem;
        public ToolStripMenuItem AddToolStripMenuItem;

        /// <summary>
        /// InitializeComponent must run first; every public field stays null until it does.
        /// </summary>
        public FormTermRegistLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The item's text and Name are both set to the given name.
        /// </summary>
        private static ToolStripMenuItem MenuItem(string name)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(name);
            item.Name = name;
            return item;
        }

        private void InitializeComponent()
        {
            DgvTerminalList = FormControls.Create<DataGridView>(nameof(DgvTerminalList));
            DgvTerminalSet = FormControls.Create<DataGridView>(nameof(DgvTerminalSet));
            // The code sorts and drags on column 1 of both grids.
            DgvTerminalSet.AllowDrop = true;
            // Both grids show the unit's entries: read only, whole rows selected; the list sorts
            // on column 1 only as ApplyColumnSort says.
            foreach (DataGridView grid in new[] { DgvTerminalList, DgvTerminalSet })
            {
                FormControls.ReadOnlyGrid(grid, 2);
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            DgvTerminalList.Columns[1].SortMode = DataGridViewColumnSortMode.Programmatic;
            // The buttons and menu items of the handlers; the code names none of them.
            BtnRegister = FormControls.Create<Button>(nameof(BtnRegister));
            BtnRemove = FormControls.Create<Button>(nameof(BtnRemove));
            BtnClear = FormControls.Create<Button>(nameof(BtnClear));
            BtnAdd = FormControls.Create<Button>(nameof(BtnAdd));
            BtnClose = FormControls.Create<Button>(nameof(BtnClose));
            CloseToolStripMenuItem = MenuItem(nameof(CloseToolStripMenuItem));
            RegisterToolStripMenuItem = MenuItem(nameof(RegisterToolStripMenuItem));
            AddToolStripMenuItem = MenuItem(nameof(AddToolStripMenuItem));
            TerminalListContextMenuStrip = new ContextMenuStrip();
            TerminalListContextMenuStrip.Name = nameof(TerminalListContextMenuStrip);
            TerminalListContextMenuStrip.Items.AddRange(new ToolStripItem[] { RegisterToolStripMenuItem, AddToolStripMenuItem, CloseToolStripMenuItem });
            DgvTerminalList.ContextMenuStrip = TerminalListContextMenuStrip;
            Controls.Add(FormControls.Flow(
                DgvTerminalList, DgvTerminalSet, BtnRegister, BtnRemove, BtnClear, BtnAdd, BtnClose));
            Name = nameof(FormTermRegistLine);
            Text = nameof(FormTermRegistLine);
            ClientSize = new Size(600, 400);
        }
    }
}
