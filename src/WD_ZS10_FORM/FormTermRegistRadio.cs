using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormTermRegistRadio : Form
    {
        public FormTermRegistRadio()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Name = nameof(FormTermRegistRadio);
            Text = nameof(FormTermRegistRadio);
            ClientSize = new Size(600, 400);
        }
    }
}
