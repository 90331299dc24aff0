using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormConnectStatusBlfp : Form
    {
        public Label LblUnitMaster;
        public Label LblSoftVerMaster;
        public Label LblSoftVerMasterDisp;
        public Label LblTecVerMaster;
        public Label LblTecVerMasterDisp;
        public DataGridView DgvStatusMaster;
        public Label LblUnitSlave1;
        public Label LblSoftVerSlave1;
        public Label LblSoftVerSlave1Disp;
        public Label LblTecVerSlave1;
        public Label LblTecVerSlave1Disp;
        public DataGridView DgvStatusSlave1;
        public Label LblUnitSlave2;
        public Label LblSoftVerSlave2;
        public Label LblSoftVerSlave2Disp;
        public Label LblTecVerSlave2;
        public Label LblTecVerSlave2Disp;
        public DataGridView DgvStatusSlave2;
        public Label LblUnitSlave3;
        public Label LblSoftVerSlave3;
        public Label LblSoftVerSlave3Disp;
        public Label LblTecVerSlave3;
        public Label LblTecVerSlave3Disp;
        public DataGridView DgvStatusSlave3;

        public FormConnectStatusBlfp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LblUnitMaster = FormControls.Create<Label>(nameof(LblUnitMaster));
            LblSoftVerMaster = FormControls.Create<Label>(nameof(LblSoftVerMaster));
            LblSoftVerMasterDisp = FormControls.Create<Label>(nameof(LblSoftVerMasterDisp));
            LblTecVerMaster = FormControls.Create<Label>(nameof(LblTecVerMaster));
            LblTecVerMasterDisp = FormControls.Create<Label>(nameof(LblTecVerMasterDisp));
            DgvStatusMaster = FormControls.Create<DataGridView>(nameof(DgvStatusMaster));
            LblSoftVerMasterDisp.Text = "";
            LblTecVerMasterDisp.Text = "";
            StatusGrid(DgvStatusMaster);
            LblUnitSlave1 = FormControls.Create<Label>(nameof(LblUnitSlave1));
            LblSoftVerSlave1 = FormControls.Create<Label>(nameof(LblSoftVerSlave1));
            LblSoftVerSlave1Disp = FormControls.Create<Label>(nameof(LblSoftVerSlave1Disp));
            LblTecVerSlave1 = FormControls.Create<Label>(nameof(LblTecVerSlave1));
            LblTecVerSlave1Disp = FormControls.Create<Label>(nameof(LblTecVerSlave1Disp));
            DgvStatusSlave1 = FormControls.Create<DataGridView>(nameof(DgvStatusSlave1));
            LblSoftVerSlave1Disp.Text = "";
            LblTecVerSlave1Disp.Text = "";
            StatusGrid(DgvStatusSlave1);
            LblUnitSlave2 = FormControls.Create<Label>(nameof(LblUnitSlave2));
            LblSoftVerSlave2 = FormControls.Create<Label>(nameof(LblSoftVerSlave2));
            LblSoftVerSlave2Disp = FormControls.Create<Label>(nameof(LblSoftVerSlave2Disp));
            LblTecVerSlave2 = FormControls.Create<Label>(nameof(LblTecVerSlave2));
            LblTecVerSlave2Disp = FormControls.Create<Label>(nameof(LblTecVerSlave2Disp));
            DgvStatusSlave2 = FormControls.Create<DataGridView>(nameof(DgvStatusSlave2));
            LblSoftVerSlave2Disp.Text = "";
            LblTecVerSlave2Disp.Text = "";
            StatusGrid(DgvStatusSlave2);
            LblUnitSlave3 = FormControls.Create<Label>(nameof(LblUnitSlave3));
            LblSoftVerSlave3 = FormControls.Create<Label>(nameof(LblSoftVerSlave3));
            LblSoftVerSlave3Disp = FormControls.Create<Label>(nameof(LblSoftVerSlave3Disp));
            LblTecVerSlave3 = FormControls.Create<Label>(nameof(LblTecVerSlave3));
            LblTecVerSlave3Disp = FormControls.Create<Label>(nameof(LblTecVerSlave3Disp));
            DgvStatusSlave3 = FormControls.Create<DataGridView>(nameof(DgvStatusSlave3));
            LblSoftVerSlave3Disp.Text = "";
            LblTecVerSlave3Disp.Text = "";
            StatusGrid(DgvStatusSlave3);
            FlowLayoutPanel panel = FormControls.Flow(
                LblUnitMaster, LblSoftVerMaster, LblSoftVerMasterDisp,
                LblTecVerMaster, LblTecVerMasterDisp, DgvStatusMaster,
                LblUnitSlave1, LblSoftVerSlave1, LblSoftVerSlave1Disp,
                LblTecVerSlave1, LblTecVerSlave1Disp, DgvStatusSlave1,
                LblUnitSlave2, LblSoftVerSlave2, LblSoftVerSlave2Disp,
                LblTecVerSlave2, LblTecVerSlave2Disp, DgvStatusSlave2,
                LblUnitSlave3, LblSoftVerSlave3, LblSoftVerSlave3Disp,
                LblTecVerSlave3, LblTecVerSlave3Disp, DgvStatusSlave3);
            panel.SetFlowBreak(DgvStatusMaster, true);
            panel.SetFlowBreak(DgvStatusSlave1, true);
            panel.SetFlowBreak(DgvStatusSlave2, true);
            panel.SetFlowBreak(DgvStatusSlave3, true);
            Controls.Add(panel);
            Name = nameof(FormConnectStatusBlfp);
            Text = nameof(FormConnectStatusBlfp);
            ClientSize = new Size(800, 700);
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
