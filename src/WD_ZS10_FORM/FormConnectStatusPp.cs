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

        /// <summary>
        /// A single unit block, so the client area is 230 high rather than the 700 of the four-unit
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel panel = FormControls.Flow();
            FormControls.AddUnitStatus(panel, "Pp", out LblUnitPp, out LblSoftVerPp, out LblSoftVerPpDisp, out LblTecVerPp, out LblTecVerPpDisp, out DgvStatusPp);
            Controls.Add(panel);
            Name = nameof(FormConnectStatusPp);
            Text = nameof(FormConnectStatusPp);
            ClientSize = new Size(800, 230);
        }
    }
}
