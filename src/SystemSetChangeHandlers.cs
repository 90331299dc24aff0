/*
 * Event handlers and refresh helpers for the FormSystemSet settings form held in m_FormObj. Each
 * change handler ignores its sender and event args, stores one fixed form control in the shared
 * m_ActiveCtrl field, and then makes that control the form's ActiveControl. m_RefreshUi runs
 * fourteen page refresh wrappers in a fixed order. Each wrapper passes SystemSetDialog and one
 * page value to RefreshSettingPage. m_DispMemberList shows or hides the group-member labels and
 * channel check boxes as a single set, depending on the type number it is given.
 */
using System;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
   /// <summary>
   /// Handles a value change on CbOtherOutsideAnnounce. Neither sender nor e is read, so the
   /// control that gets focus is always the one named here, whichever control raised the event.
   /// </summary>
   internal void m_CbOtherOutsideAnnounce_ValueChanged(object sender, EventArgs e)
   {
      // The form reference is read once into a local. If m_FormObj is null, the control lookup on
      // the next line throws NullReferenceException before m_ActiveCtrl is changed.
      FormSystemSet form = m_FormObj;
      // m_ActiveCtrl is written before focus moves, so the field already holds the new control if
      // the ActiveControl assignment below throws. That assignment needs the ContainerControl cast
      // because ActiveControl is declared there, and it throws ArgumentException for a control
      // that is not a child of the form.
      m_ActiveCtrl = form.CbOtherOutsideAnnounce;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// The VG check box handlers from here to ChkOtherVGErrorContent repeat the same two steps.
   /// Checked is never read, so ticking and clearing the box have the same effect: the box becomes
   /// m_ActiveCtrl and takes focus.
   /// </summary>
   internal void m_ChkOtherVGConnectFpNum_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherVGConnectFpNum;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Group-number check box: the same focus-tracking step, independent of the FP-number box above.
   /// Changing both boxes leaves m_ActiveCtrl on whichever changed last.
   /// </summary>
   internal void m_ChkOtherVGConnectGroupNum_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherVGConnectGroupNum;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherVGListningModeStart_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherVGListningModeStart;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherVGTestModeStart_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherVGTestModeStart;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Term-regist mode check box: only focus is recorded here. The handler stores no mode flag, so
   /// whatever reads the box's state reads it from the control itself.
   /// </summary>
   internal void m_ChkOtherVGTermRegistModeStart_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherVGTermRegistModeStart;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherVGModelCheck_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherVGModelCheck;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherVGBatteryRemain_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherVGBatteryRemain;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherVGErrorContent_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherVGErrorContent;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// The TN tone check boxes follow the same pattern. Setting Checked in code also raises
   /// CheckedChanged, so if these handlers are wired, loading values into a page can move focus to
   /// the last box whose state actually changed.
   /// </summary>
   internal void m_ChkOtherTNInvalidTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNInvalidTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherTNPfpBatteryAlermTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNPfpBatteryAlermTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherTNPpBatteryAlermTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNPpBatteryAlermTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherTNPTerminalErrorTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNPTerminalErrorTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherTNKeyTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNKeyTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherTNListningTalk_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNListningTalk;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherTNEmergencyStartTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNEmergencyStartTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// External-control tone box: handled like the other tone boxes, with no check of the new
   /// Checked value.
   /// </summary>
   internal void m_ChkOtherTNExtControlTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNExtControlTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherTNKeyLockTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNKeyLockTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherTNNoiseCancelTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNNoiseCancelTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherTNModeChangeTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNModeChangeTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_ChkOtherTNVolumeChangeTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNVolumeChangeTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Last of the TN tone boxes. After a run of changes, m_ActiveCtrl names only the final box
   /// changed, not the full set.
   /// </summary>
   internal void m_ChkOtherTNEndTone_CheckedChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.ChkOtherTNEndTone;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Combo box handlers react to SelectedIndexChanged. That event also fires when the selection is
   /// cleared to index -1, so clearing the box still moves focus here.
   /// </summary>
   internal void m_CbRfDectMode_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbRfDectMode;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_CbRfTransmitPower_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbRfTransmitPower;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// The NumericUpDown handlers do not read Value. Changing the PIN value from 1 to 2 and back to
   /// 1 runs this twice, re-focusing the same control each time.
   /// </summary>
   internal void m_NudRfPinCode_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfPinCode;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_NudRfIdleZoneLevel_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfIdleZoneLevel;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_NudRfDiscZoneLevel_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfDiscZoneLevel;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Disc judge time on the RF page: the same focus step as the zone-level controls, with no range
   /// handling of its own.
   /// </summary>
   internal void m_NudRfDiscJudgeTime_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfDiscJudgeTime;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Refreshes every settings page in the fixed order below, one call at a time. If a call throws,
   /// the pages after it in the list are not refreshed, so a failure in an early page leaves later
   /// pages showing their previous contents.
   /// </summary>
   internal void m_RefreshUi()
   {
      m_RefreshUiRfc1100Tab();
      m_RefreshUiRfComnTab();
      m_RefreshUiRfMainTab();
      m_RefreshUiRfSubTab1();
      m_RefreshUiRfSubTab2();
      m_RefreshUiRfSubTab3();
      m_RefreshUiTnTab();
      m_RefreshUiOtherTab();
      m_RefreshUiVgTab();
      m_RefreshUiExtTab();
      m_RefreshUiDataCopyTab();
      m_RefreshUiSystemTab();
      m_RefreshUiSystemGroupTab();
      m_RefreshUiBaseTab();
   }


   /// <summary>
   /// Handlers for the common, main and sub RF pages mirror the RF page handlers above but target
   /// separate controls. Changing CbRfComnDectMode focuses that box, not CbRfDectMode.
   /// </summary>
   internal void m_CbRfComnDectMode_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbRfComnDectMode;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_NudRfComnPinCode_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfComnPinCode;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Main RF page: transmit power, disc zone level and disc judge time each set m_ActiveCtrl to
   /// their own main-page control.
   /// </summary>
   internal void m_CbRfMainTransmitPower_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbRfMainTransmitPower;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_NudRfMainDiscZoneLevel_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfMainDiscZoneLevel;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_NudRfMainDiscJudgeTime_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfMainDiscJudgeTime;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Sub 1 RF page controls. They are handled exactly like the main page but stored under distinct
   /// control names.
   /// </summary>
   internal void m_CbRfSub1TransmitPower_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbRfSub1TransmitPower;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_NudRfSub1DiscZoneLevel_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfSub1DiscZoneLevel;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_NudRfSub1DiscJudgeTime_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfSub1DiscJudgeTime;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Sub 2 RF page controls, handled the same way as sub 1.
   /// </summary>
   internal void m_CbRfSub2TransmitPower_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbRfSub2TransmitPower;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_NudRfSub2DiscZoneLevel_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfSub2DiscZoneLevel;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_NudRfSub2DiscJudgeTime_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfSub2DiscJudgeTime;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Sub 3 RF page controls. This is the last of the per-page RF handlers.
   /// </summary>
   internal void m_CbRfSub3TransmitPower_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbRfSub3TransmitPower;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_NudRfSub3DiscZoneLevel_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfSub3DiscZoneLevel;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_NudRfSub3DiscJudgeTime_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudRfSub3DiscJudgeTime;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Shows the group section only when wdPlType is exactly 5; every other value, including 0,
   /// negatives or 6, hides it. For example, 5 makes 9 labels and 16 channel check boxes visible,
   /// while 4 hides all 25.
   /// </summary>
   internal void m_DispMemberList(int wdPlType)
   {
      FormSystemSet form = m_FormObj;
      // Only the one value 5 yields true; there is no range test.
      bool isGroupType = wdPlType == 5;
      // Only Visible is changed. Text, Enabled and Checked are left as they are, so hidden channel
      // boxes keep their ticked state and show it again when type 5 returns.
      form.LblSystemGroupHead.Visible = isGroupType;
      form.LblSystemGroup_GrpA_Head.Visible = isGroupType;
      form.LblSystemGroup_GrpB_Head.Visible = isGroupType;
      form.LblSystemGroup_GrpC_Head.Visible = isGroupType;
      form.LblSystemGroup_GrpD_Head.Visible = isGroupType;
      form.LblSystemGroup_GrpA_Data.Visible = isGroupType;
      form.LblSystemGroup_GrpB_Data.Visible = isGroupType;
      form.LblSystemGroup_GrpC_Data.Visible = isGroupType;
      form.LblSystemGroup_GrpD_Data.Visible = isGroupType;
      // The channel boxes form a 4 by 4 grid, groups A to D with channels 1 to 4, and all of them
      // are shown or hidden together.
      form.ChkSystemGroup_GrpA_Ch1.Visible = isGroupType;
      form.ChkSystemGroup_GrpA_Ch2.Visible = isGroupType;
      form.ChkSystemGroup_GrpA_Ch3.Visible = isGroupType;
      form.ChkSystemGroup_GrpA_Ch4.Visible = isGroupType;
      form.ChkSystemGroup_GrpB_Ch1.Visible = isGroupType;
      form.ChkSystemGroup_GrpB_Ch2.Visible = isGroupType;
      form.ChkSystemGroup_GrpB_Ch3.Visible = isGroupType;
      form.ChkSystemGroup_GrpB_Ch4.Visible = isGroupType;
      form.ChkSystemGroup_GrpC_Ch1.Visible = isGroupType;
      form.ChkSystemGroup_GrpC_Ch2.Visible = isGroupType;
      form.ChkSystemGroup_GrpC_Ch3.Visible = isGroupType;
      form.ChkSystemGroup_GrpC_Ch4.Visible = isGroupType;
      form.ChkSystemGroup_GrpD_Ch1.Visible = isGroupType;
      form.ChkSystemGroup_GrpD_Ch2.Visible = isGroupType;
      form.ChkSystemGroup_GrpD_Ch3.Visible = isGroupType;
      form.ChkSystemGroup_GrpD_Ch4.Visible = isGroupType;
   }


   /// <summary>
   /// Changing the operation mode only records focus. It does not call m_DispMemberList, so group
   /// visibility changes only when that method is called elsewhere.
   /// </summary>
   internal void m_CbOperationMode_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbOperationMode;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_CbPowerOnGroup_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbPowerOnGroup;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Base selection handler: a focus step only, with no page refresh triggered.
   /// </summary>
   internal void m_CbBaseSelect_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbBaseSelect;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_CbVoiceQuality_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbVoiceQuality;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   internal void m_CbTermOwnVoiceInput_SelectedIndexChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.CbTermOwnVoiceInput;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Tone volume spinner: the same focus pattern as the other NumericUpDown handlers.
   /// </summary>
   internal void m_NudToneVolume_ValueChanged(object sender, EventArgs e)
   {
      FormSystemSet form = m_FormObj;
      m_ActiveCtrl = form.NudToneVolume;
      ((ContainerControl)m_FormObj).ActiveControl = m_ActiveCtrl;
   }


   /// <summary>
   /// Each wrapper from here on passes the shared SystemSetDialog together with one page value to
   /// RefreshSettingPage and keeps no state of its own. This one refreshes PageRf.
   /// </summary>
   internal unsafe void m_RefreshUiRfc1100Tab()
   {
      RefreshSettingPage(SystemSetDialog, PageRf);
   }


   /// <summary>
   /// Refreshes the page held in PageRfComn.
   /// </summary>
   internal unsafe void m_RefreshUiRfComnTab()
   {
      RefreshSettingPage(SystemSetDialog, PageRfComn);
   }


   /// <summary>
   /// Refreshes the page held in PageRfMain.
   /// </summary>
   internal unsafe void m_RefreshUiRfMainTab()
   {
      RefreshSettingPage(SystemSetDialog, PageRfMain);
   }


   /// <summary>
   /// Refreshes PageRfSub1. The three sub wrappers differ only in the page value they pass.
   /// </summary>
   internal unsafe void m_RefreshUiRfSubTab1()
   {
      RefreshSettingPage(SystemSetDialog, PageRfSub1);
   }


   /// <summary>
   /// Refreshes the page held in PageRfSub2.
   /// </summary>
   internal unsafe void m_RefreshUiRfSubTab2()
   {
      RefreshSettingPage(SystemSetDialog, PageRfSub2);
   }


   /// <summary>
   /// Refreshes the page held in PageRfSub3.
   /// </summary>
   internal unsafe void m_RefreshUiRfSubTab3()
   {
      RefreshSettingPage(SystemSetDialog, PageRfSub3);
   }


   /// <summary>
   /// Refreshes the page held in PageTn.
   /// </summary>
   internal unsafe void m_RefreshUiTnTab()
   {
      RefreshSettingPage(SystemSetDialog, PageTn);
   }


   /// <summary>
   /// Refreshes the page held in PageOther.
   /// </summary>
   internal unsafe void m_RefreshUiOtherTab()
   {
      RefreshSettingPage(SystemSetDialog, PageOther);
   }


   /// <summary>
   /// Refreshes the page held in PageVg.
   /// </summary>
   internal unsafe void m_RefreshUiVgTab()
   {
      RefreshSettingPage(SystemSetDialog, PageVg);
   }


   /// <summary>
   /// Refreshes the page held in PageExt.
   /// </summary>
   internal unsafe void m_RefreshUiExtTab()
   {
      RefreshSettingPage(SystemSetDialog, PageExt);
   }


   /// <summary>
   /// Passes PageVolume, so the page this wrapper refreshes is the one PageVolume designates.
   /// </summary>
   internal unsafe void m_RefreshUiDataCopyTab()
   {
      RefreshSettingPage(SystemSetDialog, PageVolume);
   }


   /// <summary>
   /// Refreshes the page held in PageSystem.
   /// </summary>
   internal unsafe void m_RefreshUiSystemTab()
   {
      RefreshSettingPage(SystemSetDialog, PageSystem);
   }


   /// <summary>
   /// Refreshes the page held in PageSystemGroup. m_RefreshUi calls this just before the base page
   /// wrapper.
   /// </summary>
   internal unsafe void m_RefreshUiSystemGroupTab()
   {
      RefreshSettingPage(SystemSetDialog, PageSystemGroup);
   }


   /// <summary>
   /// Passes PageButton, so the page refreshed here is the one that value designates. This is the
   /// last call in m_RefreshUi.
   /// </summary>
   internal unsafe void m_RefreshUiBaseTab()
   {
      RefreshSettingPage(SystemSetDialog, PageButton);
   }
}
