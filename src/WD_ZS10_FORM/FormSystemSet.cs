/*
 * Builds a tabbed settings form and exposes every control as a public field. InitializeComponent
 * first creates each control through FormControls and then hands the controls to the tab pages.
 * Most pages are plain flow panels, but the first two are fixed-pixel grids drawn by
 * LayoutFunctionButtons and LayoutSystemGroups. Both grid builders size their cells through
 * PlaceCell and share CellWidth, CheckWidth and RowHeight, so changing one constant moves both
 * grids. The builders read the control fields, so they run last, after every control exists.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormSystemSet : Form
    {
        /// <summary>
        /// Width in pixels of a single grid cell. It is used for each function-grid column except
        /// Group, and for the head column of the system-group grid.
        /// </summary>
        private const int CellWidth = 190;
        /// <summary>
        /// Width of one check-box slot. A group cell is 4 * 190 = 760 pixels wide, and check box n
        /// starts n * 190 pixels into it, plus a 2-pixel inset.
        /// </summary>
        private const int CheckWidth = 190;
        /// <summary>
        /// Height of every cell. Rows are stepped by RowHeight - 1 = 20 pixels, so the bottom
        /// border of one row falls on the top border of the next and draws as a single line.
        /// </summary>
        private const int RowHeight = 21;

        /// <summary>
        /// Hidden drop-down list placed first on the function-button panel. Nothing in this file
        /// positions it or makes it visible.
        /// </summary>
        public ComboBox CbFuncCommon;
        /// <summary>
        /// Function-button grid labels, one per button and press and per column suffix.
        /// LayoutFunctionButtons arranges them as six rows of eight bordered cells.
        /// </summary>
        public Label LblFuncBtn1Short_Key;
        public Label LblFuncBtn1Short_Func;
        public Label LblFuncBtn1Short_Ptt;
        public Label LblFuncBtn1Short_Group;
        public Label LblFuncBtn1Short_CtrlPoint;
        public Label LblFuncBtn1Short_ExtRadio;
        public Label LblFuncBtn1Short_Broad;
        public Label LblFuncBtn1Short_BroadRecv;
        public Label LblFuncBtn1Long_Key;
        public Label LblFuncBtn1Long_Func;
        public Label LblFuncBtn1Long_Ptt;
        public Label LblFuncBtn1Long_Group;
        public Label LblFuncBtn1Long_CtrlPoint;
        public Label LblFuncBtn1Long_ExtRadio;
        public Label LblFuncBtn1Long_Broad;
        public Label LblFuncBtn1Long_BroadRecv;
        public Label LblFuncBtn2Short_Key;
        public Label LblFuncBtn2Short_Func;
        public Label LblFuncBtn2Short_Ptt;
        public Label LblFuncBtn2Short_Group;
        public Label LblFuncBtn2Short_CtrlPoint;
        public Label LblFuncBtn2Short_ExtRadio;
        public Label LblFuncBtn2Short_Broad;
        public Label LblFuncBtn2Short_BroadRecv;
        public Label LblFuncBtn2Long_Key;
        public Label LblFuncBtn2Long_Func;
        public Label LblFuncBtn2Long_Ptt;
        public Label LblFuncBtn2Long_Group;
        public Label LblFuncBtn2Long_CtrlPoint;
        public Label LblFuncBtn2Long_ExtRadio;
        public Label LblFuncBtn2Long_Broad;
        public Label LblFuncBtn2Long_BroadRecv;
        public Label LblFuncBtn3Short_Key;
        public Label LblFuncBtn3Short_Func;
        public Label LblFuncBtn3Short_Ptt;
        public Label LblFuncBtn3Short_Group;
        public Label LblFuncBtn3Short_CtrlPoint;
        public Label LblFuncBtn3Short_ExtRadio;
        public Label LblFuncBtn3Short_Broad;
        public Label LblFuncBtn3Short_BroadRecv;
        public Label LblFuncBtn3Long_Key;
        public Label LblFuncBtn3Long_Func;
        public Label LblFuncBtn3Long_Ptt;
        public Label LblFuncBtn3Long_Group;
        public Label LblFuncBtn3Long_CtrlPoint;
        public Label LblFuncBtn3Long_ExtRadio;
        public Label LblFuncBtn3Long_Broad;
        public Label LblFuncBtn3Long_BroadRecv;
        /// <summary>
        /// Text boxes for the same grid cells except the Key and Group columns. Each one gets its
        /// label's rectangle and sits behind that label.
        /// </summary>
        public TextBox TxtFuncBtn1Short_Func;
        public TextBox TxtFuncBtn1Short_Ptt;
        public TextBox TxtFuncBtn1Short_CtrlPoint;
        public TextBox TxtFuncBtn1Short_ExtRadio;
        public TextBox TxtFuncBtn1Short_Broad;
        public TextBox TxtFuncBtn1Short_BroadRecv;
        public TextBox TxtFuncBtn1Long_Func;
        public TextBox TxtFuncBtn1Long_Ptt;
        public TextBox TxtFuncBtn1Long_CtrlPoint;
        public TextBox TxtFuncBtn1Long_ExtRadio;
        public TextBox TxtFuncBtn1Long_Broad;
        public TextBox TxtFuncBtn1Long_BroadRecv;
        public TextBox TxtFuncBtn2Short_Func;
        public TextBox TxtFuncBtn2Short_Ptt;
        public TextBox TxtFuncBtn2Short_CtrlPoint;
        public TextBox TxtFuncBtn2Short_ExtRadio;
        public TextBox TxtFuncBtn2Short_Broad;
        public TextBox TxtFuncBtn2Short_BroadRecv;
        public TextBox TxtFuncBtn2Long_Func;
        public TextBox TxtFuncBtn2Long_Ptt;
        public TextBox TxtFuncBtn2Long_CtrlPoint;
        public TextBox TxtFuncBtn2Long_ExtRadio;
        public TextBox TxtFuncBtn2Long_Broad;
        public TextBox TxtFuncBtn2Long_BroadRecv;
        public TextBox TxtFuncBtn3Short_Func;
        public TextBox TxtFuncBtn3Short_Ptt;
        public TextBox TxtFuncBtn3Short_CtrlPoint;
        public TextBox TxtFuncBtn3Short_ExtRadio;
        public TextBox TxtFuncBtn3Short_Broad;
        public TextBox TxtFuncBtn3Short_BroadRecv;
        public TextBox TxtFuncBtn3Long_Func;
        public TextBox TxtFuncBtn3Long_Ptt;
        public TextBox TxtFuncBtn3Long_CtrlPoint;
        public TextBox TxtFuncBtn3Long_ExtRadio;
        public TextBox TxtFuncBtn3Long_Broad;
        public TextBox TxtFuncBtn3Long_BroadRecv;
        /// <summary>
        /// Four check boxes per button and press, drawn inside the Group column of the function
        /// grid.
        /// </summary>
        public CheckBox ChkFuncBtn1Short_Group1;
        public CheckBox ChkFuncBtn1Short_Group2;
        public CheckBox ChkFuncBtn1Short_Group3;
        public CheckBox ChkFuncBtn1Short_Group4;
        public CheckBox ChkFuncBtn1Long_Group1;
        public CheckBox ChkFuncBtn1Long_Group2;
        public CheckBox ChkFuncBtn1Long_Group3;
        public CheckBox ChkFuncBtn1Long_Group4;
        public CheckBox ChkFuncBtn2Short_Group1;
        public CheckBox ChkFuncBtn2Short_Group2;
        public CheckBox ChkFuncBtn2Short_Group3;
        public CheckBox ChkFuncBtn2Short_Group4;
        public CheckBox ChkFuncBtn2Long_Group1;
        public CheckBox ChkFuncBtn2Long_Group2;
        public CheckBox ChkFuncBtn2Long_Group3;
        public CheckBox ChkFuncBtn2Long_Group4;
        public CheckBox ChkFuncBtn3Short_Group1;
        public CheckBox ChkFuncBtn3Short_Group2;
        public CheckBox ChkFuncBtn3Short_Group3;
        public CheckBox ChkFuncBtn3Short_Group4;
        public CheckBox ChkFuncBtn3Long_Group1;
        public CheckBox ChkFuncBtn3Long_Group2;
        public CheckBox ChkFuncBtn3Long_Group3;
        public CheckBox ChkFuncBtn3Long_Group4;
        /// <summary>
        /// System group grid: a header label, then rows A to D, each with a head label and a data
        /// label that has four check boxes over it.
        /// </summary>
        public Label LblSystemGroupHead;
        public Label LblSystemGroup_GrpA_Head;
        public Label LblSystemGroup_GrpB_Head;
        public Label LblSystemGroup_GrpC_Head;
        public Label LblSystemGroup_GrpD_Head;
        public Label LblSystemGroup_GrpA_Data;
        public Label LblSystemGroup_GrpB_Data;
        public Label LblSystemGroup_GrpC_Data;
        public Label LblSystemGroup_GrpD_Data;
        public CheckBox ChkSystemGroup_GrpA_Ch1;
        public CheckBox ChkSystemGroup_GrpA_Ch2;
        public CheckBox ChkSystemGroup_GrpA_Ch3;
        public CheckBox ChkSystemGroup_GrpA_Ch4;
        public CheckBox ChkSystemGroup_GrpB_Ch1;
        public CheckBox ChkSystemGroup_GrpB_Ch2;
        public CheckBox ChkSystemGroup_GrpB_Ch3;
        public CheckBox ChkSystemGroup_GrpB_Ch4;
        public CheckBox ChkSystemGroup_GrpC_Ch1;
        public CheckBox ChkSystemGroup_GrpC_Ch2;
        public CheckBox ChkSystemGroup_GrpC_Ch3;
        public CheckBox ChkSystemGroup_GrpC_Ch4;
        public CheckBox ChkSystemGroup_GrpD_Ch1;
        public CheckBox ChkSystemGroup_GrpD_Ch2;
        public CheckBox ChkSystemGroup_GrpD_Ch3;
        public CheckBox ChkSystemGroup_GrpD_Ch4;
        public Label LblRepTerm;
        public ComboBox CbRepTerm;
        public Label LblConnectModel;
        public ComboBox CbBaseSelect;
        public ComboBox CbEmergencyLink;
        public ComboBox CbOperationMode;
        public ComboBox CbPowerOnGroup;
        public ComboBox CbTermOwnVoiceInput;
        public ComboBox CbVoiceQuality;
        public ComboBox CbVoxSense;
        public CheckBox ChkListningTransA;
        public CheckBox ChkListningTransB;
        public CheckBox ChkListningTransC;
        public CheckBox ChkListningTransD;
        /// <summary>
        /// NudCustom is used the same way as the other controls: created through
        /// FormControls.Create and placed on a flow page.
        /// </summary>
        public NudCustom NudBroadReleaseTime;
        public NudCustom NudEmergencyReleaseTime;
        public NudCustom NudExtControlReleaseTime;
        public NudCustom NudExtRadioReleaseTime;
        public NudCustom NudListningReleaseTime;
        public NudCustom NudToneVolume;
        public NudCustom NudVoiceGuideVolume;
        public NudCustom NudVoxEndDelayTime;
        public ComboBox CbButtonTBBroad;
        public ComboBox CbButtonTBBroadRecept;
        public ComboBox CbButtonTBEndLink;
        public ComboBox CbButtonTBExtRadio;
        public ComboBox CbButtonTBFuncLinkage;
        public ComboBox CbButtonTBStartLink;
        public ComboBox CbButtonTBTalkButtonAction;
        public CheckBox ChkButtonKLButton1;
        public CheckBox ChkButtonKLButton2;
        public CheckBox ChkButtonKLButtonEmer;
        public CheckBox ChkButtonKLKeyLockFunc;
        public CheckBox ChkButtonMABaseSelect;
        public CheckBox ChkButtonMAMicGain;
        public CheckBox ChkButtonMATalkButtonAction;
        public CheckBox ChkButtonMAVoxSenseAdjust;
        public CheckBox ChkButtonTBHoldAnnounceTone;
        public CheckBox ChkButtonTalkButtun;
        public NudCustom NudButtonLongPressTime;
        public NudCustom NudButtonTBHoldOffTime;
        public NudCustom NudButtonTBVoxDelayTime;
        public NudCustom NudButtonTBVoxJudgeTime;
        public NudCustom NudButtonTBVoxSenseAdjust;
        public ComboBox CbExtVoiceBroadControlTermLink1;
        public ComboBox CbExtVoiceBroadControlTermLink2;
        public ComboBox CbExtVoiceBroadGroup1;
        public ComboBox CbExtVoiceBroadGroup2;
        public ComboBox CbExtVoiceControlTermPoint1;
        public ComboBox CbExtVoiceControlTermPoint2;
        public ComboBox CbExtVoiceExtRadioControlTermAction1;
        public ComboBox CbExtVoiceExtRadioControlTermAction2;
        public ComboBox CbExtVoiceExtRadioControlTermLink1;
        public ComboBox CbExtVoiceExtRadioControlTermLink2;
        public ComboBox CbExtVoiceExtRadioGroup1;
        public ComboBox CbExtVoiceExtRadioGroup2;
        public ComboBox CbExtVoiceGroup1;
        public ComboBox CbExtVoiceGroup2;
        public ComboBox CbExtVoiceMode1;
        public ComboBox CbExtVoiceMode2;
        public CheckBox ChkExtVoiceBroadEndChime1;
        public CheckBox ChkExtVoiceBroadEndChime2;
        public CheckBox ChkExtVoiceBroadInVoice1;
        public CheckBox ChkExtVoiceBroadInVoice2;
        public CheckBox ChkExtVoiceBroadStartChime1;
        public CheckBox ChkExtVoiceBroadStartChime2;
        public CheckBox ChkExtVoiceOwnVoiceInput1;
        public CheckBox ChkExtVoiceOwnVoiceInput2;
        public NudCustom NudExtVoiceBroadChimeVolume1;
        public NudCustom NudExtVoiceBroadChimeVolume2;
        public NudCustom NudExtVoiceControlTermControlTime1;
        public NudCustom NudExtVoiceControlTermControlTime2;
        public NudCustom NudExtVoiceInputVolume1;
        public NudCustom NudExtVoiceInputVolume2;
        public NudCustom NudExtVoiceOutputVolume1;
        public NudCustom NudExtVoiceOutputVolume2;
        public ComboBox CbVolumeReceptVolume;
        public ComboBox CbVolumeVoiceDelay;
        public ComboBox CbVolumeVolumeResume;
        public CheckBox ChkVolumeBNFunction;
        public CheckBox ChkVolumeEchoCancel;
        public CheckBox ChkVolumeNoiseCancel;
        public NudCustom NudVolumeBNJudgeTime;
        public NudCustom NudVolumeBNSenseAdjust;
        public NudCustom NudVolumeMicGain;
        public NudCustom NudVolumeSidetoneGain;
        public NudCustom NudVolumeVolumeAttenuator;
        public NudCustom NudVolumeVolumeLevel;
        public ComboBox CbOtherChargeMountAction;
        public ComboBox CbOtherDataTermAction;
        public ComboBox CbOtherEarphoneType;
        /// <summary>
        /// Declared and created as a NudCustom despite the Cb prefix. It is placed on the
        /// TabPageOther flow with the combo boxes.
        /// </summary>
        public NudCustom CbOtherOutsideAnnounce;
        public CheckBox ChkOtherVGBatteryRemain;
        public CheckBox ChkOtherVGConnectFpNum;
        public CheckBox ChkOtherVGConnectGroupNum;
        public CheckBox ChkOtherVGErrorContent;
        public CheckBox ChkOtherVGListningModeStart;
        public CheckBox ChkOtherVGModelCheck;
        public CheckBox ChkOtherVGTermRegistModeStart;
        public CheckBox ChkOtherVGTestModeStart;
        public CheckBox ChkOtherTNEmergencyStartTone;
        public CheckBox ChkOtherTNEndTone;
        public CheckBox ChkOtherTNExtControlTone;
        public CheckBox ChkOtherTNInvalidTone;
        public CheckBox ChkOtherTNKeyLockTone;
        public CheckBox ChkOtherTNKeyTone;
        public CheckBox ChkOtherTNListningTalk;
        public CheckBox ChkOtherTNModeChangeTone;
        public CheckBox ChkOtherTNNoiseCancelTone;
        public CheckBox ChkOtherTNPTerminalErrorTone;
        public CheckBox ChkOtherTNPfpBatteryAlermTone;
        public CheckBox ChkOtherTNPpBatteryAlermTone;
        public CheckBox ChkOtherTNVolumeChangeTone;
        public ComboBox CbRfDectMode;
        public ComboBox CbRfTransmitPower;
        public NudCustom NudRfDiscJudgeTime;
        public NudCustom NudRfDiscZoneLevel;
        public NudCustom NudRfIdleZoneLevel;
        public NudCustom NudRfPinCode;
        public ComboBox CbRfComnDectMode;
        public NudCustom NudRfComnPinCode;
        public ComboBox CbRfMainTransmitPower;
        public NudCustom NudRfMainDiscJudgeTime;
        public NudCustom NudRfMainDiscZoneLevel;
        public ComboBox CbRfSub1TransmitPower;
        public NudCustom NudRfSub1DiscJudgeTime;
        public NudCustom NudRfSub1DiscZoneLevel;
        public ComboBox CbRfSub2TransmitPower;
        public NudCustom NudRfSub2DiscJudgeTime;
        public NudCustom NudRfSub2DiscZoneLevel;
        public ComboBox CbRfSub3TransmitPower;
        public NudCustom NudRfSub3DiscJudgeTime;
        public NudCustom NudRfSub3DiscZoneLevel;
        /// <summary>
        /// Action buttons kept outside the tab control in a bottom row, so they stay visible
        /// whichever page is selected.
        /// </summary>
        public Button BtnRead;
        public Button BtnWrite;
        public Button BtnInit;
        public Button BtnSave;
        public Button BtnExecute;
        public Button BtnClose;
        public Button BtnConfirm;
        /// <summary>
        /// Holds every settings page. The tab order follows the Add order in InitializeComponent,
        /// from the function-button grid to the RfSub3 page.
        /// </summary>
        public TabControl tabControl1;

        public FormSystemSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates every control before building any page, because the grid builders put the fields
        /// into arrays and dereference them. A field created after its builder runs would be null
        /// there and throw NullReferenceException. CbFuncCommon is a DropDownList, so only listed
        /// items can be picked. The bottom button row is docked with a fixed 40-pixel height, and
        /// the tab control fills the rest. The 1000-pixel client width is narrower than the
        /// 2100-pixel function grid, which therefore scrolls sideways.
        /// </summary>
        private void InitializeComponent()
        {
            CbFuncCommon = FormControls.Create<ComboBox>(nameof(CbFuncCommon));
            LblFuncBtn1Short_Key = FormControls.Create<Label>(nameof(LblFuncBtn1Short_Key));
            LblFuncBtn1Short_Func = FormControls.Create<Label>(nameof(LblFuncBtn1Short_Func));
            LblFuncBtn1Short_Ptt = FormControls.Create<Label>(nameof(LblFuncBtn1Short_Ptt));
            LblFuncBtn1Short_Group = FormControls.Create<Label>(nameof(LblFuncBtn1Short_Group));
            LblFuncBtn1Short_CtrlPoint = FormControls.Create<Label>(nameof(LblFuncBtn1Short_CtrlPoint));
            LblFuncBtn1Short_ExtRadio = FormControls.Create<Label>(nameof(LblFuncBtn1Short_ExtRadio));
            LblFuncBtn1Short_Broad = FormControls.Create<Label>(nameof(LblFuncBtn1Short_Broad));
            LblFuncBtn1Short_BroadRecv = FormControls.Create<Label>(nameof(LblFuncBtn1Short_BroadRecv));
            LblFuncBtn1Long_Key = FormControls.Create<Label>(nameof(LblFuncBtn1Long_Key));
            LblFuncBtn1Long_Func = FormControls.Create<Label>(nameof(LblFuncBtn1Long_Func));
            LblFuncBtn1Long_Ptt = FormControls.Create<Label>(nameof(LblFuncBtn1Long_Ptt));
            LblFuncBtn1Long_Group = FormControls.Create<Label>(nameof(LblFuncBtn1Long_Group));
            LblFuncBtn1Long_CtrlPoint = FormControls.Create<Label>(nameof(LblFuncBtn1Long_CtrlPoint));
            LblFuncBtn1Long_ExtRadio = FormControls.Create<Label>(nameof(LblFuncBtn1Long_ExtRadio));
            LblFuncBtn1Long_Broad = FormControls.Create<Label>(nameof(LblFuncBtn1Long_Broad));
            LblFuncBtn1Long_BroadRecv = FormControls.Create<Label>(nameof(LblFuncBtn1Long_BroadRecv));
            LblFuncBtn2Short_Key = FormControls.Create<Label>(nameof(LblFuncBtn2Short_Key));
            LblFuncBtn2Short_Func = FormControls.Create<Label>(nameof(LblFuncBtn2Short_Func));
            LblFuncBtn2Short_Ptt = FormControls.Create<Label>(nameof(LblFuncBtn2Short_Ptt));
            LblFuncBtn2Short_Group = FormControls.Create<Label>(nameof(LblFuncBtn2Short_Group));
            LblFuncBtn2Short_CtrlPoint = FormControls.Create<Label>(nameof(LblFuncBtn2Short_CtrlPoint));
            LblFuncBtn2Short_ExtRadio = FormControls.Create<Label>(nameof(LblFuncBtn2Short_ExtRadio));
            LblFuncBtn2Short_Broad = FormControls.Create<Label>(nameof(LblFuncBtn2Short_Broad));
            LblFuncBtn2Short_BroadRecv = FormControls.Create<Label>(nameof(LblFuncBtn2Short_BroadRecv));
            LblFuncBtn2Long_Key = FormControls.Create<Label>(nameof(LblFuncBtn2Long_Key));
            LblFuncBtn2Long_Func = FormControls.Create<Label>(nameof(LblFuncBtn2Long_Func));
            LblFuncBtn2Long_Ptt = FormControls.Create<Label>(nameof(LblFuncBtn2Long_Ptt));
            LblFuncBtn2Long_Group = FormControls.Create<Label>(nameof(LblFuncBtn2Long_Group));
            LblFuncBtn2Long_CtrlPoint = FormControls.Create<Label>(nameof(LblFuncBtn2Long_CtrlPoint));
            LblFuncBtn2Long_ExtRadio = FormControls.Create<Label>(nameof(LblFuncBtn2Long_ExtRadio));
            LblFuncBtn2Long_Broad = FormControls.Create<Label>(nameof(LblFuncBtn2Long_Broad));
            LblFuncBtn2Long_BroadRecv = FormControls.Create<Label>(nameof(LblFuncBtn2Long_BroadRecv));
            LblFuncBtn3Short_Key = FormControls.Create<Label>(nameof(LblFuncBtn3Short_Key));
            LblFuncBtn3Short_Func = FormControls.Create<Label>(nameof(LblFuncBtn3Short_Func));
            LblFuncBtn3Short_Ptt = FormControls.Create<Label>(nameof(LblFuncBtn3Short_Ptt));
            LblFuncBtn3Short_Group = FormControls.Create<Label>(nameof(LblFuncBtn3Short_Group));
            LblFuncBtn3Short_CtrlPoint = FormControls.Create<Label>(nameof(LblFuncBtn3Short_CtrlPoint));
            LblFuncBtn3Short_ExtRadio = FormControls.Create<Label>(nameof(LblFuncBtn3Short_ExtRadio));
            LblFuncBtn3Short_Broad = FormControls.Create<Label>(nameof(LblFuncBtn3Short_Broad));
            LblFuncBtn3Short_BroadRecv = FormControls.Create<Label>(nameof(LblFuncBtn3Short_BroadRecv));
            LblFuncBtn3Long_Key = FormControls.Create<Label>(nameof(LblFuncBtn3Long_Key));
            LblFuncBtn3Long_Func = FormControls.Create<Label>(nameof(LblFuncBtn3Long_Func));
            LblFuncBtn3Long_Ptt = FormControls.Create<Label>(nameof(LblFuncBtn3Long_Ptt));
            LblFuncBtn3Long_Group = FormControls.Create<Label>(nameof(LblFuncBtn3Long_Group));
            LblFuncBtn3Long_CtrlPoint = FormControls.Create<Label>(nameof(LblFuncBtn3Long_CtrlPoint));
            LblFuncBtn3Long_ExtRadio = FormControls.Create<Label>(nameof(LblFuncBtn3Long_ExtRadio));
            LblFuncBtn3Long_Broad = FormControls.Create<Label>(nameof(LblFuncBtn3Long_Broad));
            LblFuncBtn3Long_BroadRecv = FormControls.Create<Label>(nameof(LblFuncBtn3Long_BroadRecv));
            TxtFuncBtn1Short_Func = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Short_Func));
            TxtFuncBtn1Short_Ptt = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Short_Ptt));
            TxtFuncBtn1Short_CtrlPoint = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Short_CtrlPoint));
            TxtFuncBtn1Short_ExtRadio = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Short_ExtRadio));
            TxtFuncBtn1Short_Broad = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Short_Broad));
            TxtFuncBtn1Short_BroadRecv = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Short_BroadRecv));
            TxtFuncBtn1Long_Func = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Long_Func));
            TxtFuncBtn1Long_Ptt = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Long_Ptt));
            TxtFuncBtn1Long_CtrlPoint = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Long_CtrlPoint));
            TxtFuncBtn1Long_ExtRadio = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Long_ExtRadio));
            TxtFuncBtn1Long_Broad = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Long_Broad));
            TxtFuncBtn1Long_BroadRecv = FormControls.Create<TextBox>(nameof(TxtFuncBtn1Long_BroadRecv));
            TxtFuncBtn2Short_Func = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Short_Func));
            TxtFuncBtn2Short_Ptt = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Short_Ptt));
            TxtFuncBtn2Short_CtrlPoint = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Short_CtrlPoint));
            TxtFuncBtn2Short_ExtRadio = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Short_ExtRadio));
            TxtFuncBtn2Short_Broad = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Short_Broad));
            TxtFuncBtn2Short_BroadRecv = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Short_BroadRecv));
            TxtFuncBtn2Long_Func = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Long_Func));
            TxtFuncBtn2Long_Ptt = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Long_Ptt));
            TxtFuncBtn2Long_CtrlPoint = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Long_CtrlPoint));
            TxtFuncBtn2Long_ExtRadio = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Long_ExtRadio));
            TxtFuncBtn2Long_Broad = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Long_Broad));
            TxtFuncBtn2Long_BroadRecv = FormControls.Create<TextBox>(nameof(TxtFuncBtn2Long_BroadRecv));
            TxtFuncBtn3Short_Func = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Short_Func));
            TxtFuncBtn3Short_Ptt = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Short_Ptt));
            TxtFuncBtn3Short_CtrlPoint = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Short_CtrlPoint));
            TxtFuncBtn3Short_ExtRadio = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Short_ExtRadio));
            TxtFuncBtn3Short_Broad = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Short_Broad));
            TxtFuncBtn3Short_BroadRecv = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Short_BroadRecv));
            TxtFuncBtn3Long_Func = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Long_Func));
            TxtFuncBtn3Long_Ptt = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Long_Ptt));
            TxtFuncBtn3Long_CtrlPoint = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Long_CtrlPoint));
            TxtFuncBtn3Long_ExtRadio = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Long_ExtRadio));
            TxtFuncBtn3Long_Broad = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Long_Broad));
            TxtFuncBtn3Long_BroadRecv = FormControls.Create<TextBox>(nameof(TxtFuncBtn3Long_BroadRecv));
            ChkFuncBtn1Short_Group1 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn1Short_Group1));
            ChkFuncBtn1Short_Group2 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn1Short_Group2));
            ChkFuncBtn1Short_Group3 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn1Short_Group3));
            ChkFuncBtn1Short_Group4 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn1Short_Group4));
            ChkFuncBtn1Long_Group1 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn1Long_Group1));
            ChkFuncBtn1Long_Group2 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn1Long_Group2));
            ChkFuncBtn1Long_Group3 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn1Long_Group3));
            ChkFuncBtn1Long_Group4 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn1Long_Group4));
            ChkFuncBtn2Short_Group1 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn2Short_Group1));
            ChkFuncBtn2Short_Group2 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn2Short_Group2));
            ChkFuncBtn2Short_Group3 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn2Short_Group3));
            ChkFuncBtn2Short_Group4 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn2Short_Group4));
            ChkFuncBtn2Long_Group1 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn2Long_Group1));
            ChkFuncBtn2Long_Group2 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn2Long_Group2));
            ChkFuncBtn2Long_Group3 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn2Long_Group3));
            ChkFuncBtn2Long_Group4 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn2Long_Group4));
            ChkFuncBtn3Short_Group1 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn3Short_Group1));
            ChkFuncBtn3Short_Group2 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn3Short_Group2));
            ChkFuncBtn3Short_Group3 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn3Short_Group3));
            ChkFuncBtn3Short_Group4 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn3Short_Group4));
            ChkFuncBtn3Long_Group1 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn3Long_Group1));
            ChkFuncBtn3Long_Group2 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn3Long_Group2));
            ChkFuncBtn3Long_Group3 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn3Long_Group3));
            ChkFuncBtn3Long_Group4 = FormControls.Create<CheckBox>(nameof(ChkFuncBtn3Long_Group4));
            LblSystemGroupHead = FormControls.Create<Label>(nameof(LblSystemGroupHead));
            LblSystemGroup_GrpA_Head = FormControls.Create<Label>(nameof(LblSystemGroup_GrpA_Head));
            LblSystemGroup_GrpB_Head = FormControls.Create<Label>(nameof(LblSystemGroup_GrpB_Head));
            LblSystemGroup_GrpC_Head = FormControls.Create<Label>(nameof(LblSystemGroup_GrpC_Head));
            LblSystemGroup_GrpD_Head = FormControls.Create<Label>(nameof(LblSystemGroup_GrpD_Head));
            LblSystemGroup_GrpA_Data = FormControls.Create<Label>(nameof(LblSystemGroup_GrpA_Data));
            LblSystemGroup_GrpB_Data = FormControls.Create<Label>(nameof(LblSystemGroup_GrpB_Data));
            LblSystemGroup_GrpC_Data = FormControls.Create<Label>(nameof(LblSystemGroup_GrpC_Data));
            LblSystemGroup_GrpD_Data = FormControls.Create<Label>(nameof(LblSystemGroup_GrpD_Data));
            ChkSystemGroup_GrpA_Ch1 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpA_Ch1));
            ChkSystemGroup_GrpA_Ch2 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpA_Ch2));
            ChkSystemGroup_GrpA_Ch3 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpA_Ch3));
            ChkSystemGroup_GrpA_Ch4 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpA_Ch4));
            ChkSystemGroup_GrpB_Ch1 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpB_Ch1));
            ChkSystemGroup_GrpB_Ch2 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpB_Ch2));
            ChkSystemGroup_GrpB_Ch3 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpB_Ch3));
            ChkSystemGroup_GrpB_Ch4 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpB_Ch4));
            ChkSystemGroup_GrpC_Ch1 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpC_Ch1));
            ChkSystemGroup_GrpC_Ch2 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpC_Ch2));
            ChkSystemGroup_GrpC_Ch3 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpC_Ch3));
            ChkSystemGroup_GrpC_Ch4 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpC_Ch4));
            ChkSystemGroup_GrpD_Ch1 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpD_Ch1));
            ChkSystemGroup_GrpD_Ch2 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpD_Ch2));
            ChkSystemGroup_GrpD_Ch3 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpD_Ch3));
            ChkSystemGroup_GrpD_Ch4 = FormControls.Create<CheckBox>(nameof(ChkSystemGroup_GrpD_Ch4));
            LblRepTerm = FormControls.Create<Label>(nameof(LblRepTerm));
            CbRepTerm = FormControls.Create<ComboBox>(nameof(CbRepTerm));
            LblConnectModel = FormControls.Create<Label>(nameof(LblConnectModel));
            CbBaseSelect = FormControls.Create<ComboBox>(nameof(CbBaseSelect));
            CbEmergencyLink = FormControls.Create<ComboBox>(nameof(CbEmergencyLink));
            CbOperationMode = FormControls.Create<ComboBox>(nameof(CbOperationMode));
            CbPowerOnGroup = FormControls.Create<ComboBox>(nameof(CbPowerOnGroup));
            CbTermOwnVoiceInput = FormControls.Create<ComboBox>(nameof(CbTermOwnVoiceInput));
            CbVoiceQuality = FormControls.Create<ComboBox>(nameof(CbVoiceQuality));
            CbVoxSense = FormControls.Create<ComboBox>(nameof(CbVoxSense));
            ChkListningTransA = FormControls.Create<CheckBox>(nameof(ChkListningTransA));
            ChkListningTransB = FormControls.Create<CheckBox>(nameof(ChkListningTransB));
            ChkListningTransC = FormControls.Create<CheckBox>(nameof(ChkListningTransC));
            ChkListningTransD = FormControls.Create<CheckBox>(nameof(ChkListningTransD));
            NudBroadReleaseTime = FormControls.Create<NudCustom>(nameof(NudBroadReleaseTime));
            NudEmergencyReleaseTime = FormControls.Create<NudCustom>(nameof(NudEmergencyReleaseTime));
            NudExtControlReleaseTime = FormControls.Create<NudCustom>(nameof(NudExtControlReleaseTime));
            NudExtRadioReleaseTime = FormControls.Create<NudCustom>(nameof(NudExtRadioReleaseTime));
            NudListningReleaseTime = FormControls.Create<NudCustom>(nameof(NudListningReleaseTime));
            NudToneVolume = FormControls.Create<NudCustom>(nameof(NudToneVolume));
            NudVoiceGuideVolume = FormControls.Create<NudCustom>(nameof(NudVoiceGuideVolume));
            NudVoxEndDelayTime = FormControls.Create<NudCustom>(nameof(NudVoxEndDelayTime));
            CbButtonTBBroad = FormControls.Create<ComboBox>(nameof(CbButtonTBBroad));
            CbButtonTBBroadRecept = FormControls.Create<ComboBox>(nameof(CbButtonTBBroadRecept));
            CbButtonTBEndLink = FormControls.Create<ComboBox>(nameof(CbButtonTBEndLink));
            CbButtonTBExtRadio = FormControls.Create<ComboBox>(nameof(CbButtonTBExtRadio));
            CbButtonTBFuncLinkage = FormControls.Create<ComboBox>(nameof(CbButtonTBFuncLinkage));
            CbButtonTBStartLink = FormControls.Create<ComboBox>(nameof(CbButtonTBStartLink));
            CbButtonTBTalkButtonAction = FormControls.Create<ComboBox>(nameof(CbButtonTBTalkButtonAction));
            ChkButtonKLButton1 = FormControls.Create<CheckBox>(nameof(ChkButtonKLButton1));
            ChkButtonKLButton2 = FormControls.Create<CheckBox>(nameof(ChkButtonKLButton2));
            ChkButtonKLButtonEmer = FormControls.Create<CheckBox>(nameof(ChkButtonKLButtonEmer));
            ChkButtonKLKeyLockFunc = FormControls.Create<CheckBox>(nameof(ChkButtonKLKeyLockFunc));
            ChkButtonMABaseSelect = FormControls.Create<CheckBox>(nameof(ChkButtonMABaseSelect));
            ChkButtonMAMicGain = FormControls.Create<CheckBox>(nameof(ChkButtonMAMicGain));
            ChkButtonMATalkButtonAction = FormControls.Create<CheckBox>(nameof(ChkButtonMATalkButtonAction));
            ChkButtonMAVoxSenseAdjust = FormControls.Create<CheckBox>(nameof(ChkButtonMAVoxSenseAdjust));
            ChkButtonTBHoldAnnounceTone = FormControls.Create<CheckBox>(nameof(ChkButtonTBHoldAnnounceTone));
            ChkButtonTalkButtun = FormControls.Create<CheckBox>(nameof(ChkButtonTalkButtun));
            NudButtonLongPressTime = FormControls.Create<NudCustom>(nameof(NudButtonLongPressTime));
            NudButtonTBHoldOffTime = FormControls.Create<NudCustom>(nameof(NudButtonTBHoldOffTime));
            NudButtonTBVoxDelayTime = FormControls.Create<NudCustom>(nameof(NudButtonTBVoxDelayTime));
            NudButtonTBVoxJudgeTime = FormControls.Create<NudCustom>(nameof(NudButtonTBVoxJudgeTime));
            NudButtonTBVoxSenseAdjust = FormControls.Create<NudCustom>(nameof(NudButtonTBVoxSenseAdjust));
            CbExtVoiceBroadControlTermLink1 = FormControls.Create<ComboBox>(nameof(CbExtVoiceBroadControlTermLink1));
            CbExtVoiceBroadControlTermLink2 = FormControls.Create<ComboBox>(nameof(CbExtVoiceBroadControlTermLink2));
            CbExtVoiceBroadGroup1 = FormControls.Create<ComboBox>(nameof(CbExtVoiceBroadGroup1));
            CbExtVoiceBroadGroup2 = FormControls.Create<ComboBox>(nameof(CbExtVoiceBroadGroup2));
            CbExtVoiceControlTermPoint1 = FormControls.Create<ComboBox>(nameof(CbExtVoiceControlTermPoint1));
            CbExtVoiceControlTermPoint2 = FormControls.Create<ComboBox>(nameof(CbExtVoiceControlTermPoint2));
            CbExtVoiceExtRadioControlTermAction1 = FormControls.Create<ComboBox>(nameof(CbExtVoiceExtRadioControlTermAction1));
            CbExtVoiceExtRadioControlTermAction2 = FormControls.Create<ComboBox>(nameof(CbExtVoiceExtRadioControlTermAction2));
            CbExtVoiceExtRadioControlTermLink1 = FormControls.Create<ComboBox>(nameof(CbExtVoiceExtRadioControlTermLink1));
            CbExtVoiceExtRadioControlTermLink2 = FormControls.Create<ComboBox>(nameof(CbExtVoiceExtRadioControlTermLink2));
            CbExtVoiceExtRadioGroup1 = FormControls.Create<ComboBox>(nameof(CbExtVoiceExtRadioGroup1));
            CbExtVoiceExtRadioGroup2 = FormControls.Create<ComboBox>(nameof(CbExtVoiceExtRadioGroup2));
            CbExtVoiceGroup1 = FormControls.Create<ComboBox>(nameof(CbExtVoiceGroup1));
            CbExtVoiceGroup2 = FormControls.Create<ComboBox>(nameof(CbExtVoiceGroup2));
            CbExtVoiceMode1 = FormControls.Create<ComboBox>(nameof(CbExtVoiceMode1));
            CbExtVoiceMode2 = FormControls.Create<ComboBox>(nameof(CbExtVoiceMode2));
            ChkExtVoiceBroadEndChime1 = FormControls.Create<CheckBox>(nameof(ChkExtVoiceBroadEndChime1));
            ChkExtVoiceBroadEndChime2 = FormControls.Create<CheckBox>(nameof(ChkExtVoiceBroadEndChime2));
            ChkExtVoiceBroadInVoice1 = FormControls.Create<CheckBox>(nameof(ChkExtVoiceBroadInVoice1));
            ChkExtVoiceBroadInVoice2 = FormControls.Create<CheckBox>(nameof(ChkExtVoiceBroadInVoice2));
            ChkExtVoiceBroadStartChime1 = FormControls.Create<CheckBox>(nameof(ChkExtVoiceBroadStartChime1));
            ChkExtVoiceBroadStartChime2 = FormControls.Create<CheckBox>(nameof(ChkExtVoiceBroadStartChime2));
            ChkExtVoiceOwnVoiceInput1 = FormControls.Create<CheckBox>(nameof(ChkExtVoiceOwnVoiceInput1));
            ChkExtVoiceOwnVoiceInput2 = FormControls.Create<CheckBox>(nameof(ChkExtVoiceOwnVoiceInput2));
            NudExtVoiceBroadChimeVolume1 = FormControls.Create<NudCustom>(nameof(NudExtVoiceBroadChimeVolume1));
            NudExtVoiceBroadChimeVolume2 = FormControls.Create<NudCustom>(nameof(NudExtVoiceBroadChimeVolume2));
            NudExtVoiceControlTermControlTime1 = FormControls.Create<NudCustom>(nameof(NudExtVoiceControlTermControlTime1));
            NudExtVoiceControlTermControlTime2 = FormControls.Create<NudCustom>(nameof(NudExtVoiceControlTermControlTime2));
            NudExtVoiceInputVolume1 = FormControls.Create<NudCustom>(nameof(NudExtVoiceInputVolume1));
            NudExtVoiceInputVolume2 = FormControls.Create<NudCustom>(nameof(NudExtVoiceInputVolume2));
            NudExtVoiceOutputVolume1 = FormControls.Create<NudCustom>(nameof(NudExtVoiceOutputVolume1));
            NudExtVoiceOutputVolume2 = FormControls.Create<NudCustom>(nameof(NudExtVoiceOutputVolume2));
            CbVolumeReceptVolume = FormControls.Create<ComboBox>(nameof(CbVolumeReceptVolume));
            CbVolumeVoiceDelay = FormControls.Create<ComboBox>(nameof(CbVolumeVoiceDelay));
            CbVolumeVolumeResume = FormControls.Create<ComboBox>(nameof(CbVolumeVolumeResume));
            ChkVolumeBNFunction = FormControls.Create<CheckBox>(nameof(ChkVolumeBNFunction));
            ChkVolumeEchoCancel = FormControls.Create<CheckBox>(nameof(ChkVolumeEchoCancel));
            ChkVolumeNoiseCancel = FormControls.Create<CheckBox>(nameof(ChkVolumeNoiseCancel));
            NudVolumeBNJudgeTime = FormControls.Create<NudCustom>(nameof(NudVolumeBNJudgeTime));
            NudVolumeBNSenseAdjust = FormControls.Create<NudCustom>(nameof(NudVolumeBNSenseAdjust));
            NudVolumeMicGain = FormControls.Create<NudCustom>(nameof(NudVolumeMicGain));
            NudVolumeSidetoneGain = FormControls.Create<NudCustom>(nameof(NudVolumeSidetoneGain));
            NudVolumeVolumeAttenuator = FormControls.Create<NudCustom>(nameof(NudVolumeVolumeAttenuator));
            NudVolumeVolumeLevel = FormControls.Create<NudCustom>(nameof(NudVolumeVolumeLevel));
            CbOtherChargeMountAction = FormControls.Create<ComboBox>(nameof(CbOtherChargeMountAction));
            CbOtherDataTermAction = FormControls.Create<ComboBox>(nameof(CbOtherDataTermAction));
            CbOtherEarphoneType = FormControls.Create<ComboBox>(nameof(CbOtherEarphoneType));
            CbOtherOutsideAnnounce = FormControls.Create<NudCustom>(nameof(CbOtherOutsideAnnounce));
            ChkOtherVGBatteryRemain = FormControls.Create<CheckBox>(nameof(ChkOtherVGBatteryRemain));
            ChkOtherVGConnectFpNum = FormControls.Create<CheckBox>(nameof(ChkOtherVGConnectFpNum));
            ChkOtherVGConnectGroupNum = FormControls.Create<CheckBox>(nameof(ChkOtherVGConnectGroupNum));
            ChkOtherVGErrorContent = FormControls.Create<CheckBox>(nameof(ChkOtherVGErrorContent));
            ChkOtherVGListningModeStart = FormControls.Create<CheckBox>(nameof(ChkOtherVGListningModeStart));
            ChkOtherVGModelCheck = FormControls.Create<CheckBox>(nameof(ChkOtherVGModelCheck));
            ChkOtherVGTermRegistModeStart = FormControls.Create<CheckBox>(nameof(ChkOtherVGTermRegistModeStart));
            ChkOtherVGTestModeStart = FormControls.Create<CheckBox>(nameof(ChkOtherVGTestModeStart));
            ChkOtherTNEmergencyStartTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNEmergencyStartTone));
            ChkOtherTNEndTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNEndTone));
            ChkOtherTNExtControlTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNExtControlTone));
            ChkOtherTNInvalidTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNInvalidTone));
            ChkOtherTNKeyLockTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNKeyLockTone));
            ChkOtherTNKeyTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNKeyTone));
            ChkOtherTNListningTalk = FormControls.Create<CheckBox>(nameof(ChkOtherTNListningTalk));
            ChkOtherTNModeChangeTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNModeChangeTone));
            ChkOtherTNNoiseCancelTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNNoiseCancelTone));
            ChkOtherTNPTerminalErrorTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNPTerminalErrorTone));
            ChkOtherTNPfpBatteryAlermTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNPfpBatteryAlermTone));
            ChkOtherTNPpBatteryAlermTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNPpBatteryAlermTone));
            ChkOtherTNVolumeChangeTone = FormControls.Create<CheckBox>(nameof(ChkOtherTNVolumeChangeTone));
            CbRfDectMode = FormControls.Create<ComboBox>(nameof(CbRfDectMode));
            CbRfTransmitPower = FormControls.Create<ComboBox>(nameof(CbRfTransmitPower));
            NudRfDiscJudgeTime = FormControls.Create<NudCustom>(nameof(NudRfDiscJudgeTime));
            NudRfDiscZoneLevel = FormControls.Create<NudCustom>(nameof(NudRfDiscZoneLevel));
            NudRfIdleZoneLevel = FormControls.Create<NudCustom>(nameof(NudRfIdleZoneLevel));
            NudRfPinCode = FormControls.Create<NudCustom>(nameof(NudRfPinCode));
            CbRfComnDectMode = FormControls.Create<ComboBox>(nameof(CbRfComnDectMode));
            NudRfComnPinCode = FormControls.Create<NudCustom>(nameof(NudRfComnPinCode));
            CbRfMainTransmitPower = FormControls.Create<ComboBox>(nameof(CbRfMainTransmitPower));
            NudRfMainDiscJudgeTime = FormControls.Create<NudCustom>(nameof(NudRfMainDiscJudgeTime));
            NudRfMainDiscZoneLevel = FormControls.Create<NudCustom>(nameof(NudRfMainDiscZoneLevel));
            CbRfSub1TransmitPower = FormControls.Create<ComboBox>(nameof(CbRfSub1TransmitPower));
            NudRfSub1DiscJudgeTime = FormControls.Create<NudCustom>(nameof(NudRfSub1DiscJudgeTime));
            NudRfSub1DiscZoneLevel = FormControls.Create<NudCustom>(nameof(NudRfSub1DiscZoneLevel));
            CbRfSub2TransmitPower = FormControls.Create<ComboBox>(nameof(CbRfSub2TransmitPower));
            NudRfSub2DiscJudgeTime = FormControls.Create<NudCustom>(nameof(NudRfSub2DiscJudgeTime));
            NudRfSub2DiscZoneLevel = FormControls.Create<NudCustom>(nameof(NudRfSub2DiscZoneLevel));
            CbRfSub3TransmitPower = FormControls.Create<ComboBox>(nameof(CbRfSub3TransmitPower));
            NudRfSub3DiscJudgeTime = FormControls.Create<NudCustom>(nameof(NudRfSub3DiscJudgeTime));
            NudRfSub3DiscZoneLevel = FormControls.Create<NudCustom>(nameof(NudRfSub3DiscZoneLevel));
            BtnRead = FormControls.Create<Button>(nameof(BtnRead));
            BtnWrite = FormControls.Create<Button>(nameof(BtnWrite));
            BtnInit = FormControls.Create<Button>(nameof(BtnInit));
            BtnSave = FormControls.Create<Button>(nameof(BtnSave));
            BtnExecute = FormControls.Create<Button>(nameof(BtnExecute));
            BtnClose = FormControls.Create<Button>(nameof(BtnClose));
            BtnConfirm = FormControls.Create<Button>(nameof(BtnConfirm));
            CbFuncCommon.Visible = false;
            CbFuncCommon.DropDownStyle = ComboBoxStyle.DropDownList;

            tabControl1 = new TabControl();
            tabControl1.Name = nameof(tabControl1);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.TabPages.Add(FormControls.Page("TabPageFuncBtn", LayoutFunctionButtons()));
            tabControl1.TabPages.Add(FormControls.Page("TabPageSystemGroup", LayoutSystemGroups()));
            tabControl1.TabPages.Add(FormControls.Page("TabPageSystem", FormControls.Flow(
                LblRepTerm, CbRepTerm, LblConnectModel, CbBaseSelect, CbEmergencyLink, CbOperationMode,
                CbPowerOnGroup, CbTermOwnVoiceInput, CbVoiceQuality, CbVoxSense, ChkListningTransA,
                ChkListningTransB, ChkListningTransC, ChkListningTransD, NudBroadReleaseTime,
                NudEmergencyReleaseTime, NudExtControlReleaseTime, NudExtRadioReleaseTime,
                NudListningReleaseTime, NudToneVolume, NudVoiceGuideVolume, NudVoxEndDelayTime)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageButton", FormControls.Flow(
                CbButtonTBBroad, CbButtonTBBroadRecept, CbButtonTBEndLink, CbButtonTBExtRadio,
                CbButtonTBFuncLinkage, CbButtonTBStartLink, CbButtonTBTalkButtonAction, ChkButtonKLButton1,
                ChkButtonKLButton2, ChkButtonKLButtonEmer, ChkButtonKLKeyLockFunc, ChkButtonMABaseSelect,
                ChkButtonMAMicGain, ChkButtonMATalkButtonAction, ChkButtonMAVoxSenseAdjust,
                ChkButtonTBHoldAnnounceTone, ChkButtonTalkButtun, NudButtonLongPressTime,
                NudButtonTBHoldOffTime, NudButtonTBVoxDelayTime, NudButtonTBVoxJudgeTime,
                NudButtonTBVoxSenseAdjust)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageExt", FormControls.Flow(
                CbExtVoiceBroadControlTermLink1, CbExtVoiceBroadControlTermLink2, CbExtVoiceBroadGroup1,
                CbExtVoiceBroadGroup2, CbExtVoiceControlTermPoint1, CbExtVoiceControlTermPoint2,
                CbExtVoiceExtRadioControlTermAction1, CbExtVoiceExtRadioControlTermAction2,
                CbExtVoiceExtRadioControlTermLink1, CbExtVoiceExtRadioControlTermLink2,
                CbExtVoiceExtRadioGroup1, CbExtVoiceExtRadioGroup2, CbExtVoiceGroup1, CbExtVoiceGroup2,
                CbExtVoiceMode1, CbExtVoiceMode2, ChkExtVoiceBroadEndChime1, ChkExtVoiceBroadEndChime2,
                ChkExtVoiceBroadInVoice1, ChkExtVoiceBroadInVoice2, ChkExtVoiceBroadStartChime1,
                ChkExtVoiceBroadStartChime2, ChkExtVoiceOwnVoiceInput1, ChkExtVoiceOwnVoiceInput2,
                NudExtVoiceBroadChimeVolume1, NudExtVoiceBroadChimeVolume2,
                NudExtVoiceControlTermControlTime1, NudExtVoiceControlTermControlTime2,
                NudExtVoiceInputVolume1, NudExtVoiceInputVolume2, NudExtVoiceOutputVolume1,
                NudExtVoiceOutputVolume2)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageVolume", FormControls.Flow(
                CbVolumeReceptVolume, CbVolumeVoiceDelay, CbVolumeVolumeResume, ChkVolumeBNFunction,
                ChkVolumeEchoCancel, ChkVolumeNoiseCancel, NudVolumeBNJudgeTime, NudVolumeBNSenseAdjust,
                NudVolumeMicGain, NudVolumeSidetoneGain, NudVolumeVolumeAttenuator, NudVolumeVolumeLevel)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageOther", FormControls.Flow(
                CbOtherChargeMountAction, CbOtherDataTermAction, CbOtherEarphoneType, CbOtherOutsideAnnounce)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageVg", FormControls.Flow(
                ChkOtherVGBatteryRemain, ChkOtherVGConnectFpNum, ChkOtherVGConnectGroupNum,
                ChkOtherVGErrorContent, ChkOtherVGListningModeStart, ChkOtherVGModelCheck,
                ChkOtherVGTermRegistModeStart, ChkOtherVGTestModeStart)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageTn", FormControls.Flow(
                ChkOtherTNEmergencyStartTone, ChkOtherTNEndTone, ChkOtherTNExtControlTone,
                ChkOtherTNInvalidTone, ChkOtherTNKeyLockTone, ChkOtherTNKeyTone, ChkOtherTNListningTalk,
                ChkOtherTNModeChangeTone, ChkOtherTNNoiseCancelTone, ChkOtherTNPTerminalErrorTone,
                ChkOtherTNPfpBatteryAlermTone, ChkOtherTNPpBatteryAlermTone, ChkOtherTNVolumeChangeTone)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageRf", FormControls.Flow(
                CbRfDectMode, CbRfTransmitPower, NudRfDiscJudgeTime, NudRfDiscZoneLevel, NudRfIdleZoneLevel,
                NudRfPinCode)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageRfComn", FormControls.Flow(
                CbRfComnDectMode, NudRfComnPinCode)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageRfMain", FormControls.Flow(
                CbRfMainTransmitPower, NudRfMainDiscJudgeTime, NudRfMainDiscZoneLevel)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageRfSub1", FormControls.Flow(
                CbRfSub1TransmitPower, NudRfSub1DiscJudgeTime, NudRfSub1DiscZoneLevel)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageRfSub2", FormControls.Flow(
                CbRfSub2TransmitPower, NudRfSub2DiscJudgeTime, NudRfSub2DiscZoneLevel)));
            tabControl1.TabPages.Add(FormControls.Page("TabPageRfSub3", FormControls.Flow(
                CbRfSub3TransmitPower, NudRfSub3DiscJudgeTime, NudRfSub3DiscZoneLevel)));

            FlowLayoutPanel buttonPanel = FormControls.Flow(BtnRead, BtnWrite, BtnInit, BtnSave, BtnExecute, BtnClose, BtnConfirm);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Height = 40;
            // The tab control is added first so it fills what the button row leaves.
            Controls.Add(tabControl1);
            Controls.Add(buttonPanel);
            Name = nameof(FormSystemSet);
            Text = nameof(FormSystemSet);
            ClientSize = new Size(1000, 700);
        }

        /// <summary>
        /// Function-button grid: one row per button and press (1Short ... 3Long), one column per
        /// setting. The code restacks the rows (kq) and hides each text box at its label.
        /// </summary>
        private Panel LayoutFunctionButtons()
        {
            // Rows run 1Short, 1Long, 2Short, 2Long, 3Short, 3Long, and columns run Key, Func,
            // Ptt, Group, CtrlPoint, ExtRadio, Broad, BroadRecv. The loop takes its row and column
            // counts from this array, so textBoxes and groupChecks must have at least the same
            // number of rows, and textBoxes rows at least the same length.
            Label[][] labels =
            {
                new Label[] { LblFuncBtn1Short_Key, LblFuncBtn1Short_Func, LblFuncBtn1Short_Ptt, LblFuncBtn1Short_Group, LblFuncBtn1Short_CtrlPoint, LblFuncBtn1Short_ExtRadio, LblFuncBtn1Short_Broad, LblFuncBtn1Short_BroadRecv },
                new Label[] { LblFuncBtn1Long_Key, LblFuncBtn1Long_Func, LblFuncBtn1Long_Ptt, LblFuncBtn1Long_Group, LblFuncBtn1Long_CtrlPoint, LblFuncBtn1Long_ExtRadio, LblFuncBtn1Long_Broad, LblFuncBtn1Long_BroadRecv },
                new Label[] { LblFuncBtn2Short_Key, LblFuncBtn2Short_Func, LblFuncBtn2Short_Ptt, LblFuncBtn2Short_Group, LblFuncBtn2Short_CtrlPoint, LblFuncBtn2Short_ExtRadio, LblFuncBtn2Short_Broad, LblFuncBtn2Short_BroadRecv },
                new Label[] { LblFuncBtn2Long_Key, LblFuncBtn2Long_Func, LblFuncBtn2Long_Ptt, LblFuncBtn2Long_Group, LblFuncBtn2Long_CtrlPoint, LblFuncBtn2Long_ExtRadio, LblFuncBtn2Long_Broad, LblFuncBtn2Long_BroadRecv },
                new Label[] { LblFuncBtn3Short_Key, LblFuncBtn3Short_Func, LblFuncBtn3Short_Ptt, LblFuncBtn3Short_Group, LblFuncBtn3Short_CtrlPoint, LblFuncBtn3Short_ExtRadio, LblFuncBtn3Short_Broad, LblFuncBtn3Short_BroadRecv },
                new Label[] { LblFuncBtn3Long_Key, LblFuncBtn3Long_Func, LblFuncBtn3Long_Ptt, LblFuncBtn3Long_Group, LblFuncBtn3Long_CtrlPoint, LblFuncBtn3Long_ExtRadio, LblFuncBtn3Long_Broad, LblFuncBtn3Long_BroadRecv }
            };
            // Same shape as labels, with null in the Key column (0) and the Group column (3).
            // Those cells get no text box, and the null checks below skip them. A shorter row here
            // would throw IndexOutOfRangeException in the placement loop.
            TextBox[][] textBoxes =
            {
                new TextBox[] { null, TxtFuncBtn1Short_Func, TxtFuncBtn1Short_Ptt, null, TxtFuncBtn1Short_CtrlPoint, TxtFuncBtn1Short_ExtRadio, TxtFuncBtn1Short_Broad, TxtFuncBtn1Short_BroadRecv },
                new TextBox[] { null, TxtFuncBtn1Long_Func, TxtFuncBtn1Long_Ptt, null, TxtFuncBtn1Long_CtrlPoint, TxtFuncBtn1Long_ExtRadio, TxtFuncBtn1Long_Broad, TxtFuncBtn1Long_BroadRecv },
                new TextBox[] { null, TxtFuncBtn2Short_Func, TxtFuncBtn2Short_Ptt, null, TxtFuncBtn2Short_CtrlPoint, TxtFuncBtn2Short_ExtRadio, TxtFuncBtn2Short_Broad, TxtFuncBtn2Short_BroadRecv },
                new TextBox[] { null, TxtFuncBtn2Long_Func, TxtFuncBtn2Long_Ptt, null, TxtFuncBtn2Long_CtrlPoint, TxtFuncBtn2Long_ExtRadio, TxtFuncBtn2Long_Broad, TxtFuncBtn2Long_BroadRecv },
                new TextBox[] { null, TxtFuncBtn3Short_Func, TxtFuncBtn3Short_Ptt, null, TxtFuncBtn3Short_CtrlPoint, TxtFuncBtn3Short_ExtRadio, TxtFuncBtn3Short_Broad, TxtFuncBtn3Short_BroadRecv },
                new TextBox[] { null, TxtFuncBtn3Long_Func, TxtFuncBtn3Long_Ptt, null, TxtFuncBtn3Long_CtrlPoint, TxtFuncBtn3Long_ExtRadio, TxtFuncBtn3Long_Broad, TxtFuncBtn3Long_BroadRecv }
            };
            // One row per button and press, in the label order. The inner loop indexes 0 to 3
            // directly, so each row needs four entries, and any fifth entry would never be placed.
            CheckBox[][] groupChecks =
            {
                new CheckBox[] { ChkFuncBtn1Short_Group1, ChkFuncBtn1Short_Group2, ChkFuncBtn1Short_Group3, ChkFuncBtn1Short_Group4 },
                new CheckBox[] { ChkFuncBtn1Long_Group1, ChkFuncBtn1Long_Group2, ChkFuncBtn1Long_Group3, ChkFuncBtn1Long_Group4 },
                new CheckBox[] { ChkFuncBtn2Short_Group1, ChkFuncBtn2Short_Group2, ChkFuncBtn2Short_Group3, ChkFuncBtn2Short_Group4 },
                new CheckBox[] { ChkFuncBtn2Long_Group1, ChkFuncBtn2Long_Group2, ChkFuncBtn2Long_Group3, ChkFuncBtn2Long_Group4 },
                new CheckBox[] { ChkFuncBtn3Short_Group1, ChkFuncBtn3Short_Group2, ChkFuncBtn3Short_Group3, ChkFuncBtn3Short_Group4 },
                new CheckBox[] { ChkFuncBtn3Long_Group1, ChkFuncBtn3Long_Group2, ChkFuncBtn3Long_Group3, ChkFuncBtn3Long_Group4 }
            };
            // Fills its tab page and scrolls. The grid's right edge is 10 + 7 * 190 + 760 = 2100
            // pixels: seven single cells plus the group cell after the 10-pixel margin.
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            // Added first, so it lies over the labels when shown.
            panel.Controls.Add(CbFuncCommon);
            // Z-order follows Add order, and earlier controls are drawn on top. CbFuncCommon goes
            // in first, then the check boxes inside this loop, then all labels, and the text boxes
            // last. Each text box is therefore covered by the label with its rectangle, while the
            // check boxes stay visible over the group label. Reordering these Add calls changes
            // what is visible.
            for (int row = 0; row < labels.Length; row++)
            {
                // Rows overlap by one pixel: row 0 at y = 10, row 1 at 30, row 5 at 110, and the
                // last bottom edge at 131.
                int top = 10 + row * (RowHeight - 1);
                // Columns do not overlap, since each starts where the previous one ends. For every
                // row the lefts are 10, 200, 390, 580 (group), 1340, 1530, 1720 and 1910.
                int left = 10;
                for (int column = 0; column < labels[row].Length; column++)
                {
                    // Column 3 is the group column holding the four group check boxes.
                    int width = column == 3 ? 4 * CheckWidth : CellWidth;
                    // Every column gets a bordered label, Key and Group included, so every cell is
                    // outlined even where no text box exists.
                    PlaceCell(labels[row][column], left, top, width);
                    if (textBoxes[row][column] != null)
                    {
                        // Same rectangle as the label. Because the text boxes are added after the
                        // labels, the label covers it.
                        textBoxes[row][column].SetBounds(left, top, width, RowHeight);
                    }

                    if (column == 3)
                    {
                        for (int check = 0; check < 4; check++)
                        {
                            // Inset 2 pixels into the group cell and 1 below its top so the box
                            // clears the cell border. In row 0 the boxes land at x = 582, 772, 962
                            // and 1152, y = 11.
                            groupChecks[row][check].Location = new Point(left + 2 + check * CheckWidth, top + 1);
                            panel.Controls.Add(groupChecks[row][check]);
                        }
                    }

                    // Advances by this cell's width, so after the group column left jumps from 580
                    // to 1340.
                    left += width;
                }
            }

            foreach (Label[] row in labels)
            {
                // Labels go in after the check boxes and before the text boxes, which gives the
                // stacking described at the loop above.
                panel.Controls.AddRange(row);
            }

            foreach (TextBox[] row in textBoxes)
            {
                foreach (TextBox textBox in row)
                {
                    // Skips the null Key and Group entries, since adding a null control is not
                    // allowed.
                    if (textBox != null)
                    {
                        panel.Controls.Add(textBox);
                    }
                }
            }

            // InitializeComponent wraps this panel in the TabPageFuncBtn page.
            return panel;
        }

        /// <summary>
        /// System group rows A to D: a head label, a data label and four check boxes over it. The
        /// code restacks the rows (AlignSystemGroupRows).
        /// </summary>
        private Panel LayoutSystemGroups()
        {
            // Indexed by group, 0 = A to 3 = D. heads, data and checks share one loop index, so
            // they must stay in the same order and have at least four entries each.
            Label[] heads = { LblSystemGroup_GrpA_Head, LblSystemGroup_GrpB_Head, LblSystemGroup_GrpC_Head, LblSystemGroup_GrpD_Head };
            Label[] data = { LblSystemGroup_GrpA_Data, LblSystemGroup_GrpB_Data, LblSystemGroup_GrpC_Data, LblSystemGroup_GrpD_Data };
            CheckBox[][] checks =
            {
                new CheckBox[] { ChkSystemGroup_GrpA_Ch1, ChkSystemGroup_GrpA_Ch2, ChkSystemGroup_GrpA_Ch3, ChkSystemGroup_GrpA_Ch4 },
                new CheckBox[] { ChkSystemGroup_GrpB_Ch1, ChkSystemGroup_GrpB_Ch2, ChkSystemGroup_GrpB_Ch3, ChkSystemGroup_GrpB_Ch4 },
                new CheckBox[] { ChkSystemGroup_GrpC_Ch1, ChkSystemGroup_GrpC_Ch2, ChkSystemGroup_GrpC_Ch3, ChkSystemGroup_GrpC_Ch4 },
                new CheckBox[] { ChkSystemGroup_GrpD_Ch1, ChkSystemGroup_GrpD_Ch2, ChkSystemGroup_GrpD_Ch3, ChkSystemGroup_GrpD_Ch4 }
            };
            // Fills and scrolls like the function grid. Its right edge is 10 + 190 + 760 = 960
            // pixels.
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            // The header spans the head column plus the four check slots, 190 + 4 * 190 = 950
            // pixels, ending at x = 960 where every data label also ends.
            PlaceCell(LblSystemGroupHead, 10, 10, CellWidth + 4 * CheckWidth);
            for (int row = 0; row < heads.Length; row++)
            {
                // Rows start one step below the header: A at y = 30, B at 50, C at 70 and D at 90,
                // each sharing a border line with its neighbour.
                int top = 10 + (row + 1) * (RowHeight - 1);
                PlaceCell(heads[row], 10, top, CellWidth);
                // The data label is a 760-pixel background cell under the four check boxes,
                // starting at x = 200, right after the head cell.
                PlaceCell(data[row], 10 + CellWidth, top, 4 * CheckWidth);
                for (int check = 0; check < 4; check++)
                {
                    // Same 2-pixel inset as the function grid: x = 202, 392, 582 and 772, with y
                    // one pixel below the row top.
                    checks[row][check].Location = new Point(12 + CellWidth + check * CheckWidth, top + 1);
                    // Added before any label, so the check boxes are drawn in front of the data
                    // label.
                    panel.Controls.Add(checks[row][check]);
                }
            }

            // Labels come after the check boxes. Adding them first would put them in front and
            // hide the boxes.
            panel.Controls.Add(LblSystemGroupHead);
            panel.Controls.AddRange(heads);
            panel.Controls.AddRange(data);
            return panel;
        }

        /// <summary>
        /// Turns a label into a fixed grid cell. AutoSize is switched off because an auto-sized
        /// label sizes itself to its text and ignores the width given here. The single border draws
        /// the cell lines. Height is always RowHeight, which matches the 20-pixel row step so
        /// borders overlap.
        /// </summary>
        private static void PlaceCell(Label label, int left, int top, int width)
        {
            label.AutoSize = false;
            label.BorderStyle = BorderStyle.FixedSingle;
            label.SetBounds(left, top, width, RowHeight);
        }
    }
}
