using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormTermRegistLine : Form
    {
        public DataGridView DgvTerminalList;
        public DataGridView DgvTerminalSet;

        public FormTermRegistLine()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DgvTerminalList = FormControls.Create<DataGridView>(nameof(DgvTerminalList));
            DgvTerminalSet = FormControls.Create<DataGridView>(nameof(DgvTerminalSet));
            // The code sorts and drags on column 1 of both grids.
            FormControls.AddColumns(DgvTerminalList, 2);
            FormControls.AddColumns(DgvTerminalSet, 2);
            DgvTerminalSet.AllowDrop = true;
            Controls.Add(FormControls.Flow(
                DgvTerminalList, DgvTerminalSet));
            Name = nameof(FormTermRegistLine);
            Text = nameof(FormTermRegistLine);
            ClientSize = new Size(600, 400);
        }
    }
}
