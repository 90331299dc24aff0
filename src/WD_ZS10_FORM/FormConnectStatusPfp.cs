using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormConnectStatusPfp : Form
    {
        public Label LblUnitPfp;
        public Label LblSoftVerPfp;
        public Label LblSoftVerPfpDisp;
        public Label LblTecVerPfp;
        public Label LblTecVerPfpDisp;
        public DataGridView DgvStatusPfp;

        public FormConnectStatusPfp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LblUnitPfp = FormControls.Create<Label>(nameof(LblUnitPfp));
            LblSoftVerPfp = FormControls.Create<Label>(nameof(LblSoftVerPfp));
            LblSoftVerPfpDisp = FormControls.Create<Label>(nameof(LblSoftVerPfpDisp));
            LblTecVerPfp = FormControls.Create<Label>(nameof(LblTecVerPfp));
            LblTecVerPfpDisp = FormControls.Create<Label>(nameof(LblTecVerPfpDisp));
            DgvStatusPfp = FormControls.Create<DataGridView>(nameof(DgvStatusPfp));
            LblSoftVerPfpDisp.Text = "";
            LblTecVerPfpDisp.Text = "";
            StatusGrid(DgvStatusPfp);
            FlowLayoutPanel panel = FormControls.Flow(
                LblUnitPfp, LblSoftVerPfp, LblSoftVerPfpDisp,
                LblTecVerPfp, LblTecVerPfpDisp, DgvStatusPfp);
            panel.SetFlowBreak(DgvStatusPfp, true);
            Controls.Add(panel);
            Name = nameof(FormConnectStatusPfp);
            Text = nameof(FormConnectStatusPfp);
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
