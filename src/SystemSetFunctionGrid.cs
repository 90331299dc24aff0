/*
 * Lays out and drives the function-button grid of the system settings form. The grid has six rows
 * (buttons 1 to 3, short and long) and the Key, Func, Ptt, group, CtrlPoint, ExtRadio, Broad and
 * BroadRecv columns. AlignFunctionRows places each column's labels one after another through a,
 * centers the four group check boxes on their row's label, and then hands each label and text box
 * pair to the second a overload. Func and Ptt cells share one combo box, CbFuncCommon: an Edit
 * handler stores the clicked cell's label and text box at self+268 and self+272 and then asks for
 * that column's choices. ShowFunctionRowChoiceBox lays the combo over the stored label, and
 * CloseFunctionRowChoiceBox writes the choice back; the two share the handler proxy at self+362
 * and the saved tab index at self+285. RefreshFunctionRows updates all 60 cells through thin
 * per-cell wrappers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1 {
    /// <summary>
    /// Lays out the grid one column at a time. Each column starts from the current Top of its
    /// button-1-short label and threads the running top from one a call into the next, so the six
    /// labels follow one another in row order. Moving a column's first label therefore moves the
    /// whole column. Text boxes are paired with their labels only at the end, after every label has
    /// its final Top.
    /// </summary>
    internal static unsafe void AlignFunctionRows(ja* self) {
        int broadRecvTop, broadTop, extRadioTop, ctrlPointTop, groupTop, pttTop, funcTop;
        // The Key column has no text boxes, so it takes no part in the pairing pass at the end.
        int keyTop = cue((jh*)((nint)self + 264)).LblFuncBtn1Short_Key.Top;
        int chk3LongTop, chk3ShortTop, chk2LongTop, chk2ShortTop, chk1LongTop, chk1ShortTop;
        // Each of these locals is assigned from cue on the same self+264 slot and is then used to
        // read one control.
        FormSystemSet form2ShortGroupCheck, form2ShortGroupTop, form2ShortGroup, form1LongGroupCheck, form1LongGroupTop, form1LongGroup, form1ShortGroupCheck, form1ShortGroupTop, form1ShortGroup, form3LongPtt, form3ShortPtt, form2LongPtt, form2ShortPtt, form1LongPtt, form1ShortPtt, form3LongFunc, form3ShortFunc, form2LongFunc, form2ShortFunc, form1LongFunc, form1ShortFunc, form3LongKey, form3ShortKey, form2LongKey, form2ShortKey, form1LongKey;
        FormSystemSet form1ShortKey = cue((jh*)((nint)self + 264));
        // a returns the top for the next label, and the next call feeds it straight back in.
        keyTop = a(self, form1ShortKey.LblFuncBtn1Short_Key, keyTop);
        form1LongKey = cue((jh*)((nint)self + 264));
        keyTop = a(self, form1LongKey.LblFuncBtn1Long_Key, keyTop);
        form2ShortKey = cue((jh*)((nint)self + 264));
        keyTop = a(self, form2ShortKey.LblFuncBtn2Short_Key, keyTop);
        form2LongKey = cue((jh*)((nint)self + 264));
        keyTop = a(self, form2LongKey.LblFuncBtn2Long_Key, keyTop);
        form3ShortKey = cue((jh*)((nint)self + 264));
        keyTop = a(self, form3ShortKey.LblFuncBtn3Short_Key, keyTop);
        form3LongKey = cue((jh*)((nint)self + 264));
        // The result of the last call in a column is dropped because no row follows it.
        a(self, form3LongKey.LblFuncBtn3Long_Key, keyTop);
        // The Func column restarts from its own first label's Top and does not continue from where
        // the Key column ended.
        funcTop = cue((jh*)((nint)self + 264)).LblFuncBtn1Short_Func.Top;
        form1ShortFunc = cue((jh*)((nint)self + 264));
        funcTop = a(self, form1ShortFunc.LblFuncBtn1Short_Func, funcTop);
        form1LongFunc = cue((jh*)((nint)self + 264));
        funcTop = a(self, form1LongFunc.LblFuncBtn1Long_Func, funcTop);
        form2ShortFunc = cue((jh*)((nint)self + 264));
        funcTop = a(self, form2ShortFunc.LblFuncBtn2Short_Func, funcTop);
        form2LongFunc = cue((jh*)((nint)self + 264));
        funcTop = a(self, form2LongFunc.LblFuncBtn2Long_Func, funcTop);
        form3ShortFunc = cue((jh*)((nint)self + 264));
        funcTop = a(self, form3ShortFunc.LblFuncBtn3Short_Func, funcTop);
        form3LongFunc = cue((jh*)((nint)self + 264));
        a(self, form3LongFunc.LblFuncBtn3Long_Func, funcTop);
        // The Ptt column also starts fresh from its own first label.
        pttTop = cue((jh*)((nint)self + 264)).LblFuncBtn1Short_Ptt.Top;
        form1ShortPtt = cue((jh*)((nint)self + 264));
        pttTop = a(self, form1ShortPtt.LblFuncBtn1Short_Ptt, pttTop);
        form1LongPtt = cue((jh*)((nint)self + 264));
        pttTop = a(self, form1LongPtt.LblFuncBtn1Long_Ptt, pttTop);
        form2ShortPtt = cue((jh*)((nint)self + 264));
        pttTop = a(self, form2ShortPtt.LblFuncBtn2Short_Ptt, pttTop);
        form2LongPtt = cue((jh*)((nint)self + 264));
        pttTop = a(self, form2LongPtt.LblFuncBtn2Long_Ptt, pttTop);
        form3ShortPtt = cue((jh*)((nint)self + 264));
        pttTop = a(self, form3ShortPtt.LblFuncBtn3Short_Ptt, pttTop);
        form3LongPtt = cue((jh*)((nint)self + 264));
        a(self, form3LongPtt.LblFuncBtn3Long_Ptt, pttTop);
        // The group column places its labels the same way, but after each label it also sets that
        // row's check boxes from the label's new position.
        groupTop = cue((jh*)((nint)self + 264)).LblFuncBtn1Short_Group.Top;
        form1ShortGroup = cue((jh*)((nint)self + 264));
        groupTop = a(self, form1ShortGroup.LblFuncBtn1Short_Group, groupTop);
        form1ShortGroupTop = cue((jh*)((nint)self + 264));
        FormSystemSet form1ShortGroupLabel = cue((jh*)((nint)self + 264));
        form1ShortGroupCheck = cue((jh*)((nint)self + 264));
        // Centers the check boxes on the label and moves them down one pixel: (label height −
        // check height) / 2 + label top + 1, using integer division. Example: a label 20 high
        // placed at top 100 with a check box 13 high gives (20 − 13) / 2 = 3, so the boxes go to
        // 104. This must follow the a call above, because it reads the Top that call just set.
        chk1ShortTop = (form1ShortGroupLabel.LblFuncBtn1Short_Group.Height - form1ShortGroupCheck.ChkFuncBtn1Short_Group1.Height) / 2 + form1ShortGroupTop.LblFuncBtn1Short_Group.Top + 1;
        // All four group boxes of a row get the same top, so they line up across the row.
        cue((jh*)((nint)self + 264)).ChkFuncBtn1Short_Group1.Top = chk1ShortTop;
        cue((jh*)((nint)self + 264)).ChkFuncBtn1Short_Group2.Top = chk1ShortTop;
        cue((jh*)((nint)self + 264)).ChkFuncBtn1Short_Group3.Top = chk1ShortTop;
        cue((jh*)((nint)self + 264)).ChkFuncBtn1Short_Group4.Top = chk1ShortTop;
        form1LongGroup = cue((jh*)((nint)self + 264));
        groupTop = a(self, form1LongGroup.LblFuncBtn1Long_Group, groupTop);
        form1LongGroupTop = cue((jh*)((nint)self + 264));
        FormSystemSet form1LongGroupLabel = cue((jh*)((nint)self + 264));
        form1LongGroupCheck = cue((jh*)((nint)self + 264));
        // Same centering formula for the 1-long row, using its own label and first check box.
        chk1LongTop = (form1LongGroupLabel.LblFuncBtn1Long_Group.Height - form1LongGroupCheck.ChkFuncBtn1Long_Group1.Height) / 2 + form1LongGroupTop.LblFuncBtn1Long_Group.Top + 1;
        cue((jh*)((nint)self + 264)).ChkFuncBtn1Long_Group1.Top = chk1LongTop;
        cue((jh*)((nint)self + 264)).ChkFuncBtn1Long_Group2.Top = chk1LongTop;
        cue((jh*)((nint)self + 264)).ChkFuncBtn1Long_Group3.Top = chk1LongTop;
        cue((jh*)((nint)self + 264)).ChkFuncBtn1Long_Group4.Top = chk1LongTop;
        form2ShortGroup = cue((jh*)((nint)self + 264));
        groupTop = a(self, form2ShortGroup.LblFuncBtn2Short_Group, groupTop);
        form2ShortGroupTop = cue((jh*)((nint)self + 264));
        FormSystemSet form2ShortGroupLabel = cue((jh*)((nint)self + 264));
        form2ShortGroupCheck = cue((jh*)((nint)self + 264));
        // Same centering for 2 short. The check box tops below are then written through ctw on
        // self rather than through cue on self+264.
        chk2ShortTop = (form2ShortGroupLabel.LblFuncBtn2Short_Group.Height - form2ShortGroupCheck.ChkFuncBtn2Short_Group1.Height) / 2 + form2ShortGroupTop.LblFuncBtn2Short_Group.Top + 1;
        ctw((jm*)self).ChkFuncBtn2Short_Group1.Top = chk2ShortTop;
        ctw((jm*)self).ChkFuncBtn2Short_Group2.Top = chk2ShortTop;
        ctw((jm*)self).ChkFuncBtn2Short_Group3.Top = chk2ShortTop;
        ctw((jm*)self).ChkFuncBtn2Short_Group4.Top = chk2ShortTop;
        // The group top carries on from the 2-short row, so the column stays continuous even
        // though the form is now reached through ctw.
        groupTop = a(self, ctw((jm*)self).LblFuncBtn2Long_Group, groupTop);
        // Uses the same formula, now reading every size and position through ctw; the label's Top
        // has already been updated by the call above.
        chk2LongTop = (ctw((jm*)self).LblFuncBtn2Long_Group.Height - ctw((jm*)self).ChkFuncBtn2Long_Group1.Height) / 2 + ctw((jm*)self).LblFuncBtn2Long_Group.Top + 1;
        ctw((jm*)self).ChkFuncBtn2Long_Group1.Top = chk2LongTop;
        ctw((jm*)self).ChkFuncBtn2Long_Group2.Top = chk2LongTop;
        ctw((jm*)self).ChkFuncBtn2Long_Group3.Top = chk2LongTop;
        ctw((jm*)self).ChkFuncBtn2Long_Group4.Top = chk2LongTop;
        groupTop = a(self, ctw((jm*)self).LblFuncBtn3Short_Group, groupTop);
        // Check box top for 3 short, taken from the label the previous line just placed.
        chk3ShortTop = (ctw((jm*)self).LblFuncBtn3Short_Group.Height - ctw((jm*)self).ChkFuncBtn3Short_Group1.Height) / 2 + ctw((jm*)self).LblFuncBtn3Short_Group.Top + 1;
        ctw((jm*)self).ChkFuncBtn3Short_Group1.Top = chk3ShortTop;
        ctw((jm*)self).ChkFuncBtn3Short_Group2.Top = chk3ShortTop;
        ctw((jm*)self).ChkFuncBtn3Short_Group3.Top = chk3ShortTop;
        ctw((jm*)self).ChkFuncBtn3Short_Group4.Top = chk3ShortTop;
        // The last group row drops a's result, but the Top it sets on the label still feeds the
        // formula below.
        a(self, ctw((jm*)self).LblFuncBtn3Long_Group, groupTop);
        chk3LongTop = (ctw((jm*)self).LblFuncBtn3Long_Group.Height - ctw((jm*)self).ChkFuncBtn3Long_Group1.Height) / 2 + ctw((jm*)self).LblFuncBtn3Long_Group.Top + 1;
        ctw((jm*)self).ChkFuncBtn3Long_Group1.Top = chk3LongTop;
        ctw((jm*)self).ChkFuncBtn3Long_Group2.Top = chk3LongTop;
        ctw((jm*)self).ChkFuncBtn3Long_Group3.Top = chk3LongTop;
        ctw((jm*)self).ChkFuncBtn3Long_Group4.Top = chk3LongTop;
        // The CtrlPoint column starts from the current Top of its first label, like the other
        // plain columns.
        ctrlPointTop = ctw((jm*)self).LblFuncBtn1Short_CtrlPoint.Top;
        ctrlPointTop = a(self, ctw((jm*)self).LblFuncBtn1Short_CtrlPoint, ctrlPointTop);
        ctrlPointTop = a(self, ctw((jm*)self).LblFuncBtn1Long_CtrlPoint, ctrlPointTop);
        ctrlPointTop = a(self, ctw((jm*)self).LblFuncBtn2Short_CtrlPoint, ctrlPointTop);
        ctrlPointTop = a(self, ctw((jm*)self).LblFuncBtn2Long_CtrlPoint, ctrlPointTop);
        ctrlPointTop = a(self, ctw((jm*)self).LblFuncBtn3Short_CtrlPoint, ctrlPointTop);
        // The last row, so the returned top is not kept.
        a(self, ctw((jm*)self).LblFuncBtn3Long_CtrlPoint, ctrlPointTop);
        // The ExtRadio column starts again from its own first label's Top.
        extRadioTop = ctw((jm*)self).LblFuncBtn1Short_ExtRadio.Top;
        extRadioTop = a(self, ctw((jm*)self).LblFuncBtn1Short_ExtRadio, extRadioTop);
        extRadioTop = a(self, ctw((jm*)self).LblFuncBtn1Long_ExtRadio, extRadioTop);
        extRadioTop = a(self, ctw((jm*)self).LblFuncBtn2Short_ExtRadio, extRadioTop);
        extRadioTop = a(self, ctw((jm*)self).LblFuncBtn2Long_ExtRadio, extRadioTop);
        extRadioTop = a(self, ctw((jm*)self).LblFuncBtn3Short_ExtRadio, extRadioTop);
        a(self, ctw((jm*)self).LblFuncBtn3Long_ExtRadio, extRadioTop);
        // The Broad column starts from its own first label.
        broadTop = ctw((jm*)self).LblFuncBtn1Short_Broad.Top;
        broadTop = a(self, ctw((jm*)self).LblFuncBtn1Short_Broad, broadTop);
        broadTop = a(self, ctw((jm*)self).LblFuncBtn1Long_Broad, broadTop);
        broadTop = a(self, ctw((jm*)self).LblFuncBtn2Short_Broad, broadTop);
        broadTop = a(self, ctw((jm*)self).LblFuncBtn2Long_Broad, broadTop);
        broadTop = a(self, ctw((jm*)self).LblFuncBtn3Short_Broad, broadTop);
        a(self, ctw((jm*)self).LblFuncBtn3Long_Broad, broadTop);
        // The BroadRecv column starts from its own first label.
        broadRecvTop = ctw((jm*)self).LblFuncBtn1Short_BroadRecv.Top;
        broadRecvTop = a(self, ctw((jm*)self).LblFuncBtn1Short_BroadRecv, broadRecvTop);
        broadRecvTop = a(self, ctw((jm*)self).LblFuncBtn1Long_BroadRecv, broadRecvTop);
        broadRecvTop = a(self, ctw((jm*)self).LblFuncBtn2Short_BroadRecv, broadRecvTop);
        broadRecvTop = a(self, ctw((jm*)self).LblFuncBtn2Long_BroadRecv, broadRecvTop);
        broadRecvTop = a(self, ctw((jm*)self).LblFuncBtn3Short_BroadRecv, broadRecvTop);
        a(self, ctw((jm*)self).LblFuncBtn3Long_BroadRecv, broadRecvTop);
        // Pairing pass: one call per editable cell, 6 rows × 6 columns = 36 calls. Each goes
        // through the overload that runs WireFunctionRows and then HideTextBoxAtLabel. Key and
        // group cells have no text box and are not listed.
        a(self, ctw((jm*)self).LblFuncBtn1Short_Func, ctw((jm*)self).TxtFuncBtn1Short_Func);
        a(self, ctw((jm*)self).LblFuncBtn1Short_Ptt, ctw((jm*)self).TxtFuncBtn1Short_Ptt);
        a(self, ctw((jm*)self).LblFuncBtn1Short_CtrlPoint, ctw((jm*)self).TxtFuncBtn1Short_CtrlPoint);
        a(self, ctw((jm*)self).LblFuncBtn1Short_ExtRadio, ctw((jm*)self).TxtFuncBtn1Short_ExtRadio);
        a(self, ctw((jm*)self).LblFuncBtn1Short_Broad, ctw((jm*)self).TxtFuncBtn1Short_Broad);
        a(self, ctw((jm*)self).LblFuncBtn1Short_BroadRecv, ctw((jm*)self).TxtFuncBtn1Short_BroadRecv);
        // Rows follow the same order as the label passes: all of 1 short, then 1 long, and so on,
        // with the columns in the order Func, Ptt, CtrlPoint, ExtRadio, Broad, BroadRecv.
        a(self, ctw((jm*)self).LblFuncBtn1Long_Func, ctw((jm*)self).TxtFuncBtn1Long_Func);
        a(self, ctw((jm*)self).LblFuncBtn1Long_Ptt, ctw((jm*)self).TxtFuncBtn1Long_Ptt);
        a(self, ctw((jm*)self).LblFuncBtn1Long_CtrlPoint, ctw((jm*)self).TxtFuncBtn1Long_CtrlPoint);
        a(self, ctw((jm*)self).LblFuncBtn1Long_ExtRadio, ctw((jm*)self).TxtFuncBtn1Long_ExtRadio);
        a(self, ctw((jm*)self).LblFuncBtn1Long_Broad, ctw((jm*)self).TxtFuncBtn1Long_Broad);
        a(self, ctw((jm*)self).LblFuncBtn1Long_BroadRecv, ctw((jm*)self).TxtFuncBtn1Long_BroadRecv);
        a(self, ctw((jm*)self).LblFuncBtn2Short_Func, ctw((jm*)self).TxtFuncBtn2Short_Func);
        a(self, ctw((jm*)self).LblFuncBtn2Short_Ptt, ctw((jm*)self).TxtFuncBtn2Short_Ptt);
        a(self, ctw((jm*)self).LblFuncBtn2Short_CtrlPoint, ctw((jm*)self).TxtFuncBtn2Short_CtrlPoint);
        a(self, ctw((jm*)self).LblFuncBtn2Short_ExtRadio, ctw((jm*)self).TxtFuncBtn2Short_ExtRadio);
        a(self, ctw((jm*)self).LblFuncBtn2Short_Broad, ctw((jm*)self).TxtFuncBtn2Short_Broad);
        a(self, ctw((jm*)self).LblFuncBtn2Short_BroadRecv, ctw((jm*)self).TxtFuncBtn2Short_BroadRecv);
        a(self, ctw((jm*)self).LblFuncBtn2Long_Func, ctw((jm*)self).TxtFuncBtn2Long_Func);
        a(self, ctw((jm*)self).LblFuncBtn2Long_Ptt, ctw((jm*)self).TxtFuncBtn2Long_Ptt);
        a(self, ctw((jm*)self).LblFuncBtn2Long_CtrlPoint, ctw((jm*)self).TxtFuncBtn2Long_CtrlPoint);
        a(self, ctw((jm*)self).LblFuncBtn2Long_ExtRadio, ctw((jm*)self).TxtFuncBtn2Long_ExtRadio);
        a(self, ctw((jm*)self).LblFuncBtn2Long_Broad, ctw((jm*)self).TxtFuncBtn2Long_Broad);
        a(self, ctw((jm*)self).LblFuncBtn2Long_BroadRecv, ctw((jm*)self).TxtFuncBtn2Long_BroadRecv);
        a(self, ctw((jm*)self).LblFuncBtn3Short_Func, ctw((jm*)self).TxtFuncBtn3Short_Func);
        a(self, ctw((jm*)self).LblFuncBtn3Short_Ptt, ctw((jm*)self).TxtFuncBtn3Short_Ptt);
        a(self, ctw((jm*)self).LblFuncBtn3Short_CtrlPoint, ctw((jm*)self).TxtFuncBtn3Short_CtrlPoint);
        a(self, ctw((jm*)self).LblFuncBtn3Short_ExtRadio, ctw((jm*)self).TxtFuncBtn3Short_ExtRadio);
        a(self, ctw((jm*)self).LblFuncBtn3Short_Broad, ctw((jm*)self).TxtFuncBtn3Short_Broad);
        a(self, ctw((jm*)self).LblFuncBtn3Short_BroadRecv, ctw((jm*)self).TxtFuncBtn3Short_BroadRecv);
        // The 3-long row closes the pass; once it returns, every text box has been handled at its
        // label's final position.
        a(self, ctw((jm*)self).LblFuncBtn3Long_Func, ctw((jm*)self).TxtFuncBtn3Long_Func);
        a(self, ctw((jm*)self).LblFuncBtn3Long_Ptt, ctw((jm*)self).TxtFuncBtn3Long_Ptt);
        a(self, ctw((jm*)self).LblFuncBtn3Long_CtrlPoint, ctw((jm*)self).TxtFuncBtn3Long_CtrlPoint);
        a(self, ctw((jm*)self).LblFuncBtn3Long_ExtRadio, ctw((jm*)self).TxtFuncBtn3Long_ExtRadio);
        a(self, ctw((jm*)self).LblFuncBtn3Long_Broad, ctw((jm*)self).TxtFuncBtn3Long_Broad);
        a(self, ctw((jm*)self).LblFuncBtn3Long_BroadRecv, ctw((jm*)self).TxtFuncBtn3Long_BroadRecv);
    }
    /// <summary>
    /// Each wrapper it calls takes only self, so every cell is refreshed from whatever the dialog
    /// holds at that moment. The 60 calls are 6 rows × 10 cells.
    /// </summary>
    internal static unsafe void RefreshFunctionRows(ja* self) {
        RefreshFunctionButton1ShortFunc(self);
        RefreshFunctionButton1ShortPtt(self);
        RefreshFunctionButton1ShortGroup1(self);
        RefreshFunctionButton1ShortGroup2(self);
        RefreshFunctionButton1ShortGroup3(self);
        RefreshFunctionButton1ShortGroup4(self);
        RefreshFunctionButton1ShortCtrlPoint(self);
        RefreshFunctionButton1ShortExtRadio(self);
        RefreshFunctionButton1ShortBroad(self);
        RefreshFunctionButton1ShortBroadRecv(self);
        RefreshFunctionButton1LongFunc(self);
        RefreshFunctionButton1LongPtt(self);
        RefreshFunctionButton1LongGroup1(self);
        RefreshFunctionButton1LongGroup2(self);
        RefreshFunctionButton1LongGroup3(self);
        RefreshFunctionButton1LongGroup4(self);
        RefreshFunctionButton1LongCtrlPoint(self);
        RefreshFunctionButton1LongExtRadio(self);
        RefreshFunctionButton1LongBroad(self);
        RefreshFunctionButton1LongBroadRecv(self);
        RefreshFunctionButton2ShortFunc(self);
        RefreshFunctionButton2ShortPtt(self);
        RefreshFunctionButton2ShortGroup1(self);
        RefreshFunctionButton2ShortGroup2(self);
        RefreshFunctionButton2ShortGroup3(self);
        RefreshFunctionButton2ShortGroup4(self);
        RefreshFunctionButton2ShortCtrlPoint(self);
        RefreshFunctionButton2ShortExtRadio(self);
        RefreshFunctionButton2ShortBroad(self);
        RefreshFunctionButton2ShortBroadRecv(self);
        RefreshFunctionButton2LongFunc(self);
        RefreshFunctionButton2LongPtt(self);
        RefreshFunctionButton2LongGroup1(self);
        RefreshFunctionButton2LongGroup2(self);
        RefreshFunctionButton2LongGroup3(self);
        RefreshFunctionButton2LongGroup4(self);
        RefreshFunctionButton2LongCtrlPoint(self);
        RefreshFunctionButton2LongExtRadio(self);
        RefreshFunctionButton2LongBroad(self);
        RefreshFunctionButton2LongBroadRecv(self);
        RefreshFunctionButton3ShortFunc(self);
        RefreshFunctionButton3ShortPtt(self);
        RefreshFunctionButton3ShortGroup1(self);
        RefreshFunctionButton3ShortGroup2(self);
        RefreshFunctionButton3ShortGroup3(self);
        RefreshFunctionButton3ShortGroup4(self);
        RefreshFunctionButton3ShortCtrlPoint(self);
        RefreshFunctionButton3ShortExtRadio(self);
        RefreshFunctionButton3ShortBroad(self);
        RefreshFunctionButton3ShortBroadRecv(self);
        RefreshFunctionButton3LongFunc(self);
        RefreshFunctionButton3LongPtt(self);
        RefreshFunctionButton3LongGroup1(self);
        RefreshFunctionButton3LongGroup2(self);
        RefreshFunctionButton3LongGroup3(self);
        RefreshFunctionButton3LongGroup4(self);
        RefreshFunctionButton3LongCtrlPoint(self);
        RefreshFunctionButton3LongExtRadio(self);
        RefreshFunctionButton3LongBroad(self);
        RefreshFunctionButton3LongBroadRecv(self);
    }
    /// <summary>
    /// Ends an edit in the shared combo. It copies the combo's visible Text into the edited label,
    /// detaches the selection handler, and swaps the text box back in place of the combo.
    /// ShowFunctionRowChoiceBox is expected to have run first, because the tab index restored from
    /// self+285 is the one Show saved there.
    /// </summary>
    internal static unsafe void CloseFunctionRowChoiceBox(ja* self, object sender, EventArgs e) {
        // The form reference lives at self+264; every cue call below reads the form from this
        // slot.
        ja* formPtr = (ja*)((nint)self + 264);
        SystemSetProxyFactory* handlerSlot;
        ja.DelegateProxy handler;
        FormSystemSet form = cue((jh*)formPtr);
        // The Text, not the selected index, is copied, and it is copied before the handler is
        // detached and the combo hidden, so the label receives whatever the combo shows at close
        // time.
        GetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268)).Text = form.CbFuncCommon.Text;
        // The handler proxy slot at self+362 (358 + 4) is shared with ShowFunctionRowChoiceBox.
        handlerSlot = (SystemSetProxyFactory*)((nint)self + 358 + 4);
        // The proxy is created only when the slot is empty. Reusing the one stored instance
        // matters because delegate removal matches on target and method, so the -= below removes
        // Show's handler only if the proxy is the same instance.
        if (GetDialogEvents((SystemSetProxyRoot*)handlerSlot) == null) {
            SetDialogEvents((SystemSetProxyRoot*)handlerSlot, new ja.DelegateProxy(self));
        }
        handler = GetDialogEvents((SystemSetProxyRoot*)handlerSlot);
        // If no matching handler is attached, -= does nothing and raises no error.
        cue((jh*)formPtr).CbFuncCommon.SelectedIndexChanged -= new EventHandler(handler.OnCbFuncCommonSelectedIndexChanged);
        cue((jh*)formPtr).CbFuncCommon.Visible = false;
        // The stored text box comes back only after the combo is hidden, so the cell never shows
        // both controls at once.
        GetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272)).Visible = true;
        // Restores the combo's own tab index, which Show saved. Without this, the combo would keep
        // the tab position of the last edited cell's text box.
        cue((jh*)formPtr).CbFuncCommon.TabIndex = *(int*)((nint)self + 285);
    }
    /// <summary>
    /// Starts an edit of the cell stored at self+268 (label) and self+272 (text box). The combo
    /// takes the label's bounds, borrows the text box's tab index and gets focus, and the text box
    /// is hidden. Both slots must be filled before the call. Each call is balanced by one
    /// CloseFunctionRowChoiceBox.
    /// </summary>
    internal static unsafe void ShowFunctionRowChoiceBox(ja* self) {
        ja* formPtr, labelPtr;
        SystemSetProxyFactory* handlerSlot = (SystemSetProxyFactory*)((nint)self + 358 + 4);
        // Same lazy creation as in Close, so both methods attach and detach through one proxy
        // instance.
        if (GetDialogEvents((SystemSetProxyRoot*)handlerSlot) == null) {
            SetDialogEvents((SystemSetProxyRoot*)handlerSlot, new ja.DelegateProxy(self));
        }
        ja* textPtr;
        FormSystemSet formForSavedTab;
        ja.DelegateProxy handler = GetDialogEvents((SystemSetProxyRoot*)handlerSlot);
        formPtr = (ja*)((nint)self + 264);
        // Each attach here is matched by the single detach in Close; a second Show before a Close
        // would leave the handler attached twice.
        cue((jh*)formPtr).CbFuncCommon.SelectedIndexChanged += new EventHandler(handler.OnCbFuncCommonSelectedIndexChanged);
        FormSystemSet formForTop = cue((jh*)formPtr);
        labelPtr = (ja*)((nint)self + 268);
        // Top, Left, Width and Height are copied one by one from the stored label, so the combo
        // sits over that cell.
        formForTop.CbFuncCommon.Top = GetEditedCellLabel((SystemSetCellLabelRoot*)labelPtr).Top;
        cue((jh*)formPtr).CbFuncCommon.Left = GetEditedCellLabel((SystemSetCellLabelRoot*)labelPtr).Left;
        cue((jh*)formPtr).CbFuncCommon.Width = GetEditedCellLabel((SystemSetCellLabelRoot*)labelPtr).Width;
        cue((jh*)formPtr).CbFuncCommon.Height = GetEditedCellLabel((SystemSetCellLabelRoot*)labelPtr).Height;
        // The combo is shown before its tab index is saved and replaced; neither step depends on
        // its visibility.
        cue((jh*)formPtr).CbFuncCommon.Visible = true;
        formForSavedTab = cue((jh*)formPtr);
        *(int*)((nint)self + 285) = formForSavedTab.CbFuncCommon.TabIndex;
        FormSystemSet formForTabIndex = cue((jh*)formPtr);
        textPtr = (ja*)((nint)self + 272);
        // Taking the text box's tab index puts the combo where the hidden text box was in the Tab
        // order.
        formForTabIndex.CbFuncCommon.TabIndex = GetEditedCellTextBox((SystemSetCellTextBoxRoot*)textPtr).TabIndex;
        cue((jh*)formPtr).CbFuncCommon.Focus();
        // The text box is hidden last, after the combo already has focus.
        GetEditedCellTextBox((SystemSetCellTextBoxRoot*)textPtr).Visible = false;
    }
    /// <summary>
    /// Only state 1 enables; any other value, including 0 and negatives, disables. Enabled gives
    /// the label the Window background and disabled gives it ButtonFace, so an off cell looks
    /// grayed. The text box follows the same flag, but its color is left as it is.
    /// </summary>
    internal static unsafe void ApplyLabelAndTextBoxState(ja* self, int state, Label label, TextBox textBox) {
        bool textEnabled;
        Color disabledColor, enabledColor;
        bool labelEnabled = state == 1;
        label.Enabled = labelEnabled;
        if (1 == state) {
            enabledColor = SystemColors.Window;
            label.BackColor = enabledColor;
            textEnabled = true;
        } else {
            disabledColor = SystemColors.ButtonFace;
            label.BackColor = disabledColor;
            textEnabled = false;
        }
        textBox.Enabled = textEnabled;
    }
    /// <summary>
    /// Applies the same rule to a check box: state 1 enables it with a Window background, and any
    /// other value disables it with ButtonFace.
    /// </summary>
    internal static unsafe void ApplyCheckBoxAndLabelState(ja* self, int state, CheckBox checkBox, Label label) {
        Color labelDisabledColor, checkDisabledColor, labelEnabledColor, checkEnabledColor;
        bool checkEnabled = state == 1;
        checkBox.Enabled = checkEnabled;
        if (1 == state) {
            checkEnabledColor = SystemColors.Window;
            checkBox.BackColor = checkEnabledColor;
            // The label is optional: when it is null, only the check box changes. When it is
            // given, only its color follows the state; its Enabled is never set here.
            if (null != label) {
                labelEnabledColor = SystemColors.Window;
                label.BackColor = labelEnabledColor;
            }
        } else {
            checkDisabledColor = SystemColors.ButtonFace;
            checkBox.BackColor = checkDisabledColor;
            if (null != label) {
                labelDisabledColor = SystemColors.ButtonFace;
                label.BackColor = labelDisabledColor;
            }
        }
    }
    /// <summary>
    /// Sends keyboard focus to the 1-short Func text box.
    /// </summary>
    internal static unsafe void FocusFunctionButton1ShortFunc(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn1Short_Func.Focus();
    }
    /// <summary>
    /// Stores the 1-short Func label and text box as the edited cell, then asks for the Func
    /// column's choices for row 0. Both Set calls must come first, because ShowFunctionRowChoiceBox
    /// and CloseFunctionRowChoiceBox read the cell from these same slots.
    /// </summary>
    internal static unsafe void EditFunctionButton1ShortFunc(ja* self, object sender, EventArgs e) {
        ja* formPtr = (ja*)((nint)self + 264);
        FormSystemSet textForm;
        FormSystemSet labelForm = cue((jh*)formPtr);
        SetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268), labelForm.LblFuncBtn1Short_Func);
        textForm = cue((jh*)formPtr);
        SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272), textForm.TxtFuncBtn1Short_Func);
        // The row index is 0 for button 1 short and rises by one per row, up to 5 for button 3
        // long.
        OfferFuncColumnChoices(self, (byte)0);
    }
    internal static unsafe void FocusFunctionButton1LongFunc(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn1Long_Func.Focus();
    }
    internal static unsafe void EditFunctionButton1LongFunc(ja* self, object sender, EventArgs e) {
        ja* formPtr = (ja*)((nint)self + 264);
        FormSystemSet textForm;
        FormSystemSet labelForm = cue((jh*)formPtr);
        SetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268), labelForm.LblFuncBtn1Long_Func);
        textForm = cue((jh*)formPtr);
        SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272), textForm.TxtFuncBtn1Long_Func);
        // Long rows take odd indexes: button n short is 2(n − 1) and button n long is 2(n − 1) +
        // 1, so 1 long gives 1.
        OfferFuncColumnChoices(self, (byte)1);
    }
    internal static unsafe void FocusFunctionButton2ShortFunc(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn2Short_Func.Focus();
    }
    internal static unsafe void EditFunctionButton2ShortFunc(ja* self, object sender, EventArgs e) {
        ja* formPtr = (ja*)((nint)self + 264);
        FormSystemSet textForm;
        FormSystemSet labelForm = cue((jh*)formPtr);
        SetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268), labelForm.LblFuncBtn2Short_Func);
        textForm = cue((jh*)formPtr);
        SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272), textForm.TxtFuncBtn2Short_Func);
        // Button 2 short: 2 × (2 − 1) = 2.
        OfferFuncColumnChoices(self, (byte)2);
    }
    internal static unsafe void FocusFunctionButton2LongFunc(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn2Long_Func.Focus();
    }
    internal static unsafe void EditFunctionButton2LongFunc(ja* self, object sender, EventArgs e) {
        ja* formPtr = (ja*)((nint)self + 264);
        FormSystemSet textForm;
        FormSystemSet labelForm = cue((jh*)formPtr);
        SetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268), labelForm.LblFuncBtn2Long_Func);
        textForm = cue((jh*)formPtr);
        SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272), textForm.TxtFuncBtn2Long_Func);
        // Button 2 long: 2 × (2 − 1) + 1 = 3.
        OfferFuncColumnChoices(self, (byte)3);
    }
    internal static unsafe void FocusFunctionButton3ShortFunc(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn3Short_Func.Focus();
    }
    internal static unsafe void EditFunctionButton3ShortFunc(ja* self, object sender, EventArgs e) {
        ja* formPtr = (ja*)((nint)self + 264);
        FormSystemSet textForm;
        FormSystemSet labelForm = cue((jh*)formPtr);
        SetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268), labelForm.LblFuncBtn3Short_Func);
        textForm = cue((jh*)formPtr);
        SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272), textForm.TxtFuncBtn3Short_Func);
        // Button 3 short: 2 × (3 − 1) = 4.
        OfferFuncColumnChoices(self, (byte)4);
    }
    internal static unsafe void FocusFunctionButton3LongFunc(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn3Long_Func.Focus();
    }
    internal static unsafe void EditFunctionButton3LongFunc(ja* self, object sender, EventArgs e) {
        ja* formPtr = (ja*)((nint)self + 264);
        FormSystemSet textForm;
        FormSystemSet labelForm = cue((jh*)formPtr);
        SetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268), labelForm.LblFuncBtn3Long_Func);
        textForm = cue((jh*)formPtr);
        SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272), textForm.TxtFuncBtn3Long_Func);
        // Button 3 long: 2 × (3 − 1) + 1 = 5, the last row.
        OfferFuncColumnChoices(self, (byte)5);
    }
    internal static unsafe void FocusFunctionButton1ShortPtt(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn1Short_Ptt.Focus();
    }
    /// <summary>
    /// Works like the Func edit handlers: it fills the same two slots, then asks for the Ptt
    /// column's choices for the same row index, here 0.
    /// </summary>
    internal static unsafe void EditFunctionButton1ShortPtt(ja* self, object sender, EventArgs e) {
        ja* formPtr = (ja*)((nint)self + 264);
        FormSystemSet textForm;
        FormSystemSet labelForm = cue((jh*)formPtr);
        SetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268), labelForm.LblFuncBtn1Short_Ptt);
        textForm = cue((jh*)formPtr);
        SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272), textForm.TxtFuncBtn1Short_Ptt);
        // Uses the same row numbering as the Func column, so one index names one row in both
        // columns.
        OfferPttColumnChoices(self, (byte)0);
    }
    internal static unsafe void FocusFunctionButton1LongPtt(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn1Long_Ptt.Focus();
    }
    internal static unsafe void EditFunctionButton1LongPtt(ja* self, object sender, EventArgs e) {
        ja* formPtr = (ja*)((nint)self + 264);
        FormSystemSet textForm;
        FormSystemSet labelForm = cue((jh*)formPtr);
        SetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268), labelForm.LblFuncBtn1Long_Ptt);
        textForm = cue((jh*)formPtr);
        SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272), textForm.TxtFuncBtn1Long_Ptt);
        OfferPttColumnChoices(self, (byte)1);
    }
    internal static unsafe void FocusFunctionButton2ShortPtt(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn2Short_Ptt.Focus();
    }
    internal static unsafe void EditFunctionButton2ShortPtt(ja* self, object sender, EventArgs e) {
        ja* formPtr = (ja*)((nint)self + 264);
        FormSystemSet textForm;
        FormSystemSet labelForm = cue((jh*)formPtr);
        SetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268), labelForm.LblFuncBtn2Short_Ptt);
        textForm = cue((jh*)formPtr);
        SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272), textForm.TxtFuncBtn2Short_Ptt);
        // Button 2 short is again index 2, matching its Func handler.
        OfferPttColumnChoices(self, (byte)2);
    }
    internal static unsafe void FocusFunctionButton2LongPtt(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn2Long_Ptt.Focus();
    }
    internal static unsafe void EditFunctionButton2LongPtt(ja* self, object sender, EventArgs e) {
        ja* formPtr = (ja*)((nint)self + 264);
        FormSystemSet textForm;
        FormSystemSet labelForm = cue((jh*)formPtr);
        SetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268), labelForm.LblFuncBtn2Long_Ptt);
        textForm = cue((jh*)formPtr);
        SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272), textForm.TxtFuncBtn2Long_Ptt);
        OfferPttColumnChoices(self, (byte)3);
    }
    internal static unsafe void FocusFunctionButton3ShortPtt(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn3Short_Ptt.Focus();
    }
    internal static unsafe void EditFunctionButton3ShortPtt(ja* self, object sender, EventArgs e) {
        ja* formPtr = (ja*)((nint)self + 264);
        FormSystemSet textForm;
        FormSystemSet labelForm = cue((jh*)formPtr);
        SetEditedCellLabel((SystemSetCellLabelRoot*)((nint)self + 268), labelForm.LblFuncBtn3Short_Ptt);
        textForm = cue((jh*)formPtr);
        SetEditedCellTextBox((SystemSetCellTextBoxRoot*)((nint)self + 272), textForm.TxtFuncBtn3Short_Ptt);
        OfferPttColumnChoices(self, (byte)4);
    }
    internal static unsafe void FocusFunctionButton3LongPtt(ja* self, object sender, EventArgs e) {
        cue((jh*)((nint)self + 264)).TxtFuncBtn3Long_Ptt.Focus();
    }
    // Same as PlaceLabel on the named view of this dialog: places the label at top and returns the next top.
    internal static unsafe int a(ja* self, Label label, int top) {
        // Builds a new SystemSetWindow around self on every call and returns PlaceLabel's result
        // unchanged.
        return PlaceLabel(new SystemSetWindow(self), label, top);
    }
    // Same as HideTextBoxAtLabel on the named view of this dialog.
    internal static unsafe void a(ja* self, Label label, TextBox textBox) {
        // WireFunctionRows runs before every hide, so AlignFunctionRows triggers it once per text
        // box, 36 times in one layout pass.
        WireFunctionRows(self);
        HideTextBoxAtLabel(new SystemSetWindow(self), label, textBox);
    }
    // Func-column double-click: offers the row's choices in CbFuncCommon over the stored label (see ShowFunctionRowChoiceBox).
    internal static unsafe void OfferFuncColumnChoices(ja* self, byte index) {
        // The row index is passed on unchanged; the Edit handlers supply 0 to 5 in row order.
        OfferFunctionRowChoices(self, FunctionRowColumn.Func, index);
    }
    // PTT-column double-click: offers the row's choices in CbFuncCommon over the stored label (see ShowFunctionRowChoiceBox).
    internal static unsafe void OfferPttColumnChoices(ja* self, byte index) {
        // Same index convention as the Func column.
        OfferFunctionRowChoices(self, FunctionRowColumn.Ptt, index);
    }
    // Cell updates of the function-button grid, called by RefreshFunctionRows in its order: per row (1 short ...
    // 3 long) Func, Ptt, groups 1 to 4, CtrlPoint, ExtRadio, Broad, BroadRecv.
    internal static unsafe void RefreshFunctionButton1ShortFunc(ja* self) {
        // Row 0 is button 1 short. The second argument runs 0 to 5 in the same row order as the
        // Edit handlers' indexes.
        RefreshFunctionRowCell(self, 0, FunctionRowColumn.Func);
    }
    internal static unsafe void RefreshFunctionButton1ShortPtt(ja* self) {
        RefreshFunctionRowCell(self, 0, FunctionRowColumn.Ptt);
    }
    internal static unsafe void RefreshFunctionButton1ShortGroup1(ja* self) {
        // Group cells go through RefreshFunctionRowGroup with a zero-based group index: Group1 is
        // 0 and Group4 is 3.
        RefreshFunctionRowGroup(self, 0, 0);
    }
    internal static unsafe void RefreshFunctionButton1ShortGroup2(ja* self) {
        RefreshFunctionRowGroup(self, 0, 1);
    }
    internal static unsafe void RefreshFunctionButton1ShortGroup3(ja* self) {
        RefreshFunctionRowGroup(self, 0, 2);
    }
    internal static unsafe void RefreshFunctionButton1ShortGroup4(ja* self) {
        RefreshFunctionRowGroup(self, 0, 3);
    }
    internal static unsafe void RefreshFunctionButton1ShortCtrlPoint(ja* self) {
        RefreshFunctionRowCell(self, 0, FunctionRowColumn.CtrlPoint);
    }
    internal static unsafe void RefreshFunctionButton1ShortExtRadio(ja* self) {
        RefreshFunctionRowCell(self, 0, FunctionRowColumn.ExtRadio);
    }
    internal static unsafe void RefreshFunctionButton1ShortBroad(ja* self) {
        RefreshFunctionRowCell(self, 0, FunctionRowColumn.Broad);
    }
    internal static unsafe void RefreshFunctionButton1ShortBroadRecv(ja* self) {
        RefreshFunctionRowCell(self, 0, FunctionRowColumn.BroadRecv);
    }
    internal static unsafe void RefreshFunctionButton1LongFunc(ja* self) {
        // Row 1 is button 1 long.
        RefreshFunctionRowCell(self, 1, FunctionRowColumn.Func);
    }
    internal static unsafe void RefreshFunctionButton1LongPtt(ja* self) {
        RefreshFunctionRowCell(self, 1, FunctionRowColumn.Ptt);
    }
    internal static unsafe void RefreshFunctionButton1LongGroup1(ja* self) {
        RefreshFunctionRowGroup(self, 1, 0);
    }
    internal static unsafe void RefreshFunctionButton1LongGroup2(ja* self) {
        RefreshFunctionRowGroup(self, 1, 1);
    }
    internal static unsafe void RefreshFunctionButton1LongGroup3(ja* self) {
        RefreshFunctionRowGroup(self, 1, 2);
    }
    internal static unsafe void RefreshFunctionButton1LongGroup4(ja* self) {
        RefreshFunctionRowGroup(self, 1, 3);
    }
    internal static unsafe void RefreshFunctionButton1LongCtrlPoint(ja* self) {
        RefreshFunctionRowCell(self, 1, FunctionRowColumn.CtrlPoint);
    }
    internal static unsafe void RefreshFunctionButton1LongExtRadio(ja* self) {
        RefreshFunctionRowCell(self, 1, FunctionRowColumn.ExtRadio);
    }
    internal static unsafe void RefreshFunctionButton1LongBroad(ja* self) {
        RefreshFunctionRowCell(self, 1, FunctionRowColumn.Broad);
    }
    internal static unsafe void RefreshFunctionButton1LongBroadRecv(ja* self) {
        RefreshFunctionRowCell(self, 1, FunctionRowColumn.BroadRecv);
    }
    internal static unsafe void RefreshFunctionButton2ShortFunc(ja* self) {
        // Row 2 is button 2 short, following the 2(n − 1) rule for short rows.
        RefreshFunctionRowCell(self, 2, FunctionRowColumn.Func);
    }
    internal static unsafe void RefreshFunctionButton2ShortPtt(ja* self) {
        RefreshFunctionRowCell(self, 2, FunctionRowColumn.Ptt);
    }
    internal static unsafe void RefreshFunctionButton2ShortGroup1(ja* self) {
        RefreshFunctionRowGroup(self, 2, 0);
    }
    internal static unsafe void RefreshFunctionButton2ShortGroup2(ja* self) {
        RefreshFunctionRowGroup(self, 2, 1);
    }
    internal static unsafe void RefreshFunctionButton2ShortGroup3(ja* self) {
        RefreshFunctionRowGroup(self, 2, 2);
    }
    internal static unsafe void RefreshFunctionButton2ShortGroup4(ja* self) {
        RefreshFunctionRowGroup(self, 2, 3);
    }
    internal static unsafe void RefreshFunctionButton2ShortCtrlPoint(ja* self) {
        RefreshFunctionRowCell(self, 2, FunctionRowColumn.CtrlPoint);
    }
    internal static unsafe void RefreshFunctionButton2ShortExtRadio(ja* self) {
        RefreshFunctionRowCell(self, 2, FunctionRowColumn.ExtRadio);
    }
    internal static unsafe void RefreshFunctionButton2ShortBroad(ja* self) {
        RefreshFunctionRowCell(self, 2, FunctionRowColumn.Broad);
    }
    internal static unsafe void RefreshFunctionButton2ShortBroadRecv(ja* self) {
        RefreshFunctionRowCell(self, 2, FunctionRowColumn.BroadRecv);
    }
    internal static unsafe void RefreshFunctionButton2LongFunc(ja* self) {
        // Row 3 is button 2 long: 2 × (2 − 1) + 1 = 3.
        RefreshFunctionRowCell(self, 3, FunctionRowColumn.Func);
    }
    internal static unsafe void RefreshFunctionButton2LongPtt(ja* self) {
        RefreshFunctionRowCell(self, 3, FunctionRowColumn.Ptt);
    }
    internal static unsafe void RefreshFunctionButton2LongGroup1(ja* self) {
        RefreshFunctionRowGroup(self, 3, 0);
    }
    internal static unsafe void RefreshFunctionButton2LongGroup2(ja* self) {
        RefreshFunctionRowGroup(self, 3, 1);
    }
    internal static unsafe void RefreshFunctionButton2LongGroup3(ja* self) {
        RefreshFunctionRowGroup(self, 3, 2);
    }
    internal static unsafe void RefreshFunctionButton2LongGroup4(ja* self) {
        RefreshFunctionRowGroup(self, 3, 3);
    }
    internal static unsafe void RefreshFunctionButton2LongCtrlPoint(ja* self) {
        RefreshFunctionRowCell(self, 3, FunctionRowColumn.CtrlPoint);
    }
    internal static unsafe void RefreshFunctionButton2LongExtRadio(ja* self) {
        RefreshFunctionRowCell(self, 3, FunctionRowColumn.ExtRadio);
    }
    internal static unsafe void RefreshFunctionButton2LongBroad(ja* self) {
        RefreshFunctionRowCell(self, 3, FunctionRowColumn.Broad);
    }
    internal static unsafe void RefreshFunctionButton2LongBroadRecv(ja* self) {
        RefreshFunctionRowCell(self, 3, FunctionRowColumn.BroadRecv);
    }
    internal static unsafe void RefreshFunctionButton3ShortFunc(ja* self) {
        // Row 4 is button 3 short.
        RefreshFunctionRowCell(self, 4, FunctionRowColumn.Func);
    }
    internal static unsafe void RefreshFunctionButton3ShortPtt(ja* self) {
        RefreshFunctionRowCell(self, 4, FunctionRowColumn.Ptt);
    }
    internal static unsafe void RefreshFunctionButton3ShortGroup1(ja* self) {
        RefreshFunctionRowGroup(self, 4, 0);
    }
    internal static unsafe void RefreshFunctionButton3ShortGroup2(ja* self) {
        RefreshFunctionRowGroup(self, 4, 1);
    }
    internal static unsafe void RefreshFunctionButton3ShortGroup3(ja* self) {
        RefreshFunctionRowGroup(self, 4, 2);
    }
    internal static unsafe void RefreshFunctionButton3ShortGroup4(ja* self) {
        RefreshFunctionRowGroup(self, 4, 3);
    }
    internal static unsafe void RefreshFunctionButton3ShortCtrlPoint(ja* self) {
        RefreshFunctionRowCell(self, 4, FunctionRowColumn.CtrlPoint);
    }
    internal static unsafe void RefreshFunctionButton3ShortExtRadio(ja* self) {
        RefreshFunctionRowCell(self, 4, FunctionRowColumn.ExtRadio);
    }
    internal static unsafe void RefreshFunctionButton3ShortBroad(ja* self) {
        RefreshFunctionRowCell(self, 4, FunctionRowColumn.Broad);
    }
    internal static unsafe void RefreshFunctionButton3ShortBroadRecv(ja* self) {
        RefreshFunctionRowCell(self, 4, FunctionRowColumn.BroadRecv);
    }
    internal static unsafe void RefreshFunctionButton3LongFunc(ja* self) {
        // Row 5 is button 3 long, the last row.
        RefreshFunctionRowCell(self, 5, FunctionRowColumn.Func);
    }
    internal static unsafe void RefreshFunctionButton3LongPtt(ja* self) {
        RefreshFunctionRowCell(self, 5, FunctionRowColumn.Ptt);
    }
    internal static unsafe void RefreshFunctionButton3LongGroup1(ja* self) {
        RefreshFunctionRowGroup(self, 5, 0);
    }
    internal static unsafe void RefreshFunctionButton3LongGroup2(ja* self) {
        RefreshFunctionRowGroup(self, 5, 1);
    }
    internal static unsafe void RefreshFunctionButton3LongGroup3(ja* self) {
        RefreshFunctionRowGroup(self, 5, 2);
    }
    internal static unsafe void RefreshFunctionButton3LongGroup4(ja* self) {
        RefreshFunctionRowGroup(self, 5, 3);
    }
    internal static unsafe void RefreshFunctionButton3LongCtrlPoint(ja* self) {
        RefreshFunctionRowCell(self, 5, FunctionRowColumn.CtrlPoint);
    }
    internal static unsafe void RefreshFunctionButton3LongExtRadio(ja* self) {
        RefreshFunctionRowCell(self, 5, FunctionRowColumn.ExtRadio);
    }
    internal static unsafe void RefreshFunctionButton3LongBroad(ja* self) {
        RefreshFunctionRowCell(self, 5, FunctionRowColumn.Broad);
    }
    internal static unsafe void RefreshFunctionButton3LongBroadRecv(ja* self) {
        // This is the last call made by RefreshFunctionRows.
        RefreshFunctionRowCell(self, 5, FunctionRowColumn.BroadRecv);
    }
}
