/*
 * Builds a form in code with two full-row-select grids and four buttons, all held in public fields
 * and laid out through FormControls.Flow.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormTermRegistRadio : Form
    {
        public DataGridView DgvRadioList;
        public DataGridView DgvRadioSet;
        public Button BtnRadioRegister;
        public Button BtnRadioRemove;
        public Button BtnRadioClear;
        public Button BtnRadioClose;

        /// <summary>
        /// Every public field stays null until InitializeComponent runs.
        /// </summary>
        public FormTermRegistRadio()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            // The code names no control of this form; these are the ones its handlers need.
            DgvRadioList = FormControls.Create<DataGridView>(nameof(DgvRadioList));
            DgvRadioSet = FormControls.Create<DataGridView>(nameof(DgvRadioSet));
            BtnRadioRegister = FormControls.Create<Button>(nameof(BtnRadioRegister));
            BtnRadioRemove = FormControls.Create<Button>(nameof(BtnRadioRemove));
            BtnRadioClear = FormControls.Create<Button>(nameof(BtnRadioClear));
            BtnRadioClose = FormControls.Create<Button>(nameof(BtnRadioClose));
            foreach (DataGridView grid in new[] { DgvRadioList, DgvRadioSet })
            {
                FormControls.ReadOnlyGrid(grid, 2);
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            Controls.Add(FormControls.Flow(
                DgvRadioList, DgvRadioSet, BtnRadioRegister, BtnRadioRemove, BtnRadioClear, BtnRadioClose));
            Name = nameof(FormTermRegistRadio);
            Text = nameof(FormTermRegistRadio);
            ClientSize = new Size(600, 400);
        }
    }
}
