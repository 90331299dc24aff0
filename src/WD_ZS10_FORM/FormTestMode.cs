/*
 * Builds a form in code holding labels, combo boxes, NudCustom fields, buttons and two text boxes,
 * all held in public fields. Each control is created by name, and then all of them are added
 * through a single FormControls.Flow call in the order the fields are declared.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormTestMode : Form
    {
        /// <summary>
        /// Each label is placed directly before the combo box that follows it here.
        /// </summary>
        public Label LblModeDectMode;
        public ComboBox CbModeDectMode;
        public Label LblSlotChNum;
        public ComboBox CbSlotChNum;
        public Label LblSlotOutputControl;
        public ComboBox CbSlotOutputControl;
        public Label LblSlotAnntena;
        public ComboBox CbSlotAnntena;
        public Label LblSlotTransmitData;
        public ComboBox CbSlotTransmitData;
        public Label LblSlotSlotLen;
        public ComboBox CbSlotSlotLen;
        public ComboBox CbRfTestFunction;
        public Button BtnRfTestStart;
        public Button BtnRfTestStop;
        public Button BtnRfTestApply;
        public Label LblRfTestCurrentValue;
        public Label LblRfTestCurrentValueDisp;
        public Label LblRfTestTuningValue;
        /// <summary>
        /// NudCustom here and in the two memory-test fields below.
        /// </summary>
        public NudCustom NudRfTestTuningValueDisp;
        public Label LblRfTestTuningValueDisp;
        public ComboBox CbMmTestFunction;
        public Button BtnMmTestStart;
        public Button BtnMmTestStop;
        public ComboBox CbMemTestDevice;
        public NudCustom NudMemTestAddress;
        public NudCustom NudMemTestData;
        public Button BtnMemTestRead;
        public Button BtnMemTestWrite;
        public Button BtnModelRead;
        public Button BtnModelWrite;
        public ComboBox CbInitResetFunction;
        public Button BtnInitResetExecute;
        public TextBox TxtRfpiDisp;
        public TextBox TxtIpeiDisp;
        public Button BtnClose;

        /// <summary>
        /// Every public field stays null until InitializeComponent runs.
        /// </summary>
        public FormTestMode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A control created here but left out of the Flow call is never added to the form, so a
        /// new field must be passed to Flow as well.
        /// </summary>
        private void InitializeComponent()
        {
            LblModeDectMode = FormControls.Create<Label>(nameof(LblModeDectMode));
            CbModeDectMode = FormControls.Create<ComboBox>(nameof(CbModeDectMode));
            LblSlotChNum = FormControls.Create<Label>(nameof(LblSlotChNum));
            CbSlotChNum = FormControls.Create<ComboBox>(nameof(CbSlotChNum));
            LblSlotOutputControl = FormControls.Create<Label>(nameof(LblSlotOutputControl));
            CbSlotOutputControl = FormControls.Create<ComboBox>(nameof(CbSlotOutputControl));
            LblSlotAnntena = FormControls.Create<Label>(nameof(LblSlotAnntena));
            CbSlotAnntena = FormControls.Create<ComboBox>(nameof(CbSlotAnntena));
            LblSlotTransmitData = FormControls.Create<Label>(nameof(LblSlotTransmitData));
            CbSlotTransmitData = FormControls.Create<ComboBox>(nameof(CbSlotTransmitData));
            LblSlotSlotLen = FormControls.Create<Label>(nameof(LblSlotSlotLen));
            CbSlotSlotLen = FormControls.Create<ComboBox>(nameof(CbSlotSlotLen));
            CbRfTestFunction = FormControls.Create<ComboBox>(nameof(CbRfTestFunction));
            BtnRfTestStart = FormControls.Create<Button>(nameof(BtnRfTestStart));
            BtnRfTestStop = FormControls.Create<Button>(nameof(BtnRfTestStop));
            BtnRfTestApply = FormControls.Create<Button>(nameof(BtnRfTestApply));
            LblRfTestCurrentValue = FormControls.Create<Label>(nameof(LblRfTestCurrentValue));
            LblRfTestCurrentValueDisp = FormControls.Create<Label>(nameof(LblRfTestCurrentValueDisp));
            LblRfTestTuningValue = FormControls.Create<Label>(nameof(LblRfTestTuningValue));
            NudRfTestTuningValueDisp = FormControls.Create<NudCustom>(nameof(NudRfTestTuningValueDisp));
            LblRfTestTuningValueDisp = FormControls.Create<Label>(nameof(LblRfTestTuningValueDisp));
            CbMmTestFunction = FormControls.Create<ComboBox>(nameof(CbMmTestFunction));
            BtnMmTestStart = FormControls.Create<Button>(nameof(BtnMmTestStart));
            BtnMmTestStop = FormControls.Create<Button>(nameof(BtnMmTestStop));
            CbMemTestDevice = FormControls.Create<ComboBox>(nameof(CbMemTestDevice));
            NudMemTestAddress = FormControls.Create<NudCustom>(nameof(NudMemTestAddress));
            NudMemTestData = FormControls.Create<NudCustom>(nameof(NudMemTestData));
            BtnMemTestRead = FormControls.Create<Button>(nameof(BtnMemTestRead));
            BtnMemTestWrite = FormControls.Create<Button>(nameof(BtnMemTestWrite));
            BtnModelRead = FormControls.Create<Button>(nameof(BtnModelRead));
            BtnModelWrite = FormControls.Create<Button>(nameof(BtnModelWrite));
            CbInitResetFunction = FormControls.Create<ComboBox>(nameof(CbInitResetFunction));
            BtnInitResetExecute = FormControls.Create<Button>(nameof(BtnInitResetExecute));
            TxtRfpiDisp = FormControls.Create<TextBox>(nameof(TxtRfpiDisp));
            TxtIpeiDisp = FormControls.Create<TextBox>(nameof(TxtIpeiDisp));
            BtnClose = FormControls.Create<Button>(nameof(BtnClose));
            // Value displays start empty; the code fills them.
            LblRfTestCurrentValueDisp.Text = "";
            LblRfTestTuningValueDisp.Text = "";
            Controls.Add(FormControls.Flow(
                LblModeDectMode, CbModeDectMode, LblSlotChNum, CbSlotChNum, LblSlotOutputControl,
                CbSlotOutputControl, LblSlotAnntena, CbSlotAnntena, LblSlotTransmitData, CbSlotTransmitData,
                LblSlotSlotLen, CbSlotSlotLen, CbRfTestFunction, BtnRfTestStart, BtnRfTestStop,
                BtnRfTestApply, LblRfTestCurrentValue, LblRfTestCurrentValueDisp, LblRfTestTuningValue,
                NudRfTestTuningValueDisp, LblRfTestTuningValueDisp, CbMmTestFunction, BtnMmTestStart,
                BtnMmTestStop, CbMemTestDevice, NudMemTestAddress, NudMemTestData, BtnMemTestRead,
                BtnMemTestWrite, BtnModelRead, BtnModelWrite, CbInitResetFunction, BtnInitResetExecute,
                TxtRfpiDisp, TxtIpeiDisp, BtnClose));
            Name = nameof(FormTestMode);
            Text = nameof(FormTestMode);
            ClientSize = new Size(700, 400);
        }
    }
}
