using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormConnectStatusPfp : Form
    {
        public FormConnectStatusPfp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Name = nameof(FormConnectStatusPfp);
            Text = nameof(FormConnectStatusPfp);
            ClientSize = new Size(600, 400);
        }
    }
}
