using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormLogDisplay : Form
    {
        public ListView LvLogList;
        public Button BtnLogSave;
        public Button BtnLogE;
        public Button BtnLogD;
        public Button BtnLogC;
        public Button BtnLogB;

        public FormLogDisplay()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LvLogList = FormControls.Create<ListView>(nameof(LvLogList));
            BtnLogSave = FormControls.Create<Button>(nameof(BtnLogSave));
            // One button for each of the other log handlers (hu.a e, d, c, b).
            BtnLogE = FormControls.Create<Button>(nameof(BtnLogE));
            BtnLogD = FormControls.Create<Button>(nameof(BtnLogD));
            BtnLogC = FormControls.Create<Button>(nameof(BtnLogC));
            BtnLogB = FormControls.Create<Button>(nameof(BtnLogB));
            // The code adds the two columns (j(hu*)).
            LvLogList.View = View.Details;
            LvLogList.Size = new Size(640, 400);
            Controls.Add(FormControls.Flow(
                LvLogList, BtnLogSave, BtnLogE, BtnLogD, BtnLogC, BtnLogB));
            Name = nameof(FormLogDisplay);
            Text = nameof(FormLogDisplay);
            ClientSize = new Size(700, 500);
        }
    }
}
