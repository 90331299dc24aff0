using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormProductInfo : Form
    {
        public Label LblProductVersion;

        public FormProductInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LblProductVersion = FormControls.Create<Label>(nameof(LblProductVersion));
            Controls.Add(FormControls.Flow(
                LblProductVersion));
            Name = nameof(FormProductInfo);
            Text = nameof(FormProductInfo);
            ClientSize = new Size(600, 400);
        }
    }
}
