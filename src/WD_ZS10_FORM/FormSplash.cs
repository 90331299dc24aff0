/*
 * Empty 400 x 250 pixel splash form that only sets its name, title and size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormSplash : Form
    {
        public FormSplash()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Name = nameof(FormSplash);
            Text = nameof(FormSplash);
            ClientSize = new Size(400, 250);
        }
    }
}
