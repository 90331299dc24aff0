/*
 * Builds a small form in code with two buttons, held in public fields and laid out through
 * FormControls.Flow.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormTermRegistMenu : Form
    {
        public Button BtnRegistRadio;
        public Button BtnRegistLine;

        public FormTermRegistMenu()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            BtnRegistRadio = FormControls.Create<Button>(nameof(BtnRegistRadio));
            BtnRegistLine = FormControls.Create<Button>(nameof(BtnRegistLine));
            Controls.Add(FormControls.Flow(
                BtnRegistRadio, BtnRegistLine));
            Name = nameof(FormTermRegistMenu);
            Text = nameof(FormTermRegistMenu);
            ClientSize = new Size(300, 120);
        }
    }
}
