using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormFirmwareUpdateLine : Form
    {
        public Button BtnLineUpdate;
        public Button BtnLineClose;
        public Button BtnLineBrowse;
        public Button BtnLineRefresh;

        public FormFirmwareUpdateLine()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            // One button for each handler of the line update (OnLine*Click).
            BtnLineUpdate = FormControls.Create<Button>(nameof(BtnLineUpdate));
            BtnLineClose = FormControls.Create<Button>(nameof(BtnLineClose));
            BtnLineBrowse = FormControls.Create<Button>(nameof(BtnLineBrowse));
            BtnLineRefresh = FormControls.Create<Button>(nameof(BtnLineRefresh));
            Controls.Add(FormControls.Flow(
                BtnLineUpdate, BtnLineClose, BtnLineBrowse, BtnLineRefresh));
            Name = nameof(FormFirmwareUpdateLine);
            Text = nameof(FormFirmwareUpdateLine);
            ClientSize = new Size(600, 400);
        }
    }
}
