using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormModelInfo : Form
    {
        public FormModelInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Name = nameof(FormModelInfo);
            Text = nameof(FormModelInfo);
            ClientSize = new Size(600, 400);
        }
    }
}
