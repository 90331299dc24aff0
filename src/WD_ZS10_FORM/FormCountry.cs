using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormCountry : Form
    {
        public ComboBox CbCountry;

        public FormCountry()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            CbCountry = FormControls.Create<ComboBox>(nameof(CbCountry));
            Controls.Add(FormControls.Flow(
                CbCountry));
            Name = nameof(FormCountry);
            Text = nameof(FormCountry);
            ClientSize = new Size(300, 120);
        }
    }
}
