using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormLogDisplay : Form
    {
        public ListView LvLogList;
        public Button BtnLogSave;

        public FormLogDisplay()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LvLogList = FormControls.Create<ListView>(nameof(LvLogList));
            BtnLogSave = FormControls.Create<Button>(nameof(BtnLogSave));
            // The code adds the two columns (j(hu*)).
            LvLogList.View = View.Details;
            LvLogList.Size = new Size(640, 400);
            Controls.Add(FormControls.Flow(
                LvLogList, BtnLogSave));
            Name = nameof(FormLogDisplay);
            Text = nameof(FormLogDisplay);
            ClientSize = new Size(700, 500);
        }
    }
}
