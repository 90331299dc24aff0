/*
 * Opens the System Set dialog modally and tears it down again. A native `ja` block is allocated
 * and its handle slots are filled with the form, the edited cell's label and text box, the
 * remembered focus control and the dialog events object. The events object `ev` is the state that
 * every registered lambda and handler captures. The Module1 properties m_form, m_label, m_textBox
 * and m_control read offsets 264 to 276 of this same block, so they only work while OpenSystemSet
 * holds it allocated. WireSystemSetEvents maps each control to its handler through SubscribeEach,
 * with one call per event kind.
 */
using System;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    /// <summary>
    /// Runs the whole dialog lifetime synchronously: the form is built and wired, ShowModal blocks
    /// until it closes, and the finally block releases everything this method allocated. The view
    /// argument is not read in this body.
    /// </summary>
    internal static unsafe void OpenSystemSet(MainLaunchView* view)
    {
        // `d` is the native dialog block. Its offsets 264, 268, 272 and 276 are the same slots
        // that the Module1 form, label, text box and focus-control properties address, so those
        // properties depend on the allocations that follow.
        ja* d = AllocNativeObject<ja>();
        // Each handle slot is allocated before anything writes or reads it. SetSystemSetForm below
        // stores into slot 264, so this allocation has to come first.
        AllocSystemSetFormHandle((jh*)((byte*)d + 264));
        // Slots 268 and 272 back m_label and m_textBox, the label and text box of the
        // function-button cell being edited.
        AllocEditedCellLabelHandle((SystemSetCellLabelRoot*)((byte*)d + 268));
        AllocEditedCellTextBoxHandle((SystemSetCellTextBoxRoot*)((byte*)d + 272));
        // Slot 276 backs m_control and m_ActiveCtrl, the remembered focus control.
        AllocRememberedFocusHandle((jc*)((byte*)d + 276));
        // The events slot at +362 is allocated here. GetOrCreateDialogEvents is then called with
        // the +358 address, and the result is obtained only after this allocation.
        AllocDialogEventsHandle((SystemSetProxyRoot*)((byte*)d + 362));
        // The form is created once per call. It is stored in slot 264 and also captured directly
        // by the Load, Activated and Deactivate lambdas through their sender.
        FormSystemSet form = new FormSystemSet();
        SetSystemSetForm((jh*)((byte*)d + 264), form);
        // `ev` is the object every handler below closes over. Its Dialog, Window, InstanceStyle,
        // Settings and Preview members are read later, both when events fire and during cleanup.
        ja.DelegateProxy ev = GetOrCreateDialogEvents((SystemSetProxyFactory*)((byte*)d + 358), d);
        // The dialog's settings block: zeroed, then the code's own init.
        ev.Settings = InitUiProperty(AllocNativeObject<clsUIProperty_Def_Upd_Mode>());
        // RegisterWindow receives a data-exchange callback. It reads ev.Dialog each time it is
        // invoked rather than capturing `d`.
        RegisterWindow(d, form, null, null, null, exchange => SystemSet_DoDataExchange(ev.Dialog, exchange));
        // All subscriptions are made before ShowModal, so every handler is in place before the
        // form's Load or any user input can happen.
        WireSystemSetEvents(form, ev);
        // Load runs once, before the form is first shown, so setup done here is visible on first
        // display.
        form.Load += (sender, e) =>
        {
            // The dialog is initialised first. The function rows and then the system-group rows
            // are aligned next, and RefreshSettingDisplays runs last with 1. Reordering would
            // refresh or align controls before InitSystemSetDialog has set them up.
            InitSystemSetDialog(ev.Dialog);
            AlignFunctionRows(ev.Dialog);
            AlignSystemGroupRows(ev.Dialog);
            RefreshSettingDisplays(ev.Dialog, 1);
        };
        // Activated and Deactivate call the same method with identical trailing arguments. Only
        // the second argument differs, 1u on activation and 0u on deactivation, so that value is
        // what tells the two cases apart.
        form.Activated += (sender, e) => SystemSet_OnActivate(ev.Dialog, 1u, null, 0);
        form.Deactivate += (sender, e) => SystemSet_OnActivate(ev.Dialog, 0u, null, 0);
        // The try/finally guarantees the cleanup below runs whether ShowModal returns normally or
        // throws.
        try
        {
            // Blocks until the form closes. Load, Activated, Deactivate and every subscribed
            // control handler run inside this call, while all slots of `d` are still allocated.
            ShowModal(form);
        }
        finally
        {
            // The form is disposed first, while slots 264 to 276 and the events handle are still
            // allocated. Any handler still reaching them during disposal therefore does not touch
            // freed memory.
            form.Dispose();
            // Each Destroy call comes before the matching free: DestroyUiProperty tears down the
            // settings object that InitUiProperty set up, and FreeNativeObject then releases its
            // block.
            DestroySettingsPreview(ev.Preview);
            DestroyUiProperty(ev.Settings);
            FreeNativeObject(ev.Settings);
            // The handle slots are freed in the same order they were allocated, each by the Free
            // counterpart of its Alloc call.
            FreeSystemSetFormHandle((jh*)((byte*)d + 264));
            FreeEditedCellLabelHandle((SystemSetCellLabelRoot*)((byte*)d + 268));
            FreeEditedCellTextBoxHandle((SystemSetCellTextBoxRoot*)((byte*)d + 272));
            FreeRememberedFocusHandle((jc*)((byte*)d + 276));
            FreeDialogEventsHandle((SystemSetProxyRoot*)((byte*)d + 362));
            // `d` is freed last because every free above addresses a slot inside it.
            FreeNativeObject(d);
        }
    }

    /// <summary>
    /// Subscribes the System Set handlers of all three styles to their controls: ev's forwarders
    /// (pointer style), the Focus* statics through ev.Window and the handlers of ev.InstanceStyle.
    /// Focus handlers run on their control's Enter; a cell's text box focuses on Click and edits on
    /// DoubleClick. CbFuncCommon.SelectedIndexChanged is left to ShowFunctionRowChoiceBox/h0.
    /// </summary>
    private static void WireSystemSetEvents(FormSystemSet form, ja.DelegateProxy ev)
    {
        // `window` is read once. The lambdas on Enter capture this local, so they use the value
        // ev.Window had at wiring time even if that member changes later.
        SystemSetWindow window = ev.Window;
        // Each method-group conversion of the form style.HkX binds its delegate to this `style`
        // instance at subscription time.
        Module1 style = ev.InstanceStyle;
        // Click wiring. The twelve Func and Ptt cell text boxes go to ev's Focus forwarders, and
        // BtnInit and BtnWrite get combined settings-then-focus forwarders. BtnConfirm and the
        // CtrlPoint, ExtRadio, Broad and BroadRecv cells go to instance-style handlers on `style`.
        // BtnInit and BtnWrite also receive Enter handlers further down, so both handlers can run
        // for one click that moves focus.
        SubscribeEach((control, handler) => control.Click += handler,
            (form.TxtFuncBtn1Short_Func, ev.FocusTxtFuncBtn1Short_Func),
            (form.TxtFuncBtn1Long_Func, ev.FocusTxtFuncBtn1Long_Func),
            (form.TxtFuncBtn2Short_Func, ev.FocusTxtFuncBtn2Short_Func),
            (form.TxtFuncBtn2Long_Func, ev.FocusTxtFuncBtn2Long_Func),
            (form.TxtFuncBtn3Short_Func, ev.FocusTxtFuncBtn3Short_Func),
            (form.TxtFuncBtn3Long_Func, ev.FocusTxtFuncBtn3Long_Func),
            (form.TxtFuncBtn1Short_Ptt, ev.FocusTxtFuncBtn1Short_Ptt),
            (form.TxtFuncBtn1Long_Ptt, ev.FocusTxtFuncBtn1Long_Ptt),
            (form.TxtFuncBtn2Short_Ptt, ev.FocusTxtFuncBtn2Short_Ptt),
            (form.TxtFuncBtn2Long_Ptt, ev.FocusTxtFuncBtn2Long_Ptt),
            (form.TxtFuncBtn3Short_Ptt, ev.FocusTxtFuncBtn3Short_Ptt),
            (form.TxtFuncBtn3Long_Ptt, ev.FocusTxtFuncBtn3Long_Ptt),
            (form.BtnInit, ev.InitSettingsThenFocusBtnInit),
            (form.BtnWrite, ev.WriteSettingsThenFocusBtnWrite),
            (form.BtnConfirm, style.HkBtnConfirm_Click),
            (form.TxtFuncBtn1Short_CtrlPoint, style.HkTxtFuncBtn1Short_CtrlPoint_Click),
            (form.TxtFuncBtn1Long_CtrlPoint, style.HkTxtFuncBtn1Long_CtrlPoint_Click),
            (form.TxtFuncBtn2Short_CtrlPoint, style.HkTxtFuncBtn2Short_CtrlPoint_Click),
            (form.TxtFuncBtn2Long_CtrlPoint, style.HkTxtFuncBtn2Long_CtrlPoint_Click),
            (form.TxtFuncBtn3Short_CtrlPoint, style.HkTxtFuncBtn3Short_CtrlPoint_Click),
            (form.TxtFuncBtn3Long_CtrlPoint, style.HkTxtFuncBtn3Long_CtrlPoint_Click),
            (form.TxtFuncBtn1Short_ExtRadio, style.HkTxtFuncBtn1Short_ExtRadio_Click),
            (form.TxtFuncBtn1Long_ExtRadio, style.HkTxtFuncBtn1Long_ExtRadio_Click),
            (form.TxtFuncBtn2Short_ExtRadio, style.HkTxtFuncBtn2Short_ExtRadio_Click),
            (form.TxtFuncBtn2Long_ExtRadio, style.HkTxtFuncBtn2Long_ExtRadio_Click),
            (form.TxtFuncBtn3Short_ExtRadio, style.HkTxtFuncBtn3Short_ExtRadio_Click),
            (form.TxtFuncBtn3Long_ExtRadio, style.HkTxtFuncBtn3Long_ExtRadio_Click),
            (form.TxtFuncBtn1Short_Broad, style.HkTxtFuncBtn1Short_Broad_Click),
            (form.TxtFuncBtn1Long_Broad, style.HkTxtFuncBtn1Long_Broad_Click),
            (form.TxtFuncBtn2Short_Broad, style.HkTxtFuncBtn2Short_Broad_Click),
            (form.TxtFuncBtn2Long_Broad, style.HkTxtFuncBtn2Long_Broad_Click),
            (form.TxtFuncBtn3Short_Broad, style.HkTxtFuncBtn3Short_Broad_Click),
            (form.TxtFuncBtn3Long_Broad, style.HkTxtFuncBtn3Long_Broad_Click),
            (form.TxtFuncBtn1Short_BroadRecv, style.HkTxtFuncBtn1Short_BroadRecv_Click),
            (form.TxtFuncBtn1Long_BroadRecv, style.HkTxtFuncBtn1Long_BroadRecv_Click),
            (form.TxtFuncBtn2Short_BroadRecv, style.HkTxtFuncBtn2Short_BroadRecv_Click),
            (form.TxtFuncBtn2Long_BroadRecv, style.HkTxtFuncBtn2Long_BroadRecv_Click),
            (form.TxtFuncBtn3Short_BroadRecv, style.HkTxtFuncBtn3Short_BroadRecv_Click),
            (form.TxtFuncBtn3Long_BroadRecv, style.HkTxtFuncBtn3Long_BroadRecv_Click));

        // DoubleClick wiring. The Func and Ptt cells use ev's Edit forwarders, and the remaining
        // cell columns use `style`'s DoubleClick handlers. Each pair's control is the same text
        // box that received a Click handler above, so a double click on a cell reaches both its
        // Click and DoubleClick handlers.
        SubscribeEach((control, handler) => control.DoubleClick += handler,
            (form.TxtFuncBtn1Short_Func, ev.EditTxtFuncBtn1Short_Func),
            (form.TxtFuncBtn1Long_Func, ev.EditTxtFuncBtn1Long_Func),
            (form.TxtFuncBtn2Short_Func, ev.EditTxtFuncBtn2Short_Func),
            (form.TxtFuncBtn2Long_Func, ev.EditTxtFuncBtn2Long_Func),
            (form.TxtFuncBtn3Short_Func, ev.EditTxtFuncBtn3Short_Func),
            (form.TxtFuncBtn3Long_Func, ev.EditTxtFuncBtn3Long_Func),
            (form.TxtFuncBtn1Short_Ptt, ev.EditTxtFuncBtn1Short_Ptt),
            (form.TxtFuncBtn1Long_Ptt, ev.EditTxtFuncBtn1Long_Ptt),
            (form.TxtFuncBtn2Short_Ptt, ev.EditTxtFuncBtn2Short_Ptt),
            (form.TxtFuncBtn2Long_Ptt, ev.EditTxtFuncBtn2Long_Ptt),
            (form.TxtFuncBtn3Short_Ptt, ev.EditTxtFuncBtn3Short_Ptt),
            (form.TxtFuncBtn1Short_CtrlPoint, style.HkTxtFuncBtn1Short_CtrlPoint_DoubleClick),
            (form.TxtFuncBtn1Long_CtrlPoint, style.HkTxtFuncBtn1Long_CtrlPoint_DoubleClick),
            (form.TxtFuncBtn2Short_CtrlPoint, style.HkTxtFuncBtn2Short_CtrlPoint_DoubleClick),
            (form.TxtFuncBtn2Long_CtrlPoint, style.HkTxtFuncBtn2Long_CtrlPoint_DoubleClick),
            (form.TxtFuncBtn3Short_CtrlPoint, style.HkTxtFuncBtn3Short_CtrlPoint_DoubleClick),
            (form.TxtFuncBtn3Long_CtrlPoint, style.HkTxtFuncBtn3Long_CtrlPoint_DoubleClick),
            (form.TxtFuncBtn1Short_ExtRadio, style.HkTxtFuncBtn1Short_ExtRadio_DoubleClick),
            (form.TxtFuncBtn1Long_ExtRadio, style.HkTxtFuncBtn1Long_ExtRadio_DoubleClick),
            (form.TxtFuncBtn2Short_ExtRadio, style.HkTxtFuncBtn2Short_ExtRadio_DoubleClick),
            (form.TxtFuncBtn2Long_ExtRadio, style.HkTxtFuncBtn2Long_ExtRadio_DoubleClick),
            (form.TxtFuncBtn3Short_ExtRadio, style.HkTxtFuncBtn3Short_ExtRadio_DoubleClick),
            (form.TxtFuncBtn3Long_ExtRadio, style.HkTxtFuncBtn3Long_ExtRadio_DoubleClick),
            (form.TxtFuncBtn1Short_Broad, style.HkTxtFuncBtn1Short_Broad_DoubleClick),
            (form.TxtFuncBtn1Long_Broad, style.HkTxtFuncBtn1Long_Broad_DoubleClick),
            (form.TxtFuncBtn2Short_Broad, style.HkTxtFuncBtn2Short_Broad_DoubleClick),
            (form.TxtFuncBtn2Long_Broad, style.HkTxtFuncBtn2Long_Broad_DoubleClick),
            (form.TxtFuncBtn3Short_Broad, style.HkTxtFuncBtn3Short_Broad_DoubleClick),
            (form.TxtFuncBtn3Long_Broad, style.HkTxtFuncBtn3Long_Broad_DoubleClick),
            (form.TxtFuncBtn1Short_BroadRecv, style.HkTxtFuncBtn1Short_BroadRecv_DoubleClick),
            (form.TxtFuncBtn1Long_BroadRecv, style.HkTxtFuncBtn1Long_BroadRecv_DoubleClick),
            (form.TxtFuncBtn2Short_BroadRecv, style.HkTxtFuncBtn2Short_BroadRecv_DoubleClick),
            (form.TxtFuncBtn2Long_BroadRecv, style.HkTxtFuncBtn2Long_BroadRecv_DoubleClick),
            (form.TxtFuncBtn3Short_BroadRecv, style.HkTxtFuncBtn3Short_BroadRecv_DoubleClick),
            (form.TxtFuncBtn3Long_BroadRecv, style.HkTxtFuncBtn3Long_BroadRecv_DoubleClick));

        // Enter wiring. Controls up to NudButtonTBVoxDelayTime use ev's Focus forwarders directly.
        // From there on the handlers are static methods that take the window as first parameter,
        // so each lambda adapts them to the EventHandler signature by passing the captured
        // `window`.
        SubscribeEach((control, handler) => control.Enter += handler,
            (form.NudVoiceGuideVolume, ev.FocusNudVoiceGuideVolume),
            (form.CbVoxSense, ev.FocusCbVoxSense),
            (form.NudVoxEndDelayTime, ev.FocusNudVoxEndDelayTime),
            (form.CbEmergencyLink, ev.FocusCbEmergencyLink),
            (form.NudEmergencyReleaseTime, ev.FocusNudEmergencyReleaseTime),
            (form.NudExtRadioReleaseTime, ev.FocusNudExtRadioReleaseTime),
            (form.NudBroadReleaseTime, ev.FocusNudBroadReleaseTime),
            (form.NudExtControlReleaseTime, ev.FocusNudExtControlReleaseTime),
            (form.ChkListningTransA, ev.FocusChkListningTransA),
            (form.ChkListningTransB, ev.FocusChkListningTransB),
            (form.ChkListningTransC, ev.FocusChkListningTransC),
            (form.ChkListningTransD, ev.FocusChkListningTransD),
            (form.NudListningReleaseTime, ev.FocusNudListningReleaseTime),
            (form.ChkSystemGroup_GrpA_Ch1, ev.FocusChkSystemGroup_GrpA_Ch1),
            (form.ChkSystemGroup_GrpA_Ch2, ev.FocusChkSystemGroup_GrpA_Ch2),
            (form.ChkSystemGroup_GrpA_Ch3, ev.FocusChkSystemGroup_GrpA_Ch3),
            (form.ChkSystemGroup_GrpA_Ch4, ev.FocusChkSystemGroup_GrpA_Ch4),
            (form.ChkSystemGroup_GrpB_Ch1, ev.FocusChkSystemGroup_GrpB_Ch1),
            (form.ChkSystemGroup_GrpB_Ch2, ev.FocusChkSystemGroup_GrpB_Ch2),
            (form.ChkSystemGroup_GrpB_Ch3, ev.FocusChkSystemGroup_GrpB_Ch3),
            (form.ChkSystemGroup_GrpB_Ch4, ev.FocusChkSystemGroup_GrpB_Ch4),
            (form.ChkSystemGroup_GrpC_Ch1, ev.FocusChkSystemGroup_GrpC_Ch1),
            (form.ChkSystemGroup_GrpC_Ch2, ev.FocusChkSystemGroup_GrpC_Ch2),
            (form.ChkSystemGroup_GrpC_Ch3, ev.FocusChkSystemGroup_GrpC_Ch3),
            (form.ChkSystemGroup_GrpC_Ch4, ev.FocusChkSystemGroup_GrpC_Ch4),
            (form.ChkSystemGroup_GrpD_Ch1, ev.FocusChkSystemGroup_GrpD_Ch1),
            (form.ChkSystemGroup_GrpD_Ch2, ev.FocusChkSystemGroup_GrpD_Ch2),
            (form.ChkSystemGroup_GrpD_Ch3, ev.FocusChkSystemGroup_GrpD_Ch3),
            (form.ChkSystemGroup_GrpD_Ch4, ev.FocusChkSystemGroup_GrpD_Ch4),
            (form.NudVolumeMicGain, ev.FocusNudVolumeMicGain),
            (form.NudVolumeSidetoneGain, ev.FocusNudVolumeSidetoneGain),
            (form.NudVolumeVolumeLevel, ev.FocusNudVolumeVolumeLevel),
            (form.CbVolumeReceptVolume, ev.FocusCbVolumeReceptVolume),
            (form.CbVolumeVolumeResume, ev.FocusCbVolumeVolumeResume),
            (form.NudVolumeVolumeAttenuator, ev.FocusNudVolumeVolumeAttenuator),
            (form.CbVolumeVoiceDelay, ev.FocusCbVolumeVoiceDelay),
            (form.ChkVolumeNoiseCancel, ev.FocusChkVolumeNoiseCancel),
            (form.ChkVolumeEchoCancel, ev.FocusChkVolumeEchoCancel),
            (form.ChkVolumeBNFunction, ev.FocusChkVolumeBNFunction),
            (form.NudVolumeBNSenseAdjust, ev.FocusNudVolumeBNSenseAdjust),
            (form.NudVolumeBNJudgeTime, ev.FocusNudVolumeBNJudgeTime),
            (form.BtnSave, ev.FocusBtnSave),
            (form.BtnInit, ev.FocusBtnInit),
            (form.BtnWrite, ev.FocusBtnWrite),
            (form.BtnRead, ev.FocusBtnRead),
            (form.BtnExecute, ev.FocusBtnExecute),
            (form.BtnClose, ev.FocusBtnClose),
            (form.CbRepTerm, ev.FocusCbRepTerm),
            (form.NudButtonLongPressTime, ev.FocusNudButtonLongPressTime),
            (form.ChkButtonTalkButtun, ev.FocusChkButtonTalkButtun),
            (form.CbButtonTBTalkButtonAction, ev.FocusCbButtonTBTalkButtonAction),
            (form.CbButtonTBFuncLinkage, ev.FocusCbButtonTBFuncLinkage),
            (form.CbButtonTBExtRadio, ev.FocusCbButtonTBExtRadio),
            (form.CbButtonTBBroad, ev.FocusCbButtonTBBroad),
            (form.CbButtonTBBroadRecept, ev.FocusCbButtonTBBroadRecept),
            (form.CbButtonTBStartLink, ev.FocusCbButtonTBStartLink),
            (form.CbButtonTBEndLink, ev.FocusCbButtonTBEndLink),
            (form.ChkButtonTBHoldAnnounceTone, ev.FocusChkButtonTBHoldAnnounceTone),
            (form.NudButtonTBHoldOffTime, ev.FocusNudButtonTBHoldOffTime),
            (form.NudButtonTBVoxSenseAdjust, ev.FocusNudButtonTBVoxSenseAdjust),
            (form.NudButtonTBVoxJudgeTime, ev.FocusNudButtonTBVoxJudgeTime),
            (form.NudButtonTBVoxDelayTime, (s, e) => FocusNudButtonTBVoxDelayTime(window, s, e)),
            (form.ChkButtonMABaseSelect, (s, e) => FocusChkButtonMABaseSelect(window, s, e)),
            (form.ChkButtonMATalkButtonAction, (s, e) => FocusChkButtonMATalkButtonAction(window, s, e)),
            (form.ChkButtonMAVoxSenseAdjust, (s, e) => FocusChkButtonMAVoxSenseAdjust(window, s, e)),
            (form.ChkButtonMAMicGain, (s, e) => FocusChkButtonMAMicGain(window, s, e)),
            (form.ChkButtonKLKeyLockFunc, (s, e) => FocusChkButtonKLKeyLockFunc(window, s, e)),
            (form.ChkButtonKLButton1, (s, e) => FocusChkButtonKLButton1(window, s, e)),
            (form.ChkButtonKLButton2, (s, e) => FocusChkButtonKLButton2(window, s, e)),
            (form.ChkButtonKLButtonEmer, (s, e) => FocusChkButtonKLButtonEmer(window, s, e)),
            (form.CbExtVoiceMode1, (s, e) => FocusCbExtVoiceMode1(window, s, e)),
            (form.CbExtVoiceMode2, (s, e) => FocusCbExtVoiceMode2(window, s, e)),
            (form.NudExtVoiceInputVolume1, (s, e) => FocusNudExtVoiceInputVolume1(window, s, e)),
            (form.NudExtVoiceInputVolume2, (s, e) => FocusNudExtVoiceInputVolume2(window, s, e)),
            (form.NudExtVoiceOutputVolume1, (s, e) => FocusNudExtVoiceOutputVolume1(window, s, e)),
            (form.NudExtVoiceOutputVolume2, (s, e) => FocusNudExtVoiceOutputVolume2(window, s, e)),
            (form.CbExtVoiceGroup1, (s, e) => FocusCbExtVoiceGroup1(window, s, e)),
            (form.CbExtVoiceGroup2, (s, e) => FocusCbExtVoiceGroup2(window, s, e)),
            (form.ChkExtVoiceOwnVoiceInput1, (s, e) => FocusChkExtVoiceOwnVoiceInput1(window, s, e)),
            (form.ChkExtVoiceOwnVoiceInput2, (s, e) => FocusChkExtVoiceOwnVoiceInput2(window, s, e)),
            (form.CbExtVoiceExtRadioControlTermAction1, (s, e) => FocusCbExtVoiceExtRadioControlTermAction1(window, s, e)),
            (form.CbExtVoiceExtRadioControlTermAction2, (s, e) => FocusCbExtVoiceExtRadioControlTermAction2(window, s, e)),
            (form.CbExtVoiceExtRadioControlTermLink1, (s, e) => FocusCbExtVoiceExtRadioControlTermLink1(window, s, e)),
            (form.CbExtVoiceExtRadioControlTermLink2, (s, e) => FocusCbExtVoiceExtRadioControlTermLink2(window, s, e)),
            (form.CbExtVoiceExtRadioGroup1, (s, e) => FocusCbExtVoiceExtRadioGroup1(window, s, e)),
            (form.CbExtVoiceExtRadioGroup2, (s, e) => FocusCbExtVoiceExtRadioGroup2(window, s, e)),
            (form.ChkExtVoiceBroadInVoice1, (s, e) => FocusChkExtVoiceBroadInVoice1(window, s, e)),
            (form.ChkExtVoiceBroadInVoice2, (s, e) => FocusChkExtVoiceBroadInVoice2(window, s, e)),
            (form.ChkExtVoiceBroadStartChime1, (s, e) => FocusChkExtVoiceBroadStartChime1(window, s, e)),
            (form.ChkExtVoiceBroadStartChime2, (s, e) => FocusChkExtVoiceBroadStartChime2(window, s, e)),
            (form.ChkExtVoiceBroadEndChime1, (s, e) => FocusChkExtVoiceBroadEndChime1(window, s, e)),
            (form.ChkExtVoiceBroadEndChime2, (s, e) => FocusChkExtVoiceBroadEndChime2(window, s, e)),
            (form.NudExtVoiceBroadChimeVolume1, (s, e) => FocusNudExtVoiceBroadChimeVolume1(window, s, e)),
            (form.NudExtVoiceBroadChimeVolume2, (s, e) => FocusNudExtVoiceBroadChimeVolume2(window, s, e)),
            (form.CbExtVoiceBroadControlTermLink1, (s, e) => FocusCbExtVoiceBroadControlTermLink1(window, s, e)),
            (form.CbExtVoiceBroadControlTermLink2, (s, e) => FocusCbExtVoiceBroadControlTermLink2(window, s, e)),
            (form.CbExtVoiceBroadGroup1, (s, e) => FocusCbExtVoiceBroadGroup1(window, s, e)),
            (form.CbExtVoiceBroadGroup2, (s, e) => FocusCbExtVoiceBroadGroup2(window, s, e)),
            (form.CbExtVoiceControlTermPoint1, (s, e) => FocusCbExtVoiceControlTermPoint1(window, s, e)),
            (form.CbExtVoiceControlTermPoint2, (s, e) => FocusCbExtVoiceControlTermPoint2(window, s, e)),
            (form.NudExtVoiceControlTermControlTime1, (s, e) => FocusNudExtVoiceControlTermControlTime1(window, s, e)),
            (form.NudExtVoiceControlTermControlTime2, (s, e) => FocusNudExtVoiceControlTermControlTime2(window, s, e)));

        // The tuple's element type is Control, so the cast is needed to reach CheckedChanged.
        // Every control listed must be a CheckBox, or the cast throws InvalidCastException and
        // wiring stops partway. The 24 group boxes cover 3 buttons, times short and long press,
        // times groups 1 to 4.
        SubscribeEach((control, handler) => ((CheckBox)control).CheckedChanged += handler,
            (form.ChkFuncBtn1Short_Group1, style.HkChkFuncBtn1Short_Group1_CheckedChanged),
            (form.ChkFuncBtn1Short_Group2, style.HkChkFuncBtn1Short_Group2_CheckedChanged),
            (form.ChkFuncBtn1Short_Group3, style.HkChkFuncBtn1Short_Group3_CheckedChanged),
            (form.ChkFuncBtn1Short_Group4, style.HkChkFuncBtn1Short_Group4_CheckedChanged),
            (form.ChkFuncBtn1Long_Group1, style.HkChkFuncBtn1Long_Group1_CheckedChanged),
            (form.ChkFuncBtn1Long_Group2, style.HkChkFuncBtn1Long_Group2_CheckedChanged),
            (form.ChkFuncBtn1Long_Group3, style.HkChkFuncBtn1Long_Group3_CheckedChanged),
            (form.ChkFuncBtn1Long_Group4, style.HkChkFuncBtn1Long_Group4_CheckedChanged),
            (form.ChkFuncBtn2Short_Group1, style.HkChkFuncBtn2Short_Group1_CheckedChanged),
            (form.ChkFuncBtn2Short_Group2, style.HkChkFuncBtn2Short_Group2_CheckedChanged),
            (form.ChkFuncBtn2Short_Group3, style.HkChkFuncBtn2Short_Group3_CheckedChanged),
            (form.ChkFuncBtn2Short_Group4, style.HkChkFuncBtn2Short_Group4_CheckedChanged),
            (form.ChkFuncBtn2Long_Group1, style.HkChkFuncBtn2Long_Group1_CheckedChanged),
            (form.ChkFuncBtn2Long_Group2, style.HkChkFuncBtn2Long_Group2_CheckedChanged),
            (form.ChkFuncBtn2Long_Group3, style.HkChkFuncBtn2Long_Group3_CheckedChanged),
            (form.ChkFuncBtn2Long_Group4, style.HkChkFuncBtn2Long_Group4_CheckedChanged),
            (form.ChkFuncBtn3Short_Group1, style.HkChkFuncBtn3Short_Group1_CheckedChanged),
            (form.ChkFuncBtn3Short_Group2, style.HkChkFuncBtn3Short_Group2_CheckedChanged),
            (form.ChkFuncBtn3Short_Group3, style.HkChkFuncBtn3Short_Group3_CheckedChanged),
            (form.ChkFuncBtn3Short_Group4, style.HkChkFuncBtn3Short_Group4_CheckedChanged),
            (form.ChkFuncBtn3Long_Group1, style.HkChkFuncBtn3Long_Group1_CheckedChanged),
            (form.ChkFuncBtn3Long_Group2, style.HkChkFuncBtn3Long_Group2_CheckedChanged),
            (form.ChkFuncBtn3Long_Group3, style.HkChkFuncBtn3Long_Group3_CheckedChanged),
            (form.ChkFuncBtn3Long_Group4, style.HkChkFuncBtn3Long_Group4_CheckedChanged),
            (form.ChkOtherVGConnectFpNum, style.m_ChkOtherVGConnectFpNum_CheckedChanged),
            (form.ChkOtherVGConnectGroupNum, style.m_ChkOtherVGConnectGroupNum_CheckedChanged),
            (form.ChkOtherVGListningModeStart, style.m_ChkOtherVGListningModeStart_CheckedChanged),
            (form.ChkOtherVGTestModeStart, style.m_ChkOtherVGTestModeStart_CheckedChanged),
            (form.ChkOtherVGTermRegistModeStart, style.m_ChkOtherVGTermRegistModeStart_CheckedChanged),
            (form.ChkOtherVGModelCheck, style.m_ChkOtherVGModelCheck_CheckedChanged),
            (form.ChkOtherVGBatteryRemain, style.m_ChkOtherVGBatteryRemain_CheckedChanged),
            (form.ChkOtherVGErrorContent, style.m_ChkOtherVGErrorContent_CheckedChanged),
            (form.ChkOtherTNInvalidTone, style.m_ChkOtherTNInvalidTone_CheckedChanged),
            (form.ChkOtherTNPfpBatteryAlermTone, style.m_ChkOtherTNPfpBatteryAlermTone_CheckedChanged),
            (form.ChkOtherTNPpBatteryAlermTone, style.m_ChkOtherTNPpBatteryAlermTone_CheckedChanged),
            (form.ChkOtherTNPTerminalErrorTone, style.m_ChkOtherTNPTerminalErrorTone_CheckedChanged),
            (form.ChkOtherTNKeyTone, style.m_ChkOtherTNKeyTone_CheckedChanged),
            (form.ChkOtherTNListningTalk, style.m_ChkOtherTNListningTalk_CheckedChanged),
            (form.ChkOtherTNEmergencyStartTone, style.m_ChkOtherTNEmergencyStartTone_CheckedChanged),
            (form.ChkOtherTNExtControlTone, style.m_ChkOtherTNExtControlTone_CheckedChanged),
            (form.ChkOtherTNKeyLockTone, style.m_ChkOtherTNKeyLockTone_CheckedChanged),
            (form.ChkOtherTNNoiseCancelTone, style.m_ChkOtherTNNoiseCancelTone_CheckedChanged),
            (form.ChkOtherTNModeChangeTone, style.m_ChkOtherTNModeChangeTone_CheckedChanged),
            (form.ChkOtherTNVolumeChangeTone, style.m_ChkOtherTNVolumeChangeTone_CheckedChanged),
            (form.ChkOtherTNEndTone, style.m_ChkOtherTNEndTone_CheckedChanged));

        // Same pattern for ComboBox.SelectedIndexChanged: every listed control must be a ComboBox,
        // or the cast throws. CbFuncCommon is not wired here.
        SubscribeEach((control, handler) => ((ComboBox)control).SelectedIndexChanged += handler,
            (form.CbRfDectMode, style.m_CbRfDectMode_SelectedIndexChanged),
            (form.CbRfTransmitPower, style.m_CbRfTransmitPower_SelectedIndexChanged),
            (form.CbRfComnDectMode, style.m_CbRfComnDectMode_SelectedIndexChanged),
            (form.CbRfMainTransmitPower, style.m_CbRfMainTransmitPower_SelectedIndexChanged),
            (form.CbRfSub1TransmitPower, style.m_CbRfSub1TransmitPower_SelectedIndexChanged),
            (form.CbRfSub2TransmitPower, style.m_CbRfSub2TransmitPower_SelectedIndexChanged),
            (form.CbRfSub3TransmitPower, style.m_CbRfSub3TransmitPower_SelectedIndexChanged),
            (form.CbOperationMode, style.m_CbOperationMode_SelectedIndexChanged),
            (form.CbPowerOnGroup, style.m_CbPowerOnGroup_SelectedIndexChanged),
            (form.CbBaseSelect, style.m_CbBaseSelect_SelectedIndexChanged),
            (form.CbVoiceQuality, style.m_CbVoiceQuality_SelectedIndexChanged),
            (form.CbTermOwnVoiceInput, style.m_CbTermOwnVoiceInput_SelectedIndexChanged));

        // Every control listed here, CbOtherOutsideAnnounce included, is cast to NumericUpDown, so
        // each must be one, or the cast throws InvalidCastException before the later pairs are
        // subscribed.
        SubscribeEach((control, handler) => ((NumericUpDown)control).ValueChanged += handler,
            (form.CbOtherOutsideAnnounce, style.m_CbOtherOutsideAnnounce_ValueChanged),
            (form.NudRfPinCode, style.m_NudRfPinCode_ValueChanged),
            (form.NudRfIdleZoneLevel, style.m_NudRfIdleZoneLevel_ValueChanged),
            (form.NudRfDiscZoneLevel, style.m_NudRfDiscZoneLevel_ValueChanged),
            (form.NudRfDiscJudgeTime, style.m_NudRfDiscJudgeTime_ValueChanged),
            (form.NudRfComnPinCode, style.m_NudRfComnPinCode_ValueChanged),
            (form.NudRfMainDiscZoneLevel, style.m_NudRfMainDiscZoneLevel_ValueChanged),
            (form.NudRfMainDiscJudgeTime, style.m_NudRfMainDiscJudgeTime_ValueChanged),
            (form.NudRfSub1DiscZoneLevel, style.m_NudRfSub1DiscZoneLevel_ValueChanged),
            (form.NudRfSub1DiscJudgeTime, style.m_NudRfSub1DiscJudgeTime_ValueChanged),
            (form.NudRfSub2DiscZoneLevel, style.m_NudRfSub2DiscZoneLevel_ValueChanged),
            (form.NudRfSub2DiscJudgeTime, style.m_NudRfSub2DiscJudgeTime_ValueChanged),
            (form.NudRfSub3DiscZoneLevel, style.m_NudRfSub3DiscZoneLevel_ValueChanged),
            (form.NudRfSub3DiscJudgeTime, style.m_NudRfSub3DiscJudgeTime_ValueChanged),
            (form.NudToneVolume, style.m_NudToneVolume_ValueChanged));

        // MouseDown expects a MouseEventHandler. The method group handler.Invoke converts to one
        // because MouseEventArgs derives from EventArgs, so a plain EventHandler is wrapped in a
        // new delegate here rather than added as is.
        SubscribeEach((control, handler) => control.MouseDown += handler.Invoke,
            (form.CbOtherEarphoneType, style.HkcbOtherEarphoneType_MouseDown),
            (form.CbOtherChargeMountAction, style.HkcbOtherChargeMountAction_MouseDown),
            (form.CbOtherDataTermAction, style.HkcbOtherDataTermAction_MouseDown));
    }

    /// <summary>
    /// One helper serves every event kind. The caller's `subscribe` lambda chooses the event and
    /// any cast, and SubscribeEach only walks the pairs. An empty pairs array subscribes nothing,
    /// while a null control makes the lambda throw NullReferenceException.
    /// </summary>
    private static void SubscribeEach(Action<Control, EventHandler> subscribe, params (Control Control, EventHandler Handler)[] pairs)
    {
        // Pairs are subscribed in the order listed. If a failure hits one pair, the pairs before
        // it stay subscribed and the later ones are skipped.
        foreach ((Control Control, EventHandler Handler) pair in pairs)
        {
            subscribe(pair.Control, pair.Handler);
        }
    }
}
