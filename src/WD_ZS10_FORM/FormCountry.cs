using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormCountry : Form
    {
        public ComboBox CbCountry;
        public Button BtnCountryConfirm;

        public FormCountry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combo box gets no items here, so it starts empty with nothing selected.
        /// </summary>
        private void InitializeComponent()
        {
            CbCountry = FormControls.Create<ComboBox>(nameof(CbCountry));
            BtnCountryConfirm = FormControls.Create<Button>(nameof(BtnCountryConfirm));
            Controls.Add(FormControls.Flow(
                CbCountry, BtnCountryConfirm));
            Name = nameof(FormCountry);
            Text = nameof(FormCountry);
            ClientSize = new Size(300, 120);
        }
    }
}
