/*
 * Version display dialog whose one button is both accept and cancel, so Enter, Esc or a click all
 * close it with OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormProductInfo : Form
    {
        public Label LblProductVersion;
        public Button BtnProductInfoClose;

        public FormProductInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LblProductVersion = FormControls.Create<Label>(nameof(LblProductVersion));
            BtnProductInfoClose = FormControls.Create<Button>(nameof(BtnProductInfoClose));
            BtnProductInfoClose.DialogResult = DialogResult.OK;
            AcceptButton = BtnProductInfoClose;
            CancelButton = BtnProductInfoClose;
            Controls.Add(FormControls.Flow(
                LblProductVersion, BtnProductInfoClose));
            Name = nameof(FormProductInfo);
            Text = nameof(FormProductInfo);
            ClientSize = new Size(600, 400);
        }
    }
}
