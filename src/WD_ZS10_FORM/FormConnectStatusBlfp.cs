using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormConnectStatusBlfp : Form
    {
        /// <summary>
        /// Six controls per unit block, each assigned through an out parameter of AddUnitStatus, so
        /// they are set only once InitializeComponent has run.
        /// </summary>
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

        /// <summary>
        /// Adds four unit blocks, Master then Slave1 to Slave3, to one flow panel. The 700 client
        /// height leaves room for the four blocks.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel panel = FormControls.Flow();
            FormControls.AddUnitStatus(panel, "Master", out LblUnitMaster, out LblSoftVerMaster, out LblSoftVerMasterDisp, out LblTecVerMaster, out LblTecVerMasterDisp, out DgvStatusMaster);
            FormControls.AddUnitStatus(panel, "Slave1", out LblUnitSlave1, out LblSoftVerSlave1, out LblSoftVerSlave1Disp, out LblTecVerSlave1, out LblTecVerSlave1Disp, out DgvStatusSlave1);
            FormControls.AddUnitStatus(panel, "Slave2", out LblUnitSlave2, out LblSoftVerSlave2, out LblSoftVerSlave2Disp, out LblTecVerSlave2, out LblTecVerSlave2Disp, out DgvStatusSlave2);
            FormControls.AddUnitStatus(panel, "Slave3", out LblUnitSlave3, out LblSoftVerSlave3, out LblSoftVerSlave3Disp, out LblTecVerSlave3, out LblTecVerSlave3Disp, out DgvStatusSlave3);
            Controls.Add(panel);
            Name = nameof(FormConnectStatusBlfp);
            Text = nameof(FormConnectStatusBlfp);
            ClientSize = new Size(800, 700);
        }
    }
}
