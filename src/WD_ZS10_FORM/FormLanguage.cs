using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormLanguage : Form
    {
        public ComboBox CbLanguage;

        public FormLanguage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            CbLanguage = FormControls.Create<ComboBox>(nameof(CbLanguage));
            Controls.Add(FormControls.Flow(
                CbLanguage));
            Name = nameof(FormLanguage);
            Text = nameof(FormLanguage);
            ClientSize = new Size(300, 120);
        }
    }
}
