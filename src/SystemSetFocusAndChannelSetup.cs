/*
 * Moves keyboard focus to specific controls on the system-settings form and runs the form's
 * control setup and per-channel setup in a fixed order. Each focus handler stores one form control
 * in the window's FocusTarget and then makes that same control the form's ActiveControl.
 * SetupControls makes four passes over the dialog's setting bindings, all filtered by OutsideExt.
 * SetupChannels runs three blocks for channel 0 and then for channel 1, and the last block ends
 * with four group rules that divide slots 0 to 15 among them. All methods are static and reach the
 * form through self.Form and the dialog through self.Dialog.
 */
using System;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    /// <summary>
    /// Has the shape of an event handler, but sender and e are never read. The numeric delay
    /// control is stored as FocusTarget first and then assigned to ActiveControl, so when the
    /// handler returns both name the same control.
    /// </summary>
    internal static void FocusNudButtonTBVoxDelayTime(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        // FocusTarget is one field on the window that every focus handler in this file writes to,
        // so it holds whichever control was focused through these handlers most recently.
        self.FocusTarget = form.NudButtonTBVoxDelayTime;
        // This line must stay after the FocusTarget assignment. ActiveControl is read from
        // self.FocusTarget, so if the two lines were swapped, focus would go to the previously
        // recorded control instead of this one.
        self.Form.ActiveControl = self.FocusTarget;
    }

    /// <summary>
    /// The check-box handlers from here through FocusChkButtonKLButtonEmer have the same body and
    /// differ only in which form member they pick. A new handler copies this body and changes only
    /// that member.
    /// </summary>
    internal static void FocusChkButtonMABaseSelect(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkButtonMABaseSelect;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkButtonMATalkButtonAction(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkButtonMATalkButtonAction;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkButtonMAVoxSenseAdjust(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkButtonMAVoxSenseAdjust;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkButtonMAMicGain(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkButtonMAMicGain;
        self.Form.ActiveControl = self.FocusTarget;
    }

    /// <summary>
    /// The KL handlers keep the same record-then-focus order. self.Form must be non-null before any
    /// of them runs, because each one dereferences it twice.
    /// </summary>
    internal static void FocusChkButtonKLKeyLockFunc(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkButtonKLKeyLockFunc;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkButtonKLButton1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkButtonKLButton1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkButtonKLButton2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkButtonKLButton2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkButtonKLButtonEmer(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkButtonKLButtonEmer;
        self.Form.ActiveControl = self.FocusTarget;
    }

    /// <summary>
    /// Parts 1 and 2 run before any binding reaches WireSettingBinding in parts 3 and 4, and
    /// check-box bindings are wired before all other control types. If the order changed, handlers
    /// attached by wiring would already be in place while parts 1 and 2 run.
    /// </summary>
    internal static void SetupControls(SystemSetWindow self)
    {
        SetupControlsPart1(self);
        SetupControlsPart2(self);
        SetupControlsPart3(self);
        SetupControlsPart4(self);
    }

    /// <summary>
    /// Runs blocks A, B and C completely for channel 0 before starting channel 1. The channel is
    /// passed as a byte, and only the values 0 and 1 are used here.
    /// </summary>
    internal static void SetupChannels(SystemSetWindow self)
    {
        SetupChannelBlockA(self, 0);
        SetupChannelBlockB(self, 0);
        SetupChannelBlockC(self, 0);
        // Channel 1 repeats exactly the same three-block sequence, so both channels always get the
        // same passes.
        SetupChannelBlockA(self, 1);
        SetupChannelBlockB(self, 1);
        SetupChannelBlockC(self, 1);
    }

    /// <summary>
    /// Each A helper forwards a fixed slot index, equal to its own number minus one. For example,
    /// A01 passes slot 0, A05 passes slot 4 and A12 passes slot 11, so this block covers slots 0 to
    /// 11.
    /// </summary>
    internal static void SetupChannelBlockA(SystemSetWindow self, byte channel)
    {
        SetupChannelBlockA01(self, channel);
        SetupChannelBlockA02(self, channel);
        SetupChannelBlockA03(self, channel);
        SetupChannelBlockA04(self, channel);
        SetupChannelBlockA05(self, channel);
        SetupChannelBlockA06(self, channel);
        SetupChannelBlockA07(self, channel);
        SetupChannelBlockA08(self, channel);
        SetupChannelBlockA09(self, channel);
        SetupChannelBlockA10(self, channel);
        SetupChannelBlockA11(self, channel);
        SetupChannelBlockA12(self, channel);
    }

    /// <summary>
    /// Block B passes slots 0 to 15 to WireExtVoiceControl, which is four more slots than block A
    /// covers. The numbering rule is the same, so B16 passes 15.
    /// </summary>
    internal static void SetupChannelBlockB(SystemSetWindow self, byte channel)
    {
        SetupChannelBlockB01(self, channel);
        SetupChannelBlockB02(self, channel);
        SetupChannelBlockB03(self, channel);
        SetupChannelBlockB04(self, channel);
        SetupChannelBlockB05(self, channel);
        SetupChannelBlockB06(self, channel);
        SetupChannelBlockB07(self, channel);
        SetupChannelBlockB08(self, channel);
        SetupChannelBlockB09(self, channel);
        SetupChannelBlockB10(self, channel);
        SetupChannelBlockB11(self, channel);
        SetupChannelBlockB12(self, channel);
        SetupChannelBlockB13(self, channel);
        SetupChannelBlockB14(self, channel);
        SetupChannelBlockB15(self, channel);
        SetupChannelBlockB16(self, channel);
    }

    /// <summary>
    /// C01 to C16 hand slots 0 to 15 to RefreshExtVoiceControl. C17 to C20 then apply group rules,
    /// and because those calls come last, their rules are applied after every per-slot refresh for
    /// the channel.
    /// </summary>
    internal static void SetupChannelBlockC(SystemSetWindow self, byte channel)
    {
        SetupChannelBlockC01(self, channel);
        SetupChannelBlockC02(self, channel);
        SetupChannelBlockC03(self, channel);
        SetupChannelBlockC04(self, channel);
        SetupChannelBlockC05(self, channel);
        SetupChannelBlockC06(self, channel);
        SetupChannelBlockC07(self, channel);
        SetupChannelBlockC08(self, channel);
        SetupChannelBlockC09(self, channel);
        SetupChannelBlockC10(self, channel);
        SetupChannelBlockC11(self, channel);
        SetupChannelBlockC12(self, channel);
        SetupChannelBlockC13(self, channel);
        SetupChannelBlockC14(self, channel);
        SetupChannelBlockC15(self, channel);
        SetupChannelBlockC16(self, channel);
        // C17 to C20 divide slots 0 to 15 into four disjoint groups that name each slot exactly
        // once: {0,1,8,9,12}, {2,3,4}, {5,6,10,13,14,15} and {7,11}.
        SetupChannelBlockC17(self, channel);
        SetupChannelBlockC18(self, channel);
        SetupChannelBlockC19(self, channel);
        SetupChannelBlockC20(self, channel);
    }

    /// <summary>
    /// The extended-voice focus handlers come in pairs ending in 1 and 2. Each member of a pair
    /// targets its own form control, and the body is otherwise identical to the handlers above.
    /// </summary>
    internal static void FocusCbExtVoiceMode1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceMode1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceMode2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceMode2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusNudExtVoiceInputVolume1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.NudExtVoiceInputVolume1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusNudExtVoiceInputVolume2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.NudExtVoiceInputVolume2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusNudExtVoiceOutputVolume1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.NudExtVoiceOutputVolume1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusNudExtVoiceOutputVolume2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.NudExtVoiceOutputVolume2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceGroup1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceGroup1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceGroup2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceGroup2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkExtVoiceOwnVoiceInput1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkExtVoiceOwnVoiceInput1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkExtVoiceOwnVoiceInput2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkExtVoiceOwnVoiceInput2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    /// <summary>
    /// The external-radio pairs that start here follow the same pattern. Only the form member
    /// changes, and focus is set through the shared FocusTarget field exactly as in the other
    /// handlers.
    /// </summary>
    internal static void FocusCbExtVoiceExtRadioControlTermAction1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceExtRadioControlTermAction1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceExtRadioControlTermAction2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceExtRadioControlTermAction2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceExtRadioControlTermLink1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceExtRadioControlTermLink1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceExtRadioControlTermLink2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceExtRadioControlTermLink2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceExtRadioGroup1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceExtRadioGroup1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceExtRadioGroup2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceExtRadioGroup2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkExtVoiceBroadInVoice1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkExtVoiceBroadInVoice1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkExtVoiceBroadInVoice2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkExtVoiceBroadInVoice2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkExtVoiceBroadStartChime1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkExtVoiceBroadStartChime1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkExtVoiceBroadStartChime2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkExtVoiceBroadStartChime2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkExtVoiceBroadEndChime1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkExtVoiceBroadEndChime1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusChkExtVoiceBroadEndChime2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.ChkExtVoiceBroadEndChime2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    /// <summary>
    /// Numeric controls get focus the same way as combo boxes and check boxes. ActiveControl takes
    /// any Control, so no handling specific to a control type is needed.
    /// </summary>
    internal static void FocusNudExtVoiceBroadChimeVolume1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.NudExtVoiceBroadChimeVolume1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusNudExtVoiceBroadChimeVolume2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.NudExtVoiceBroadChimeVolume2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceBroadControlTermLink1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceBroadControlTermLink1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceBroadControlTermLink2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceBroadControlTermLink2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceBroadGroup1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceBroadGroup1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceBroadGroup2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceBroadGroup2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceControlTermPoint1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceControlTermPoint1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusCbExtVoiceControlTermPoint2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.CbExtVoiceControlTermPoint2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    /// <summary>
    /// This is the last focus pair. Like every other handler in the file, it overwrites FocusTarget
    /// even if focus had already been set on this control.
    /// </summary>
    internal static void FocusNudExtVoiceControlTermControlTime1(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.NudExtVoiceControlTermControlTime1;
        self.Form.ActiveControl = self.FocusTarget;
    }

    internal static void FocusNudExtVoiceControlTermControlTime2(SystemSetWindow self, object sender, EventArgs e)
    {
        FormSystemSet form = self.Form;
        self.FocusTarget = form.NudExtVoiceControlTermControlTime2;
        self.Form.ActiveControl = self.FocusTarget;
    }

    /// <summary>
    /// Collapses the text box to zero width and height at the label's top-left corner, so it takes
    /// up no visible space but keeps a position tied to the label. The self argument is not used.
    /// </summary>
    internal static void HideTextBoxAtLabel(SystemSetWindow self, Label label, TextBox textBox)
    {
        textBox.Top = label.Top;
        textBox.Left = label.Left;
        // The text box is hidden only by giving it zero size. Its Visible property is left
        // untouched.
        textBox.Width = 0;
        textBox.Height = 0;
    }

    /// <summary>
    /// Sets the label's top and height and returns the top for the next label, which is one pixel
    /// less than top plus the height. With top 10 and a height of 21, the method returns 30: this
    /// label covers 10 to 30 and the next starts at 30, so each pair of neighbouring labels shares
    /// one pixel row.
    /// </summary>
    internal static int PlaceLabel(SystemSetWindow self, Label label, int top)
    {
        label.Top = top;
        FormSystemSet form = self.Form;
        // The height is read from CbFuncCommon at each call, so the labels follow that combo box's
        // current height instead of a fixed number.
        label.Height = form.CbFuncCommon.Height;
        return top + self.Form.CbFuncCommon.Height - 1;
    }

    /// <summary>
    /// All four passes use OutsideExt as the filter, and parts 3 and 4 also add a control-type
    /// test. A binding that OutsideExt rejects is not touched by any of the four passes.
    /// </summary>
    internal static unsafe void SetupControlsPart1(SystemSetWindow self)
    {
        // FillSettingItems is passed as a method group and receives each accepted binding
        // directly. The later passes instead wrap their call in a lambda so they can also pass
        // self.Dialog.
        ForEachSettingBinding(self.Dialog, OutsideExt, FillSettingItems);
    }

    internal static unsafe void SetupControlsPart2(SystemSetWindow self)
    {
        // The lambda captures self, so self.Dialog is read again for each binding rather than once
        // before the pass starts.
        ForEachSettingBinding(self.Dialog, OutsideExt, binding => SetupSettingNud(self.Dialog, binding));
    }

    internal static unsafe void SetupControlsPart3(SystemSetWindow self)
    {
        // Takes only bindings whose Control is a CheckBox. The is test is false for a null
        // Control, so such bindings fall to part 4. Each binding that OutsideExt accepts matches
        // exactly one of parts 3 and 4.
        ForEachSettingBinding(self.Dialog, binding => OutsideExt(binding) && binding.Control is CheckBox, binding => WireSettingBinding(self.Dialog, binding));
    }

    internal static unsafe void SetupControlsPart4(SystemSetWindow self)
    {
        // The negated test sends every accepted binding that is not a CheckBox here, including any
        // whose Control is null.
        ForEachSettingBinding(self.Dialog, binding => OutsideExt(binding) && !(binding.Control is CheckBox), binding => WireSettingBinding(self.Dialog, binding));
    }

    /// <summary>
    /// The block A helpers hold nothing but a constant, so a change to what happens to a slot
    /// belongs in SetupExtVoiceControl, which all twelve helpers share.
    /// </summary>
    internal static unsafe void SetupChannelBlockA01(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 0);
    }

    internal static unsafe void SetupChannelBlockA02(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 1);
    }

    internal static unsafe void SetupChannelBlockA03(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 2);
    }

    internal static unsafe void SetupChannelBlockA04(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 3);
    }

    internal static unsafe void SetupChannelBlockA05(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 4);
    }

    internal static unsafe void SetupChannelBlockA06(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 5);
    }

    internal static unsafe void SetupChannelBlockA07(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 6);
    }

    internal static unsafe void SetupChannelBlockA08(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 7);
    }

    internal static unsafe void SetupChannelBlockA09(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 8);
    }

    internal static unsafe void SetupChannelBlockA10(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 9);
    }

    internal static unsafe void SetupChannelBlockA11(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 10);
    }

    /// <summary>
    /// Slot 11 is the highest slot that block A passes to SetupExtVoiceControl. Slots 12 to 15
    /// appear in blocks B and C but in no call from block A.
    /// </summary>
    internal static unsafe void SetupChannelBlockA12(SystemSetWindow self, byte channel)
    {
        SetupExtVoiceControl(self, channel, 11);
    }

    /// <summary>
    /// Each block B helper passes on the channel byte it was given unchanged. When SetupChannels
    /// reaches block B, block A has already run for the same channel.
    /// </summary>
    internal static unsafe void SetupChannelBlockB01(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 0);
    }

    internal static unsafe void SetupChannelBlockB02(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 1);
    }

    internal static unsafe void SetupChannelBlockB03(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 2);
    }

    internal static unsafe void SetupChannelBlockB04(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 3);
    }

    internal static unsafe void SetupChannelBlockB05(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 4);
    }

    internal static unsafe void SetupChannelBlockB06(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 5);
    }

    internal static unsafe void SetupChannelBlockB07(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 6);
    }

    internal static unsafe void SetupChannelBlockB08(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 7);
    }

    internal static unsafe void SetupChannelBlockB09(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 8);
    }

    internal static unsafe void SetupChannelBlockB10(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 9);
    }

    internal static unsafe void SetupChannelBlockB11(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 10);
    }

    internal static unsafe void SetupChannelBlockB12(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 11);
    }

    internal static unsafe void SetupChannelBlockB13(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 12);
    }

    internal static unsafe void SetupChannelBlockB14(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 13);
    }

    internal static unsafe void SetupChannelBlockB15(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 14);
    }

    internal static unsafe void SetupChannelBlockB16(SystemSetWindow self, byte channel)
    {
        WireExtVoiceControl(self, channel, 15);
    }

    /// <summary>
    /// Block C runs only after blocks A and B have both run for the same channel, so
    /// RefreshExtVoiceControl is called on slots that have already gone through those blocks.
    /// </summary>
    internal static unsafe void SetupChannelBlockC01(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 0);
    }

    internal static unsafe void SetupChannelBlockC02(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 1);
    }

    internal static unsafe void SetupChannelBlockC03(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 2);
    }

    internal static unsafe void SetupChannelBlockC04(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 3);
    }

    internal static unsafe void SetupChannelBlockC05(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 4);
    }

    internal static unsafe void SetupChannelBlockC06(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 5);
    }

    internal static unsafe void SetupChannelBlockC07(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 6);
    }

    internal static unsafe void SetupChannelBlockC08(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 7);
    }

    internal static unsafe void SetupChannelBlockC09(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 8);
    }

    internal static unsafe void SetupChannelBlockC10(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 9);
    }

    internal static unsafe void SetupChannelBlockC11(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 10);
    }

    internal static unsafe void SetupChannelBlockC12(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 11);
    }

    internal static unsafe void SetupChannelBlockC13(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 12);
    }

    internal static unsafe void SetupChannelBlockC14(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 13);
    }

    internal static unsafe void SetupChannelBlockC15(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 14);
    }

    internal static unsafe void SetupChannelBlockC16(SystemSetWindow self, byte channel)
    {
        RefreshExtVoiceControl(self, channel, 15);
    }

    /// <summary>
    /// The state comes from ExtVoiceChannelVisibleState, computed from the dialog's settings at the
    /// time of the call. ApplyExtVoiceGroupRule receives slot lists of different lengths in these
    /// four calls: five here, three, six and two in the calls below.
    /// </summary>
    internal static unsafe void SetupChannelBlockC17(SystemSetWindow self, byte channel)
    {
        // Record A (mode 2 only).
        ApplyExtVoiceGroupRule(self, channel, ExtVoiceChannelVisibleState(SettingsOf(self.Dialog), channel), 0, 1, 8, 9, 12);
    }

    /// <summary>
    /// This calls the same state function as C17 again on the current settings. Slots 2, 3 and 4
    /// therefore get the same state as C17's group, as long as the settings do not change between
    /// the two calls.
    /// </summary>
    internal static unsafe void SetupChannelBlockC18(SystemSetWindow self, byte channel)
    {
        // Record B shows with record A.
        ApplyExtVoiceGroupRule(self, channel, ExtVoiceChannelVisibleState(SettingsOf(self.Dialog), channel), 2, 3, 4);
    }

    /// <summary>
    /// The state comes from ExtVoiceRecordCVisibleState instead, so slots 5, 6, 10, 13, 14 and 15
    /// can end up in a different state from the slots handled by C17 and C18.
    /// </summary>
    internal static unsafe void SetupChannelBlockC19(SystemSetWindow self, byte channel)
    {
        // Record C (record mode 3).
        ApplyExtVoiceGroupRule(self, channel, ExtVoiceRecordCVisibleState(SettingsOf(self.Dialog), channel), 5, 6, 10, 13, 14, 15);
    }

    /// <summary>
    /// This is the final step of each channel's setup. Slots 7 and 11 take the state from
    /// ExtVoiceRecordDVisibleState, and for channel 1 this is the last call made by SetupChannels.
    /// </summary>
    internal static unsafe void SetupChannelBlockC20(SystemSetWindow self, byte channel)
    {
        // Record D (type 18).
        ApplyExtVoiceGroupRule(self, channel, ExtVoiceRecordDVisibleState(SettingsOf(self.Dialog), channel), 7, 11);
    }
}
