internal partial class Module1
{
    /// <summary>
    /// Every Focus handler in this class follows the same steps as this one. It reads the form
    /// through cue on the slot 264 bytes into the dialog and takes the slot 276 bytes in. It passes
    /// that slot and one control of the form to a, then sets the form's ActiveControl to what ctg
    /// returns for the same slot. Only the control argument differs between handlers, so a handler
    /// for another control can copy this body and change that one argument.
    /// </summary>
    internal static unsafe void FocusVoiceGuideVolume(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        // a is given the slot before ctg reads that slot on the next line, so ActiveControl gets
        // the slot's value after this call.
        a(focusRoot, form.NudVoiceGuideVolume);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusVoxSense(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.CbVoxSense);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusVoxEndDelayTime(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudVoxEndDelayTime);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusEmergencyLink(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.CbEmergencyLink);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusEmergencyReleaseTime(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudEmergencyReleaseTime);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusExtRadioReleaseTime(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudExtRadioReleaseTime);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusBroadReleaseTime(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudBroadReleaseTime);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusExtControlReleaseTime(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudExtControlReleaseTime);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusListeningTransA(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        // The control names use the spelling Listning, not the Listening of the handler names, so
        // searching for a control by the handler's spelling will not find it.
        a(focusRoot, form.ChkListningTransA);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusListeningTransB(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkListningTransB);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusListeningTransC(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkListningTransC);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusListeningTransD(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkListningTransD);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusListeningReleaseTime(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudListningReleaseTime);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    /// <summary>
    /// Repositions the head labels and data labels of system groups A to D, and lines up each
    /// group's four check boxes with that group's data label. The head labels and the data labels
    /// each form their own chain of calls to a. In each chain, the value returned for one group is
    /// passed in for the next, so the groups must stay in the order A, B, C, D.
    /// </summary>
    internal static unsafe void AlignSystemGroupRows(ja* dialog)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);

        // The head chain starts from GrpA's own current Top, so the first call receives that
        // label's existing position.
        int headTop = cue(formRoot).LblSystemGroup_GrpA_Head.Top;
        headTop = a(dialog, cue(formRoot).LblSystemGroup_GrpA_Head, headTop);
        headTop = a(dialog, cue(formRoot).LblSystemGroup_GrpB_Head, headTop);
        headTop = a(dialog, cue(formRoot).LblSystemGroup_GrpC_Head, headTop);
        // The value returned for GrpD's head is dropped, because no later head row uses it.
        a(dialog, cue(formRoot).LblSystemGroup_GrpD_Head, headTop);

        // The data chain is separate from the head chain and starts from the Top of GrpA's data
        // label, not from any value the head calls returned.
        int dataTop = cue(formRoot).LblSystemGroup_GrpA_Data.Top;

        dataTop = a(dialog, cue(formRoot).LblSystemGroup_GrpA_Data, dataTop);
        // The form is read after a has run for this data label, so the Top and Height used below
        // are the values after that call.
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        // This centres the check boxes vertically on the data label and then moves them down one
        // pixel. For a label 20 high at Top 100 with check boxes 14 high: (20 - 14) / 2 + 100 + 1
        // = 104. The division is integer, so a difference of 7 gives 3, and a check box taller
        // than the label gives a negative half that truncates toward zero. Only Ch1's height is
        // used for all four boxes.
        int checkTopA = (form.LblSystemGroup_GrpA_Data.Height - form.ChkSystemGroup_GrpA_Ch1.Height) / 2 + form.LblSystemGroup_GrpA_Data.Top + 1;
        // All four check boxes get the same Top, so they sit in one row beside the label.
        cue(formRoot).ChkSystemGroup_GrpA_Ch1.Top = checkTopA;
        cue(formRoot).ChkSystemGroup_GrpA_Ch2.Top = checkTopA;
        cue(formRoot).ChkSystemGroup_GrpA_Ch3.Top = checkTopA;
        cue(formRoot).ChkSystemGroup_GrpA_Ch4.Top = checkTopA;

        dataTop = a(dialog, cue(formRoot).LblSystemGroup_GrpB_Data, dataTop);
        form = cue(formRoot);
        // Same centring as group A, measured against GrpB's data label after a has run for it.
        int checkTopB = (form.LblSystemGroup_GrpB_Data.Height - form.ChkSystemGroup_GrpB_Ch1.Height) / 2 + form.LblSystemGroup_GrpB_Data.Top + 1;
        cue(formRoot).ChkSystemGroup_GrpB_Ch1.Top = checkTopB;
        cue(formRoot).ChkSystemGroup_GrpB_Ch2.Top = checkTopB;
        cue(formRoot).ChkSystemGroup_GrpB_Ch3.Top = checkTopB;
        cue(formRoot).ChkSystemGroup_GrpB_Ch4.Top = checkTopB;

        dataTop = a(dialog, cue(formRoot).LblSystemGroup_GrpC_Data, dataTop);
        form = cue(formRoot);
        int checkTopC = (form.LblSystemGroup_GrpC_Data.Height - form.ChkSystemGroup_GrpC_Ch1.Height) / 2 + form.LblSystemGroup_GrpC_Data.Top + 1;
        cue(formRoot).ChkSystemGroup_GrpC_Ch1.Top = checkTopC;
        cue(formRoot).ChkSystemGroup_GrpC_Ch2.Top = checkTopC;
        cue(formRoot).ChkSystemGroup_GrpC_Ch3.Top = checkTopC;
        cue(formRoot).ChkSystemGroup_GrpC_Ch4.Top = checkTopC;

        // GrpD ends the data chain, so its return value is not kept.
        a(dialog, cue(formRoot).LblSystemGroup_GrpD_Data, dataTop);
        form = cue(formRoot);
        int checkTopD = (form.LblSystemGroup_GrpD_Data.Height - form.ChkSystemGroup_GrpD_Ch1.Height) / 2 + form.LblSystemGroup_GrpD_Data.Top + 1;
        cue(formRoot).ChkSystemGroup_GrpD_Ch1.Top = checkTopD;
        cue(formRoot).ChkSystemGroup_GrpD_Ch2.Top = checkTopD;
        cue(formRoot).ChkSystemGroup_GrpD_Ch3.Top = checkTopD;
        cue(formRoot).ChkSystemGroup_GrpD_Ch4.Top = checkTopD;
    }

    /// <summary>
    /// The sixteen handlers from here through FocusSystemGroupDCh4 each focus one of the check
    /// boxes that AlignSystemGroupRows lines up, covering groups A to D and Ch1 to Ch4.
    /// </summary>
    internal static unsafe void FocusSystemGroupACh1(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpA_Ch1);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupACh2(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpA_Ch2);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupACh3(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpA_Ch3);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupACh4(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpA_Ch4);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupBCh1(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpB_Ch1);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupBCh2(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpB_Ch2);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupBCh3(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpB_Ch3);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupBCh4(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpB_Ch4);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupCCh1(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpC_Ch1);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupCCh2(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpC_Ch2);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupCCh3(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpC_Ch3);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupCCh4(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpC_Ch4);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupDCh1(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpD_Ch1);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupDCh2(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpD_Ch2);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupDCh3(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpD_Ch3);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSystemGroupDCh4(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkSystemGroup_GrpD_Ch4);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    /// <summary>
    /// From here on, the handlers pick controls whose names carry a Volume prefix, with Nud, Cb and
    /// Chk kinds mixed. The body is the same whatever the control's kind.
    /// </summary>
    internal static unsafe void FocusMicGain(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudVolumeMicGain);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusSidetoneGain(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudVolumeSidetoneGain);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusVolumeLevel(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudVolumeVolumeLevel);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusReceptVolume(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.CbVolumeReceptVolume);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusVolumeResume(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.CbVolumeVolumeResume);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusVolumeAttenuator(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudVolumeVolumeAttenuator);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusVoiceDelay(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.CbVolumeVoiceDelay);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusNoiseCancel(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkVolumeNoiseCancel);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusEchoCancel(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkVolumeEchoCancel);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusBNFunction(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.ChkVolumeBNFunction);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusBNSenseAdjust(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudVolumeBNSenseAdjust);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    internal static unsafe void FocusBNJudgeTime(ja* dialog, object sender, System.EventArgs e)
    {
        jh* formRoot = (jh*)((nint)dialog + 264);
        WD_ZS10_FORM.FormSystemSet form = cue(formRoot);
        jc* focusRoot = (jc*)((nint)dialog + 276);
        a(focusRoot, form.NudVolumeBNJudgeTime);
        cue(formRoot).ActiveControl = ctg(focusRoot);
    }

    /// <summary>
    /// Forwards to GetDialogMessageMap without change, so the base map is exactly the one that
    /// method gives.
    /// </summary>
    internal static unsafe MessageMap* GetBaseMessageMap()
    {
        return GetDialogMessageMap();
    }

    /// <summary>
    /// Reinterprets the frame pointer as DialogBase and passes it to DestroyDialog, so the frame's
    /// memory must begin with the DialogBase layout.
    /// </summary>
    internal static unsafe void ReleaseDialog(TestModeFrame* dialog)
    {
        DestroyDialog((DialogBase*)dialog);
    }

    internal static unsafe void ExchangeData(TestModeNativeDialog* dialog, DataExchange* exchange)
    {
    }

    /// <summary>
    /// Ignores dialog and returns GetTestModeMessageMap's result, so every test mode dialog shares
    /// one map.
    /// </summary>
    internal static unsafe ClassMessageMap* GetMessageMap(TestModeNativeDialog* dialog)
    {
        return GetTestModeMessageMap();
    }

    /// <summary>
    /// Sets up the test mode dialog in a fixed order. Base initialisation runs first, then two
    /// messages go to the window, then the model is read with the opening flag. Settings, controls
    /// and combo values follow, and the group updates come last, ending with
    /// UpdateTestModeRemainingControls. BaseInitTestModeDialog's result is not checked.
    /// </summary>
    internal static unsafe int InitTestModeDialog(TestModeNativeDialog* dialog)
    {
        BaseInitTestModeDialog((TestModeBaseDialog*)dialog);
        // Both sends go to the window handle stored 32 bytes into the dialog, with message 128 and
        // the same value read from offset 356. Only the wParam differs: 1 on the first send and 0
        // on the second.
        SendMessage(*(int*)((nint)dialog + 32), 128u, 1u, *(int*)((nint)dialog + 356));
        SendMessage(*(int*)((nint)dialog + 32), 128u, 0u, *(int*)((nint)dialog + 356));
        // Passes 0 here, whereas the ReadModel button handler and the key 13 path on BtnModelRead
        // pass 1.
        ReadTestModeModel(dialog, 0);
        InitializeTestModeSettings(dialog);
        InitializeTestModeControls(dialog);
        // Combo values are selected only after the controls are initialised, and every group
        // update below runs after those selections.
        SelectTestModeComboValues(dialog);
        UpdateTestModeModeGroup(dialog);
        UpdateTestModeSlotGroup(dialog);
        UpdateTestModeRfTestGroup(dialog);
        UpdateTestModeMmTestGroup(dialog);
        UpdateTestModeModelGroup(dialog);
        UpdateTestModeMemTestGroup(dialog);
        UpdateTestModeMemTestAddress(dialog);
        UpdateTestModeMemTestData(dialog);
        UpdateTestModeRemainingControls(dialog);
        *(int*)((nint)dialog + 272) = 0;
        // Returns 1 no matter what the earlier calls did, right after the int at offset 272 is
        // cleared to 0.
        return 1;
    }

    /// <summary>
    /// Handles some key messages before normal dispatch. It returns 1 itself only for message 256
    /// with key code 9 or 13. Any other message or key goes to BasePreTranslateMessage, and that
    /// result is returned unchanged.
    /// </summary>
    internal static unsafe int PreTranslateTestModeMessage(TestModeNativeDialog* dialog, WindowMessage* message)
    {
        // Starts false, so focus moves backward unless the key state check below sets it.
        bool forward = false;
        // The message id is the int 4 bytes into the message, and the key code is the int 8 bytes
        // in.
        if (256 == *(int*)((nint)message + 4))
        {
            uint key = (uint)(*(int*)((nint)message + 8));
            // cul reads the form from this slot, so SetTestModeForm must have stored a form first.
            // Otherwise cul returns null and the member reads below throw a
            // NullReferenceException.
            TestModeFormRoot* formRoot = (TestModeFormRoot*)((nint)dialog + 264);

            if (key == 9u)
            {
                // The sign of the value from GetKeyState(16) decides the direction. A non-negative result
                // moves focus forward through the tab order, and a negative result moves it
                // backward.
                if (GetKeyState(16) >= 0)
                {
                    forward = true;
                }

                WD_ZS10_FORM.FormTestMode form = cul(formRoot);
                // With tabStopOnly, nested and wrap all true, SelectNextControl picks only
                // controls whose TabStop is set and includes children of containers. Past the last
                // control it wraps to the first, and when moving backward it wraps the other way.
                cul(formRoot).SelectNextControl(form.ActiveControl, forward, true, true, true);
                // Returning 1 keeps key 9 away from the base handler, so only the line above moves
                // focus for it.
                return 1;
            }

            if (key == 13u)
            {
                // The buttons are checked in this order and the first focused one runs its action.
                // For Close, Model Read and Model Write, that action matches CloseTestMode,
                // ReadModel and WriteModel below.
                if (cul(formRoot).BtnClose.Focused)
                {
                    // Posts message 16 to the window handle at offset 32, the same call
                    // CloseTestMode makes. Because it is posted, it is processed after this key
                    // message returns rather than during it.
                    PostMessage(*(int*)((nint)dialog + 32), 16u, 0u, 0);
                }
                else if (cul(formRoot).BtnModelRead.Focused)
                {
                    // Passes 1 to mark a user request, the same flag as the ReadModel handler.
                    ReadTestModeModel(dialog, 1);
                }
                else if (cul(formRoot).BtnModelWrite.Focused)
                {
                    WriteTestModeModel(dialog);
                }
                else if (cul(formRoot).BtnRfTestStart.Focused)
                {
                    StartTestModeRfTest(dialog);
                }
                else if (cul(formRoot).BtnRfTestStop.Focused)
                {
                    StopTestModeRfTest(dialog);
                }
                else if (cul(formRoot).BtnRfTestApply.Focused)
                {
                    ApplyTestModeRfTest(dialog);
                }
                else if (cul(formRoot).BtnMmTestStart.Focused)
                {
                    StartTestModeMmTest(dialog);
                }
                else if (cul(formRoot).BtnMmTestStop.Focused)
                {
                    StopTestModeMmTest(dialog);
                }
                else if (cul(formRoot).BtnMemTestRead.Focused)
                {
                    ReadTestModeMemTest(dialog);
                }
                else if (cul(formRoot).BtnMemTestWrite.Focused)
                {
                    WriteTestModeMemTest(dialog);
                }
                else if (cul(formRoot).BtnInitResetExecute.Focused)
                {
                    ExecuteTestModeInitReset(dialog);
                }
                else
                {
                    // When no listed button has focus, key 13 moves focus exactly as key 9 does,
                    // with the same direction rule.
                    if (GetKeyState(16) >= 0)
                    {
                        forward = true;
                    }

                    WD_ZS10_FORM.FormTestMode form = cul(formRoot);
                    cul(formRoot).SelectNextControl(form.ActiveControl, forward, true, true, true);
                }

                // Every key 13 case returns 1, whether or not a button acted, so key 13 never
                // reaches the base handler.
                return 1;
            }
        }

        // Reached for every message that is not 256, and for message 256 with any key other than 9
        // or 13.
        return BasePreTranslateMessage((ManagedDialogBase*)dialog, message);
    }

    /// <summary>
    /// Posts message 16 rather than sending it, so this handler returns before that message is
    /// processed.
    /// </summary>
    internal static unsafe void CloseTestMode(TestModeNativeDialog* dialog, object sender, System.EventArgs e)
    {
        PostMessage(*(int*)((nint)dialog + 32), 16u, 0u, 0);
    }

    /// <summary>
    /// Passes 1, marking the read as user-requested.
    /// </summary>
    internal static unsafe void ReadModel(TestModeNativeDialog* dialog, object sender, System.EventArgs e)
    {
        ReadTestModeModel(dialog, 1);
    }

    /// <summary>
    /// Does the same work as key 13 on BtnModelWrite, through WriteTestModeModel.
    /// </summary>
    internal static unsafe void WriteModel(TestModeNativeDialog* dialog, object sender, System.EventArgs e)
    {
        WriteTestModeModel(dialog);
    }

    /// <summary>
    /// The test mode dialog's own message map: its messages are wired to WinForms events, so it
    /// is the same empty table as the other dialogs' maps.
    /// </summary>
    internal static unsafe ClassMessageMap* GetTestModeMessageMap()
    {
        return (ClassMessageMap*)ClassMessageMapBlock;
    }

    /// <summary>
    /// Base-class initialisation of the test mode dialog, run first by InitTestModeDialog.
    /// </summary>
    internal static unsafe int BaseInitTestModeDialog(TestModeBaseDialog* dialog)
    {
        // Returns DialogOnInitDialog's result, but InitTestModeDialog ignores what comes back.
        return DialogOnInitDialog((ManagedDialogBase*)dialog);
    }

    /// <summary>
    /// Allocates an empty GCHandle in the form slot; the form is set later with a(g7*, form).
    /// </summary>
    internal static unsafe TestModeFormRoot* AllocTestModeFormHandle(TestModeFormRoot* handle)
    {
        // GCHandle.Alloc(null) makes a normal handle with no target, so cul returns null until
        // SetTestModeForm fills it. The handle is stored as a 4-byte int through ToInt32, and
        // SetTestModeForm, FreeTestModeFormHandle and cul all rebuild it with new IntPtr(int).
        System.IntPtr value = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null));
        *(int*)handle = value.ToInt32();
        return handle;
    }

    internal static unsafe TestModeFormRoot* SetTestModeForm(TestModeFormRoot* handle, WD_ZS10_FORM.FormTestMode form)
    {
        // The slot must hold a handle from AllocTestModeFormHandle that has not been freed. A
        // zeroed slot gives IntPtr.Zero, for which GCHandle.FromIntPtr throws
        // InvalidOperationException.
        System.Runtime.InteropServices.GCHandle gCHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
        // Only the handle's target changes. The value in the slot stays the same, so replacing the
        // form needs no write to the slot.
        gCHandle.Target = form;
        return handle;
    }

    /// <summary>
    /// Frees the handle in the slot and zeroes it, so the slot must not be freed twice.
    /// </summary>
    internal static unsafe void FreeTestModeFormHandle(TestModeFormRoot* handle)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
        // After Free, the old handle value no longer refers to a live handle. The zero written
        // next makes a later cul or SetTestModeForm fail in FromIntPtr rather than reuse that
        // value.
        gCHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Reads the form back through the handle in the slot. The cast yields null while no form has
    /// been set, and throws InvalidCastException if the target is of another type.
    /// </summary>
    internal static unsafe WD_ZS10_FORM.FormTestMode cul(TestModeFormRoot* handle)
    {
        System.Runtime.InteropServices.GCHandle gCHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
        return (WD_ZS10_FORM.FormTestMode)gCHandle.Target;
    }

    /// <summary>
    /// Reads the model; 0 while the dialog opens, 1 when the user asks for it.
    /// </summary>
    internal static unsafe void ReadTestModeModel(TestModeNativeDialog* dialog, int userRequest)
    {
        // Each TestMode wrapper from here down converts the native dialog pointer with
        // TestMode.FromDialog and forwards it to the matching method, adding nothing else. Here
        // the flag is passed through unchanged.
        ReadModel(TestMode.FromDialog(dialog), userRequest);
    }

    internal static unsafe void InitializeTestModeSettings(TestModeNativeDialog* dialog)
    {
        // Called by InitTestModeDialog straight after the opening model read.
        InitializeSettings(TestMode.FromDialog(dialog));
    }

    internal static unsafe void InitializeTestModeControls(TestModeNativeDialog* dialog)
    {
        // Runs before SelectTestModeComboValues in InitTestModeDialog, so the controls exist
        // before values are selected in them.
        InitializeControls(TestMode.FromDialog(dialog));
    }

    internal static unsafe void SelectTestModeComboValues(TestModeNativeDialog* dialog)
    {
        SelectComboValues(TestMode.FromDialog(dialog));
    }

    internal static unsafe void UpdateTestModeModeGroup(TestModeNativeDialog* dialog)
    {
        // First of the group updates in InitTestModeDialog. The order from mode group to remaining
        // controls is fixed there.
        UpdateModeGroup(TestMode.FromDialog(dialog));
    }

    internal static unsafe void UpdateTestModeSlotGroup(TestModeNativeDialog* dialog)
    {
        UpdateSlotGroup(TestMode.FromDialog(dialog));
    }

    internal static unsafe void UpdateTestModeRfTestGroup(TestModeNativeDialog* dialog)
    {
        UpdateRfTestGroup(TestMode.FromDialog(dialog));
    }

    internal static unsafe void UpdateTestModeMmTestGroup(TestModeNativeDialog* dialog)
    {
        UpdateMmTestGroup(TestMode.FromDialog(dialog));
    }

    internal static unsafe void UpdateTestModeModelGroup(TestModeNativeDialog* dialog)
    {
        UpdateModelGroup(TestMode.FromDialog(dialog));
    }

    internal static unsafe void UpdateTestModeMemTestGroup(TestModeNativeDialog* dialog)
    {
        UpdateMemTestGroup(TestMode.FromDialog(dialog));
    }

    internal static unsafe void UpdateTestModeMemTestAddress(TestModeNativeDialog* dialog)
    {
        UpdateMemTestAddress(TestMode.FromDialog(dialog));
    }

    internal static unsafe void UpdateTestModeMemTestData(TestModeNativeDialog* dialog)
    {
        UpdateMemTestData(TestMode.FromDialog(dialog));
    }

    /// <summary>
    /// Last step of InitTestModeDialog: init/reset, RFPI, IPEI and Close, after the other groups.
    /// </summary>
    internal static unsafe void UpdateTestModeRemainingControls(TestModeNativeDialog* dialog)
    {
        UpdateRemainingControls(TestMode.FromDialog(dialog));
    }

    internal static unsafe void WriteTestModeModel(TestModeNativeDialog* dialog)
    {
        // Reached both from the WriteModel handler and from key 13 when BtnModelWrite has focus.
        WriteModel(TestMode.FromDialog(dialog));
    }

    internal static unsafe void StartTestModeRfTest(TestModeNativeDialog* dialog)
    {
        // Reached from key 13 in PreTranslateTestModeMessage when BtnRfTestStart has focus.
        StartRfTest(TestMode.FromDialog(dialog));
    }

    internal static unsafe void StopTestModeRfTest(TestModeNativeDialog* dialog)
    {
        // Reached from key 13 when BtnRfTestStop has focus.
        StopRfTest(TestMode.FromDialog(dialog));
    }

    internal static unsafe void ApplyTestModeRfTest(TestModeNativeDialog* dialog)
    {
        // Reached from key 13 when BtnRfTestApply has focus.
        ApplyRfTest(TestMode.FromDialog(dialog));
    }

    internal static unsafe void StartTestModeMmTest(TestModeNativeDialog* dialog)
    {
        // Reached from key 13 when BtnMmTestStart has focus.
        StartMmTest(TestMode.FromDialog(dialog));
    }

    internal static unsafe void StopTestModeMmTest(TestModeNativeDialog* dialog)
    {
        // Reached from key 13 when BtnMmTestStop has focus.
        StopMmTest(TestMode.FromDialog(dialog));
    }

    internal static unsafe void ReadTestModeMemTest(TestModeNativeDialog* dialog)
    {
        // Reached from key 13 when BtnMemTestRead has focus.
        ReadMemTest(TestMode.FromDialog(dialog));
    }

    internal static unsafe void WriteTestModeMemTest(TestModeNativeDialog* dialog)
    {
        // Reached from key 13 when BtnMemTestWrite has focus.
        WriteMemTest(TestMode.FromDialog(dialog));
    }

    internal static unsafe void ExecuteTestModeInitReset(TestModeNativeDialog* dialog)
    {
        // Reached from key 13 when BtnInitResetExecute has focus, the last button
        // PreTranslateTestModeMessage checks before it falls back to moving focus.
        ExecuteInitReset(TestMode.FromDialog(dialog));
    }
}
