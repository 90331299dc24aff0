/*
 * Small menu form that puts two buttons, radio update and line update, in one flow panel; no
 * handlers are attached here.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormFirmUpdateMenu : Form
    {
        public Button BtnUpdateRadio;
        public Button BtnUpdateLine;

        public FormFirmUpdateMenu()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            BtnUpdateRadio = FormControls.Create<Button>(nameof(BtnUpdateRadio));
            BtnUpdateLine = FormControls.Create<Button>(nameof(BtnUpdateLine));
            Controls.Add(FormControls.Flow(
                BtnUpdateRadio, BtnUpdateLine));
            Name = nameof(FormFirmUpdateMenu);
            Text = nameof(FormFirmUpdateMenu);
            ClientSize = new Size(300, 120);
        }
    }
}
