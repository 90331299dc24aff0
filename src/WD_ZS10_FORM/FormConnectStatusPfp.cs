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

        /// <summary>
        /// A single unit block, so the client area is 230 high rather than the 700 of the four-unit
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel panel = FormControls.Flow();
            FormControls.AddUnitStatus(panel, "Pfp", out LblUnitPfp, out LblSoftVerPfp, out LblSoftVerPfpDisp, out LblTecVerPfp, out LblTecVerPfpDisp, out DgvStatusPfp);
            Controls.Add(panel);
            Name = nameof(FormConnectStatusPfp);
            Text = nameof(FormConnectStatusPfp);
            ClientSize = new Size(800, 230);
        }
    }
}
