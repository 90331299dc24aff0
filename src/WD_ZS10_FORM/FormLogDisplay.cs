/*
 * Log window: a details-view list of 640 x 400 pixels above the read, save, clear, model info and
 * close buttons, all stacked in one flow panel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormLogDisplay : Form
    {
        public ListView LvLogList;
        public Button BtnLogRead;
        public Button BtnLogSave;
        public Button BtnLogClear;
        public Button BtnModelInfo;
        public Button BtnLogClose;

        public FormLogDisplay()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LvLogList = FormControls.Create<ListView>(nameof(LvLogList));
            BtnLogRead = FormControls.Create<Button>(nameof(BtnLogRead));
            BtnLogSave = FormControls.Create<Button>(nameof(BtnLogSave));
            BtnLogClear = FormControls.Create<Button>(nameof(BtnLogClear));
            BtnModelInfo = FormControls.Create<Button>(nameof(BtnModelInfo));
            BtnLogClose = FormControls.Create<Button>(nameof(BtnLogClose));
            // The code adds the two columns (InitLogDisplay).
            LvLogList.View = View.Details;
            LvLogList.Size = new Size(640, 400);
            Controls.Add(FormControls.Flow(
                LvLogList, BtnLogRead, BtnLogSave, BtnLogClear, BtnModelInfo, BtnLogClose));
            Name = nameof(FormLogDisplay);
            Text = nameof(FormLogDisplay);
            ClientSize = new Size(700, 500);
        }
    }
}
