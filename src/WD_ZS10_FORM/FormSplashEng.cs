/*
 * Second empty 400 x 250 pixel splash form, set up like FormSplash but with its own name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormSplashEng : Form
    {
        public FormSplashEng()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Name = nameof(FormSplashEng);
            Text = nameof(FormSplashEng);
            ClientSize = new Size(400, 250);
        }
    }
}
