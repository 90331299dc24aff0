/*
 * Line firmware update window: update, close, browse and refresh buttons, the file-name label and
 * the unit grid prepared by FormControls.ReadOnlyGrid, stacked in one flow panel.
 */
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
        public Label LblLineFileName;
        public DataGridView DgvLineUnits;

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
            // The chosen firmware file and one row per line unit: number, state, update result.
            LblLineFileName = FormControls.Create<Label>(nameof(LblLineFileName));
            LblLineFileName.Text = "";
            DgvLineUnits = FormControls.Create<DataGridView>(nameof(DgvLineUnits));
            FormControls.ReadOnlyGrid(DgvLineUnits, 3);
            DgvLineUnits.Size = new Size(560, 300);
            Controls.Add(FormControls.Flow(
                BtnLineUpdate, BtnLineClose, BtnLineBrowse, BtnLineRefresh, LblLineFileName, DgvLineUnits));
            Name = nameof(FormFirmwareUpdateLine);
            Text = nameof(FormFirmwareUpdateLine);
            ClientSize = new Size(600, 400);
        }
    }
}
