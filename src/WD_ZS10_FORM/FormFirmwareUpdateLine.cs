using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormFirmwareUpdateLine : Form
    {
        public FormFirmwareUpdateLine()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Name = nameof(FormFirmwareUpdateLine);
            Text = nameof(FormFirmwareUpdateLine);
            ClientSize = new Size(600, 400);
        }
    }
}
