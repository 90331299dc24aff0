using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormConnectStatusPp : Form
    {
        public Label LblUnitPp;
        public Label LblSoftVerPp;
        public Label LblSoftVerPpDisp;
        public Label LblTecVerPp;
        public Label LblTecVerPpDisp;
        public DataGridView DgvStatusPp;

        public FormConnectStatusPp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LblUnitPp = FormControls.Create<Label>(nameof(LblUnitPp));
            LblSoftVerPp = FormControls.Create<Label>(nameof(LblSoftVerPp));
            LblSoftVerPpDisp = FormControls.Create<Label>(nameof(LblSoftVerPpDisp));
            LblTecVerPp = FormControls.Create<Label>(nameof(LblTecVerPp));
            LblTecVerPpDisp = FormControls.Create<Label>(nameof(LblTecVerPpDisp));
            DgvStatusPp = FormControls.Create<DataGridView>(nameof(DgvStatusPp));
            LblSoftVerPpDisp.Text = "";
            LblTecVerPpDisp.Text = "";
            StatusGrid(DgvStatusPp);
            FlowLayoutPanel panel = FormControls.Flow(
                LblUnitPp, LblSoftVerPp, LblSoftVerPpDisp,
                LblTecVerPp, LblTecVerPpDisp, DgvStatusPp);
            panel.SetFlowBreak(DgvStatusPp, true);
            Controls.Add(panel);
            Name = nameof(FormConnectStatusPp);
            Text = nameof(FormConnectStatusPp);
            ClientSize = new Size(800, 230);
        }

        /// <summary>A unit's status grid: one row a status byte, its number and its value.</summary>
        private static void StatusGrid(DataGridView grid)
        {
            grid.Size = new Size(260, 150);
            grid.AllowUserToAddRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("ColumnNumber", "");
            grid.Columns.Add("ColumnStatus", "");
        }
    }
}
