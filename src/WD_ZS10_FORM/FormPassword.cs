/*
 * Password dialog: input is masked with '*', Enter presses OK, and Esc or Cancel closes it with
 * DialogResult.Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormPassword : Form
    {
        public TextBox TxtPassword;
        public Button BtnPassOk;
        public Button BtnPassCancel;

        public FormPassword()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            TxtPassword = FormControls.Create<TextBox>(nameof(TxtPassword));
            BtnPassOk = FormControls.Create<Button>(nameof(BtnPassOk));
            BtnPassCancel = FormControls.Create<Button>(nameof(BtnPassCancel));
            TxtPassword.PasswordChar = '*';
            BtnPassCancel.DialogResult = DialogResult.Cancel;
            CancelButton = BtnPassCancel;
            AcceptButton = BtnPassOk;
            Controls.Add(FormControls.Flow(
                TxtPassword, BtnPassOk, BtnPassCancel));
            Name = nameof(FormPassword);
            Text = nameof(FormPassword);
            ClientSize = new Size(300, 120);
        }
    }
}
