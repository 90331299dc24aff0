using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormConnectStatusPp : Form
    {
        public FormConnectStatusPp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Name = nameof(FormConnectStatusPp);
            Text = nameof(FormConnectStatusPp);
            ClientSize = new Size(600, 400);
        }
    }
}
