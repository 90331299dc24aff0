using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormCommUpdate : Form
    {
        public TextBox TxtProcCode;
        public TextBox TxtExitCode;
        public CheckBox ChkDone;
        public Label LblIdInfo;

        public FormCommUpdate()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            TxtProcCode = FormControls.Create<TextBox>(nameof(TxtProcCode));
            TxtExitCode = FormControls.Create<TextBox>(nameof(TxtExitCode));
            ChkDone = FormControls.Create<CheckBox>(nameof(ChkDone));
            LblIdInfo = FormControls.Create<Label>(nameof(LblIdInfo));
            // Shown by the code when the exit code is 500.
            LblIdInfo.Visible = false;
            Controls.Add(FormControls.Flow(
                TxtProcCode, TxtExitCode, ChkDone, LblIdInfo));
            Name = nameof(FormCommUpdate);
            Text = nameof(FormCommUpdate);
            ClientSize = new Size(600, 400);
        }
    }
}
