/*
 * Model info window: a headerless details list with one 540-pixel column, and a read button, in
 * one flow panel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormModelInfo : Form
    {
        public ListView LvModelInfo;
        public Button BtnModelInfoRead;

        public FormModelInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LvModelInfo = FormControls.Create<ListView>(nameof(LvModelInfo));
            BtnModelInfoRead = FormControls.Create<Button>(nameof(BtnModelInfoRead));
            LvModelInfo.View = View.Details;
            LvModelInfo.HeaderStyle = ColumnHeaderStyle.None;
            LvModelInfo.Columns.Add("", 540);
            LvModelInfo.Size = new Size(560, 320);
            Controls.Add(FormControls.Flow(LvModelInfo, BtnModelInfoRead));
            Name = nameof(FormModelInfo);
            Text = nameof(FormModelInfo);
            ClientSize = new Size(600, 400);
        }
    }
}
