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
        public Label LblStatus;
        public DataGridView DgvUnitResults;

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
            // The message id of the current step (ShowStepMessage, ShowModeFourStepMessage) and one row per unit: its number and
            // its recorded result (3 ok, 4 failed).
            LblStatus = FormControls.Create<Label>(nameof(LblStatus));
            DgvUnitResults = FormControls.Create<DataGridView>(nameof(DgvUnitResults));
            FormControls.ReadOnlyGrid(DgvUnitResults, 2);
            DgvUnitResults.Size = new Size(560, 250);
            Controls.Add(FormControls.Flow(
                TxtProcCode, TxtExitCode, ChkDone, LblIdInfo, LblStatus, DgvUnitResults));
            Name = nameof(FormCommUpdate);
            Text = nameof(FormCommUpdate);
            ClientSize = new Size(600, 400);
        }
    }
}
