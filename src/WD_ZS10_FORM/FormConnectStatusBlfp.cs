using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormConnectStatusBlfp : Form
    {
        public Label LblSoftVerMasterDisp;
        public Label LblTecVerMasterDisp;
        public DataGridView DgvStatusMaster;
        public Label LblSoftVerSlave1Disp;
        public Label LblTecVerSlave1Disp;
        public DataGridView DgvStatusSlave1;
        public Label LblSoftVerSlave2Disp;
        public Label LblTecVerSlave2Disp;
        public DataGridView DgvStatusSlave2;
        public Label LblSoftVerSlave3Disp;
        public Label LblTecVerSlave3Disp;
        public DataGridView DgvStatusSlave3;

        public FormConnectStatusBlfp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LblSoftVerMasterDisp = FormControls.Create<Label>(nameof(LblSoftVerMasterDisp));
            LblTecVerMasterDisp = FormControls.Create<Label>(nameof(LblTecVerMasterDisp));
            DgvStatusMaster = FormControls.Create<DataGridView>(nameof(DgvStatusMaster));
            LblSoftVerSlave1Disp = FormControls.Create<Label>(nameof(LblSoftVerSlave1Disp));
            LblTecVerSlave1Disp = FormControls.Create<Label>(nameof(LblTecVerSlave1Disp));
            DgvStatusSlave1 = FormControls.Create<DataGridView>(nameof(DgvStatusSlave1));
            LblSoftVerSlave2Disp = FormControls.Create<Label>(nameof(LblSoftVerSlave2Disp));
            LblTecVerSlave2Disp = FormControls.Create<Label>(nameof(LblTecVerSlave2Disp));
            DgvStatusSlave2 = FormControls.Create<DataGridView>(nameof(DgvStatusSlave2));
            LblSoftVerSlave3Disp = FormControls.Create<Label>(nameof(LblSoftVerSlave3Disp));
            LblTecVerSlave3Disp = FormControls.Create<Label>(nameof(LblTecVerSlave3Disp));
            DgvStatusSlave3 = FormControls.Create<DataGridView>(nameof(DgvStatusSlave3));
            // Value displays start empty; the code fills them.
            LblSoftVerMasterDisp.Text = "";
            LblTecVerMasterDisp.Text = "";
            LblSoftVerSlave1Disp.Text = "";
            LblTecVerSlave1Disp.Text = "";
            LblSoftVerSlave2Disp.Text = "";
            LblTecVerSlave2Disp.Text = "";
            LblSoftVerSlave3Disp.Text = "";
            LblTecVerSlave3Disp.Text = "";
            Controls.Add(FormControls.Flow(
                LblSoftVerMasterDisp, LblTecVerMasterDisp, DgvStatusMaster, LblSoftVerSlave1Disp,
                LblTecVerSlave1Disp, DgvStatusSlave1, LblSoftVerSlave2Disp, LblTecVerSlave2Disp,
                DgvStatusSlave2, LblSoftVerSlave3Disp, LblTecVerSlave3Disp, DgvStatusSlave3));
            Name = nameof(FormConnectStatusBlfp);
            Text = nameof(FormConnectStatusBlfp);
            ClientSize = new Size(800, 700);
        }
    }
}
