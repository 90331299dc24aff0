using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormProductInfo : Form
    {
        public FormProductInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Name = nameof(FormProductInfo);
            Text = nameof(FormProductInfo);
            ClientSize = new Size(600, 400);
        }
    }
}
