/*
 * Language choice dialog: a combo box and a confirm button in one flow panel, with no combo items
 * added here.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormLanguage : Form
    {
        public ComboBox CbLanguage;
        public Button BtnLanguageConfirm;

        public FormLanguage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            CbLanguage = FormControls.Create<ComboBox>(nameof(CbLanguage));
            BtnLanguageConfirm = FormControls.Create<Button>(nameof(BtnLanguageConfirm));
            Controls.Add(FormControls.Flow(
                CbLanguage, BtnLanguageConfirm));
            Name = nameof(FormLanguage);
            Text = nameof(FormLanguage);
            ClientSize = new Size(300, 120);
        }
    }
}
