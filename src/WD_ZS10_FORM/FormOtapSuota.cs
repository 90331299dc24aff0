/*
 * Terminal write window: reload, open, write and close buttons, a write-all box and a grid of
 * exactly twelve rows with no blank new row, in one flow panel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormOtapSuota : Form
    {
        public Button BtnListReload;
        public Button BtnFileOpen;
        public Label LblFileName;
        public Button BtnOtapWrite;
        public CheckBox ChkWriteAll;
        public DataGridView DgvTerminalList;
        public Button BtnClose;

        public FormOtapSuota()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            BtnListReload = FormControls.Create<Button>(nameof(BtnListReload));
            BtnFileOpen = FormControls.Create<Button>(nameof(BtnFileOpen));
            LblFileName = FormControls.Create<Label>(nameof(LblFileName));
            BtnOtapWrite = FormControls.Create<Button>(nameof(BtnOtapWrite));
            ChkWriteAll = FormControls.Create<CheckBox>(nameof(ChkWriteAll));
            DgvTerminalList = FormControls.Create<DataGridView>(nameof(DgvTerminalList));
            BtnClose = FormControls.Create<Button>(nameof(BtnClose));
            // An empty file name means no file is chosen (UpdateOtapWriteButton).
            LblFileName.Text = "";
            // 12 terminal rows; column 4 is the write selection box.
            FormControls.AddColumns(DgvTerminalList, 4);
            DgvTerminalList.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Column4", HeaderText = "Column4" });
            DgvTerminalList.AllowUserToAddRows = false;
            DgvTerminalList.Rows.Add(12);
            DgvTerminalList.Size = new Size(640, 330);
            Controls.Add(FormControls.Flow(
                BtnListReload, BtnFileOpen, LblFileName, BtnOtapWrite, ChkWriteAll, DgvTerminalList,
                BtnClose));
            Name = nameof(FormOtapSuota);
            Text = nameof(FormOtapSuota);
            ClientSize = new Size(700, 500);
        }
    }
}
