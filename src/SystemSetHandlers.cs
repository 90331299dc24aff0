/*
 * Routes Windows Forms events of the system-settings dialog to static Module1 handlers that take a
 * dialog pointer, through one DelegateProxy per dialog. Each forwarding method passes its own
 * Dialog, with sender and event arguments unchanged, so a plain EventHandler delegate still
 * reaches the per-dialog state. The proxy also builds, on first use, a SystemSetWindow view and a
 * Module1 instance for the same dialog, and caches both. OnCbFuncCommonSelectedIndexChanged reads
 * the flag at +350 that OfferFunctionRowChoices and CommitFunctionRowChoice also use, so list
 * changes made while the box is refilled do not close it.
 */
using System;

internal unsafe partial struct ja
{
    /// <summary>
    /// Per-dialog managed object, kept in the handle at +362 (holder +358, see GetOrCreateDialogEvents).
    /// Its methods are the event handlers the form's controls subscribe; each forwards to the
    /// Module1 handler of this dialog.
    /// </summary>
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Cache behind Window. It stays null until the property is first read, then holds the
        /// SystemSetWindow built for this proxy's dialog.
        /// </summary>
        private SystemSetWindow window;
        /// <summary>
        /// Cache behind InstanceStyle. On its first run, WireFunctionRows reads InstanceStyle to
        /// subscribe HkBtnConfirm_Click to TxtFuncBtn3Long_Ptt's DoubleClick, so this field is
        /// filled when the rows are wired, if not earlier.
        /// </summary>
        private Module1 instanceStyle;

        // Named view of this dialog for the SystemSetWindow handlers (SystemSetFocusAndChannelSetup.cs).
        internal SystemSetWindow Window
        {
            // The ?? assignment constructs the view on the first read and returns the stored one
            // on every later read, so all handlers that go through Window share one object, and
            // any state it keeps lives as long as this proxy.
            get { return window ?? (window = new SystemSetWindow(Dialog)); }
        }

        // Module1 instance bound to this dialog for the instance-style handlers
        // (SystemSetFunctionButtonHandlers.cs, SystemSetChangeHandlers.cs).
        internal Module1 InstanceStyle
        {
            // Same pattern as Window, through Module1.ForSystemSetDialog. Delegates taken from
            // this instance, such as HkBtnConfirm_Click, stay bound to the object returned by the
            // first read.
            get { return instanceStyle ?? (instanceStyle = Module1.ForSystemSetDialog(Dialog)); }
        }

        // CbFuncCommon.SelectedIndexChanged while the combo box is shown over a cell (ShowFunctionRowChoiceBox adds it,
        // h0 removes it): commits the choice into the cell.
        internal void OnCbFuncCommonSelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections made by Module1.a(ja*, ComboBox, ushort) raise the flag at +350.
            if (*(int*)((byte*)Dialog + 350) != 0)
            {
                // Returning leaves the box shown and the cell unchanged. OfferFunctionRowChoices
                // sets the flag to 1 while it clears and refills CbFuncCommon, then back to 0
                // before selecting the current value. Index changes caused by Items.Clear or
                // Items.Add therefore end here instead of closing the box halfway through the
                // fill. CommitFunctionRowChoice checks the same flag before it writes to the
                // block.
                return;
            }
            // SelectedIndexChanged calls its handlers in the order they were added. The pick
            // reaches the block only through CommitFunctionRowChoice, so that handler must stay
            // subscribed ahead of this one for the value to be stored before
            // CloseFunctionRowChoiceBox runs.
            Module1.CloseFunctionRowChoiceBox(Dialog, sender, e);
        }

        // Event handlers of the pointer-style members; each forwards to the Module1 handler named.
        internal void FocusTxtFuncBtn1Short_Func(object sender, EventArgs e)
        {
            // Dialog supplies the ja* that the static Module1 method needs, because the delegate
            // signature carries only sender and e.
            Module1.FocusFunctionButton1ShortFunc(Dialog, sender, e);
        }

        /// <summary>
        /// WireFunctionRows re-raises each LblFuncBtn label's Click and DoubleClick on the
        /// TxtFuncBtn text box of the same row and column, through the non-public OnClick and
        /// OnDoubleClick. A forwarder subscribed to that text box therefore also runs when the
        /// label is clicked.
        /// </summary>
        internal void EditTxtFuncBtn1Short_Func(object sender, EventArgs e)
        {
            Module1.EditFunctionButton1ShortFunc(Dialog, sender, e);
        }

        internal void FocusTxtFuncBtn1Long_Func(object sender, EventArgs e)
        {
            Module1.FocusFunctionButton1LongFunc(Dialog, sender, e);
        }

        internal void EditTxtFuncBtn1Long_Func(object sender, EventArgs e)
        {
            Module1.EditFunctionButton1LongFunc(Dialog, sender, e);
        }

        internal void FocusTxtFuncBtn2Short_Func(object sender, EventArgs e)
        {
            Module1.FocusFunctionButton2ShortFunc(Dialog, sender, e);
        }

        internal void EditTxtFuncBtn2Short_Func(object sender, EventArgs e)
        {
            Module1.EditFunctionButton2ShortFunc(Dialog, sender, e);
        }

        internal void FocusTxtFuncBtn2Long_Func(object sender, EventArgs e)
        {
            Module1.FocusFunctionButton2LongFunc(Dialog, sender, e);
        }

        internal void EditTxtFuncBtn2Long_Func(object sender, EventArgs e)
        {
            Module1.EditFunctionButton2LongFunc(Dialog, sender, e);
        }

        internal void FocusTxtFuncBtn3Short_Func(object sender, EventArgs e)
        {
            Module1.FocusFunctionButton3ShortFunc(Dialog, sender, e);
        }

        internal void EditTxtFuncBtn3Short_Func(object sender, EventArgs e)
        {
            Module1.EditFunctionButton3ShortFunc(Dialog, sender, e);
        }

        internal void FocusTxtFuncBtn3Long_Func(object sender, EventArgs e)
        {
            Module1.FocusFunctionButton3LongFunc(Dialog, sender, e);
        }

        internal void EditTxtFuncBtn3Long_Func(object sender, EventArgs e)
        {
            Module1.EditFunctionButton3LongFunc(Dialog, sender, e);
        }

        /// <summary>
        /// RefreshFunctionRowCell fills the 1Short PTT label from FunctionRowOffset(Ptt, 0). Ptt is
        /// enum value 1 and offsets[1] is 5, so the byte read is 106 + 0·7 + 5 = 111.
        /// </summary>
        internal void FocusTxtFuncBtn1Short_Ptt(object sender, EventArgs e)
        {
            Module1.FocusFunctionButton1ShortPtt(Dialog, sender, e);
        }

        internal void EditTxtFuncBtn1Short_Ptt(object sender, EventArgs e)
        {
            Module1.EditFunctionButton1ShortPtt(Dialog, sender, e);
        }

        /// <summary>
        /// For row 1 (1Long), the same trace gives the PTT byte at 106 + 1·7 + 5 = 118, and the
        /// Func byte at 106 + 7 + 0 = 113.
        /// </summary>
        internal void FocusTxtFuncBtn1Long_Ptt(object sender, EventArgs e)
        {
            Module1.FocusFunctionButton1LongPtt(Dialog, sender, e);
        }

        internal void EditTxtFuncBtn1Long_Ptt(object sender, EventArgs e)
        {
            Module1.EditFunctionButton1LongPtt(Dialog, sender, e);
        }

        internal void FocusTxtFuncBtn2Short_Ptt(object sender, EventArgs e)
        {
            Module1.FocusFunctionButton2ShortPtt(Dialog, sender, e);
        }

        internal void EditTxtFuncBtn2Short_Ptt(object sender, EventArgs e)
        {
            Module1.EditFunctionButton2ShortPtt(Dialog, sender, e);
        }

        internal void FocusTxtFuncBtn2Long_Ptt(object sender, EventArgs e)
        {
            Module1.FocusFunctionButton2LongPtt(Dialog, sender, e);
        }

        internal void EditTxtFuncBtn2Long_Ptt(object sender, EventArgs e)
        {
            Module1.EditFunctionButton2LongPtt(Dialog, sender, e);
        }

        internal void FocusTxtFuncBtn3Short_Ptt(object sender, EventArgs e)
        {
            Module1.FocusFunctionButton3ShortPtt(Dialog, sender, e);
        }

        internal void EditTxtFuncBtn3Short_Ptt(object sender, EventArgs e)
        {
            Module1.EditFunctionButton3ShortPtt(Dialog, sender, e);
        }

        /// <summary>
        /// Unlike the PTT cells of rows 1Short through 3Short, the 3Long PTT cell has only a focus
        /// forwarder here. WireFunctionRows sends that text box's DoubleClick to
        /// InstanceStyle.HkBtnConfirm_Click instead.
        /// </summary>
        internal void FocusTxtFuncBtn3Long_Ptt(object sender, EventArgs e)
        {
            Module1.FocusFunctionButton3LongPtt(Dialog, sender, e);
        }

        /// <summary>
        /// From here on, each forwarder serves one of the dialog's other setting controls and calls
        /// its own Module1 focus method. None of these methods reads the +350 flag or the
        /// function-row block.
        /// </summary>
        internal void FocusNudVoiceGuideVolume(object sender, EventArgs e)
        {
            Module1.FocusVoiceGuideVolume(Dialog, sender, e);
        }

        internal void FocusCbVoxSense(object sender, EventArgs e)
        {
            Module1.FocusVoxSense(Dialog, sender, e);
        }

        internal void FocusNudVoxEndDelayTime(object sender, EventArgs e)
        {
            Module1.FocusVoxEndDelayTime(Dialog, sender, e);
        }

        internal void FocusCbEmergencyLink(object sender, EventArgs e)
        {
            Module1.FocusEmergencyLink(Dialog, sender, e);
        }

        internal void FocusNudEmergencyReleaseTime(object sender, EventArgs e)
        {
            Module1.FocusEmergencyReleaseTime(Dialog, sender, e);
        }

        internal void FocusNudExtRadioReleaseTime(object sender, EventArgs e)
        {
            Module1.FocusExtRadioReleaseTime(Dialog, sender, e);
        }

        internal void FocusNudBroadReleaseTime(object sender, EventArgs e)
        {
            Module1.FocusBroadReleaseTime(Dialog, sender, e);
        }

        internal void FocusNudExtControlReleaseTime(object sender, EventArgs e)
        {
            Module1.FocusExtControlReleaseTime(Dialog, sender, e);
        }

        internal void FocusChkListningTransA(object sender, EventArgs e)
        {
            Module1.FocusListeningTransA(Dialog, sender, e);
        }

        internal void FocusChkListningTransB(object sender, EventArgs e)
        {
            Module1.FocusListeningTransB(Dialog, sender, e);
        }

        internal void FocusChkListningTransC(object sender, EventArgs e)
        {
            Module1.FocusListeningTransC(Dialog, sender, e);
        }

        internal void FocusChkListningTransD(object sender, EventArgs e)
        {
            Module1.FocusListeningTransD(Dialog, sender, e);
        }

        internal void FocusNudListningReleaseTime(object sender, EventArgs e)
        {
            Module1.FocusListeningReleaseTime(Dialog, sender, e);
        }

        /// <summary>
        /// Sixteen system-group forwarders follow, one for each pairing of group A to D with
        /// channel 1 to 4. Each calls a separate Module1 method, so a change for one channel does
        /// not carry over to the others.
        /// </summary>
        internal void FocusChkSystemGroup_GrpA_Ch1(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupACh1(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpA_Ch2(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupACh2(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpA_Ch3(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupACh3(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpA_Ch4(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupACh4(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpB_Ch1(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupBCh1(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpB_Ch2(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupBCh2(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpB_Ch3(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupBCh3(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpB_Ch4(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupBCh4(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpC_Ch1(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupCCh1(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpC_Ch2(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupCCh2(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpC_Ch3(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupCCh3(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpC_Ch4(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupCCh4(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpD_Ch1(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupDCh1(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpD_Ch2(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupDCh2(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpD_Ch3(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupDCh3(Dialog, sender, e);
        }

        internal void FocusChkSystemGroup_GrpD_Ch4(object sender, EventArgs e)
        {
            Module1.FocusSystemGroupDCh4(Dialog, sender, e);
        }

        /// <summary>
        /// The volume forwarders follow the same shape. The Module1 target name drops the
        /// control-type prefix but keeps the setting name, for example FocusMicGain for
        /// NudVolumeMicGain.
        /// </summary>
        internal void FocusNudVolumeMicGain(object sender, EventArgs e)
        {
            Module1.FocusMicGain(Dialog, sender, e);
        }

        internal void FocusNudVolumeSidetoneGain(object sender, EventArgs e)
        {
            Module1.FocusSidetoneGain(Dialog, sender, e);
        }

        internal void FocusNudVolumeVolumeLevel(object sender, EventArgs e)
        {
            Module1.FocusVolumeLevel(Dialog, sender, e);
        }

        internal void FocusCbVolumeReceptVolume(object sender, EventArgs e)
        {
            Module1.FocusReceptVolume(Dialog, sender, e);
        }

        internal void FocusCbVolumeVolumeResume(object sender, EventArgs e)
        {
            Module1.FocusVolumeResume(Dialog, sender, e);
        }

        internal void FocusNudVolumeVolumeAttenuator(object sender, EventArgs e)
        {
            Module1.FocusVolumeAttenuator(Dialog, sender, e);
        }

        internal void FocusCbVolumeVoiceDelay(object sender, EventArgs e)
        {
            Module1.FocusVoiceDelay(Dialog, sender, e);
        }

        internal void FocusChkVolumeNoiseCancel(object sender, EventArgs e)
        {
            Module1.FocusNoiseCancel(Dialog, sender, e);
        }

        internal void FocusChkVolumeEchoCancel(object sender, EventArgs e)
        {
            Module1.FocusEchoCancel(Dialog, sender, e);
        }

        internal void FocusChkVolumeBNFunction(object sender, EventArgs e)
        {
            Module1.FocusBNFunction(Dialog, sender, e);
        }

        internal void FocusNudVolumeBNSenseAdjust(object sender, EventArgs e)
        {
            Module1.FocusBNSenseAdjust(Dialog, sender, e);
        }

        internal void FocusNudVolumeBNJudgeTime(object sender, EventArgs e)
        {
            Module1.FocusBNJudgeTime(Dialog, sender, e);
        }

        /// <summary>
        /// Save has only this focus forwarder. Init and Write each have a second forwarder that
        /// calls a click handler.
        /// </summary>
        internal void FocusBtnSave(object sender, EventArgs e)
        {
            Module1.FocusSaveButton(Dialog, sender, e);
        }

        /// <summary>
        /// The target is Module1.OnInitButtonClick, the Init button's click handler, not a focus
        /// handler. FocusBtnInit below is the Init button's separate focus forwarder.
        /// </summary>
        internal void InitSettingsThenFocusBtnInit(object sender, EventArgs e)
        {
            Module1.OnInitButtonClick(Dialog, sender, e);
        }

        internal void FocusBtnInit(object sender, EventArgs e)
        {
            Module1.FocusInitButton(Dialog, sender, e);
        }

        /// <summary>
        /// Like the Init pair, this calls the click handler OnWriteButtonClick. Apart from this,
        /// the Write button's state is also refreshed by RefreshWriteButton each time
        /// CommitFunctionRowGroup stores a group bit in a row's record.
        /// </summary>
        internal void WriteSettingsThenFocusBtnWrite(object sender, EventArgs e)
        {
            Module1.OnWriteButtonClick(Dialog, sender, e);
        }

        internal void FocusBtnWrite(object sender, EventArgs e)
        {
            Module1.FocusWriteButton(Dialog, sender, e);
        }

        internal void FocusBtnRead(object sender, EventArgs e)
        {
            Module1.FocusReadButton(Dialog, sender, e);
        }

        internal void FocusBtnExecute(object sender, EventArgs e)
        {
            Module1.FocusExecuteButton(Dialog, sender, e);
        }

        internal void FocusBtnClose(object sender, EventArgs e)
        {
            Module1.FocusCloseButton(Dialog, sender, e);
        }

        /// <summary>
        /// Forwarders for the repeater-terminal combo box and the button settings follow. Each
        /// still passes only Dialog, sender and e.
        /// </summary>
        internal void FocusCbRepTerm(object sender, EventArgs e)
        {
            Module1.FocusRepTerm(Dialog, sender, e);
        }

        internal void FocusNudButtonLongPressTime(object sender, EventArgs e)
        {
            Module1.FocusLongPressTime(Dialog, sender, e);
        }

        internal void FocusChkButtonTalkButtun(object sender, EventArgs e)
        {
            Module1.FocusTalkButton(Dialog, sender, e);
        }

        /// <summary>
        /// The TB forwarders cover seven combo boxes, then a check box and three numeric boxes.
        /// Each has its own Module1 method, mirroring the grouping of the controls.
        /// </summary>
        internal void FocusCbButtonTBTalkButtonAction(object sender, EventArgs e)
        {
            Module1.FocusTBTalkButtonAction(Dialog, sender, e);
        }

        internal void FocusCbButtonTBFuncLinkage(object sender, EventArgs e)
        {
            Module1.FocusTBFunctionLinkage(Dialog, sender, e);
        }

        internal void FocusCbButtonTBExtRadio(object sender, EventArgs e)
        {
            Module1.FocusTBExtRadio(Dialog, sender, e);
        }

        internal void FocusCbButtonTBBroad(object sender, EventArgs e)
        {
            Module1.FocusTBBroad(Dialog, sender, e);
        }

        internal void FocusCbButtonTBBroadRecept(object sender, EventArgs e)
        {
            Module1.FocusTBBroadRecept(Dialog, sender, e);
        }

        internal void FocusCbButtonTBStartLink(object sender, EventArgs e)
        {
            Module1.FocusTBStartLink(Dialog, sender, e);
        }

        internal void FocusCbButtonTBEndLink(object sender, EventArgs e)
        {
            Module1.FocusTBEndLink(Dialog, sender, e);
        }

        internal void FocusChkButtonTBHoldAnnounceTone(object sender, EventArgs e)
        {
            Module1.FocusTBHoldAnnounceTone(Dialog, sender, e);
        }

        internal void FocusNudButtonTBHoldOffTime(object sender, EventArgs e)
        {
            Module1.FocusTBHoldOffTime(Dialog, sender, e);
        }

        internal void FocusNudButtonTBVoxSenseAdjust(object sender, EventArgs e)
        {
            Module1.FocusTBVoxSenseAdjust(Dialog, sender, e);
        }

        internal void FocusNudButtonTBVoxJudgeTime(object sender, EventArgs e)
        {
            // Last forwarder. A new forwarder for another control needs a matching Module1 method
            // that takes the same ja* as its first argument, since Dialog is the only link from
            // the delegate back to this dialog's state.
            Module1.FocusTBVoxJudgeTime(Dialog, sender, e);
        }
    }
}
