using System;
using System.Windows.Forms;

partial class Module1
{
	
	/// <summary>
	/// Confirm reuses the index scheme of the double-click handlers, so 5 here means button 3, long
	/// press, on the PTT row. The PTT helper takes only that index, so the label and text box it
	/// acts on are stored in the fields first.
	/// </summary>
	internal void HkBtnConfirm_Click(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn3Long_Ptt;
		m_textBox = m_form.TxtFuncBtn3Long_Ptt;
		LabelFunctionNamePtt_TxtDoubleClick(5);
	}
	
	internal void SetDefaultValueBtn_Click()
	{
		
		// Default reset runs in four steps in this order: checkbox controls, their setting text,
		// combo box data sources, then text box formats. Keep this order when adding a step,
		// because later steps may use state the earlier ones set.
		SetMeltAnduavCkbCtrl();
		SetMeltAnduavSettingText();
		SetCbDataSource();
		SetTextBoxFormat();
	}
	
	internal void HkChkFuncBtn1Short_Group1_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		// Check handlers only record which box changed in m_control. They never read its Checked
		// state, so group 1 to 4 boxes of every button and press behave the same here, and
		// anything that depends on the new state must read it from the control.
		m_control = m_form.ChkFuncBtn1Short_Group1;
	}
	
	internal void HkChkFuncBtn1Short_Group2_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn1Short_Group2;
	}
	
	internal void HkChkFuncBtn1Short_Group3_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn1Short_Group3;
	}
	
	internal void HkChkFuncBtn1Short_Group4_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn1Short_Group4;
	}
	
	internal void SetCtrlEnabledStatus()
	{
		
		// Enabled state is set group by group: button functions first, then external radio,
		// broadcast and broadcast receive controls.
		SetBtnFuncCtrlEnabled();
		SetStationFrvCtrlEnabled();
		SetStationBroadCtrlEnabled();
		SetStationBroadRecvCtrlEnabled();
	}
	
	internal void HkChkFuncBtn1Long_Group1_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn1Long_Group1;
	}
	
	internal void HkChkFuncBtn1Long_Group2_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn1Long_Group2;
	}
	
	internal void HkChkFuncBtn1Long_Group3_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn1Long_Group3;
	}
	
	internal void HkChkFuncBtn1Long_Group4_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn1Long_Group4;
	}
	
	internal void SetAllCharDisable()
	{
		
		// Sets four groups to disabled in the order shown.
		SetFreqCharDisable();
		SetMicProCharDisable();
		SetLockMicCharDisable();
		SetMicRemoteSelCharDisable();
	}
	
	internal void HkChkFuncBtn2Short_Group1_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn2Short_Group1;
	}
	
	internal void HkChkFuncBtn2Short_Group2_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn2Short_Group2;
	}
	
	internal void HkChkFuncBtn2Short_Group3_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn2Short_Group3;
	}
	
	internal void HkChkFuncBtn2Short_Group4_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn2Short_Group4;
	}
	
	internal void SetAllActvDisAble()
	{
		
		// Sets four further groups to disabled in the order shown.
		SetActvirtualTxCharDisAble();
		SetAutolockCharDisable();
		SetSupermonCharDisable();
		SetMicRemoteSelDisable();
	}
	
	internal void HkChkFuncBtn2Long_Group1_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn2Long_Group1;
	}
	
	internal void HkChkFuncBtn2Long_Group2_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn2Long_Group2;
	}
	
	internal void HkChkFuncBtn2Long_Group3_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn2Long_Group3;
	}
	
	internal void HkChkFuncBtn2Long_Group4_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn2Long_Group4;
	}
	
	internal void SetKhzffsEnabledChar()
	{
		
		// Applies four group settings in the order shown.
		SetPocsqsealeChar();
		SetScanningChar();
		SetOperateIntAndVolumeMdyChar();
		SetStationRemoteChar();
	}
	
	internal void HkChkFuncBtn3Short_Group1_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn3Short_Group1;
	}
	
	internal void HkChkFuncBtn3Short_Group2_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn3Short_Group2;
	}
	
	internal void HkChkFuncBtn3Short_Group3_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn3Short_Group3;
	}
	
	internal void HkChkFuncBtn3Short_Group4_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn3Short_Group4;
	}
	
	internal void SetAllMklesEnabled()
	{
		
		// Applies the battery charge, key lock, light and board selection groups in the order
		// shown.
		SetBatteryChargechar();
		SetKeyLockChar();
		SetLightChar();
		SetDuplTxBoardEnableSel();
	}
	
	internal void HkChkFuncBtn3Long_Group1_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn3Long_Group1;
	}
	
	internal void HkChkFuncBtn3Long_Group2_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn3Long_Group2;
	}
	
	internal void HkChkFuncBtn3Long_Group3_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn3Long_Group3;
	}
	
	internal void HkChkFuncBtn3Long_Group4_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.ChkFuncBtn3Long_Group4;
	}
	
	internal void HkTxtFuncBtn1Short_CtrlPoint_Click(object eventSender, EventArgs eventArgs)
	{
		// A single click only focuses the text box; choosing a function needs a double click.
		m_form.TxtFuncBtn1Short_CtrlPoint.Focus();
	}
	
	internal void HkTxtFuncBtn1Short_CtrlPoint_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		// The helper gets only an index, so m_label and m_textBox must be assigned before the
		// call. Leaving them out would make the helper work on whichever pair the previous
		// double-click stored.
		m_label = m_form.LblFuncBtn1Short_CtrlPoint;
		m_textBox = m_form.TxtFuncBtn1Short_CtrlPoint;
		// Index scheme shared by every double-click handler: 0 and 1 are button 1 short and long,
		// 2 and 3 button 2, 4 and 5 button 3. Button n short is 2(n-1) and long is 2(n-1)+1, so
		// button 2 long gives 2*1+1 = 3. A handler that passes an index not matching its own label
		// and text box pairs one button's controls with another's slot.
		LabelFunctionName_TxtDoubleClick(0);
	}
	
	internal void HkTxtFuncBtn1Long_CtrlPoint_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn1Long_CtrlPoint.Focus();
	}
	
	internal void HkTxtFuncBtn1Long_CtrlPoint_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn1Long_CtrlPoint;
		m_textBox = m_form.TxtFuncBtn1Long_CtrlPoint;
		LabelFunctionName_TxtDoubleClick(1);
	}
	
	internal void HkTxtFuncBtn2Short_CtrlPoint_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn2Short_CtrlPoint.Focus();
	}
	
	internal void HkTxtFuncBtn2Short_CtrlPoint_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn2Short_CtrlPoint;
		m_textBox = m_form.TxtFuncBtn2Short_CtrlPoint;
		LabelFunctionName_TxtDoubleClick(2);
	}
	
	internal void HkTxtFuncBtn2Long_CtrlPoint_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn2Long_CtrlPoint.Focus();
	}
	
	internal void HkTxtFuncBtn2Long_CtrlPoint_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn2Long_CtrlPoint;
		m_textBox = m_form.TxtFuncBtn2Long_CtrlPoint;
		LabelFunctionName_TxtDoubleClick(3);
	}
	
	internal void HkTxtFuncBtn3Short_CtrlPoint_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn3Short_CtrlPoint.Focus();
	}
	
	internal void HkTxtFuncBtn3Short_CtrlPoint_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn3Short_CtrlPoint;
		m_textBox = m_form.TxtFuncBtn3Short_CtrlPoint;
		LabelFunctionName_TxtDoubleClick(4);
	}
	
	internal void HkTxtFuncBtn3Long_CtrlPoint_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn3Long_CtrlPoint.Focus();
	}
	
	internal void HkTxtFuncBtn3Long_CtrlPoint_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn3Long_CtrlPoint;
		m_textBox = m_form.TxtFuncBtn3Long_CtrlPoint;
		LabelFunctionName_TxtDoubleClick(5);
	}
	
	internal void HkTxtFuncBtn1Short_ExtRadio_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn1Short_ExtRadio.Focus();
	}
	
	internal void HkTxtFuncBtn1Short_ExtRadio_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn1Short_ExtRadio;
		m_textBox = m_form.TxtFuncBtn1Short_ExtRadio;
		// External radio rows use a separate helper from control point rows but the same 0 to 5
		// index order.
		LabelFunctionNameTransfer_TxtDoubleClick(0);
	}
	
	internal void HkTxtFuncBtn1Long_ExtRadio_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn1Long_ExtRadio.Focus();
	}
	
	internal void HkTxtFuncBtn1Long_ExtRadio_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn1Long_ExtRadio;
		m_textBox = m_form.TxtFuncBtn1Long_ExtRadio;
		LabelFunctionNameTransfer_TxtDoubleClick(1);
	}
	
	internal void HkTxtFuncBtn2Short_ExtRadio_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn2Short_ExtRadio.Focus();
	}
	
	internal void HkTxtFuncBtn2Short_ExtRadio_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn2Short_ExtRadio;
		m_textBox = m_form.TxtFuncBtn2Short_ExtRadio;
		LabelFunctionNameTransfer_TxtDoubleClick(2);
	}
	
	internal void HkTxtFuncBtn2Long_ExtRadio_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn2Long_ExtRadio.Focus();
	}
	
	internal void HkTxtFuncBtn2Long_ExtRadio_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn2Long_ExtRadio;
		m_textBox = m_form.TxtFuncBtn2Long_ExtRadio;
		LabelFunctionNameTransfer_TxtDoubleClick(3);
	}
	
	internal void HkTxtFuncBtn3Short_ExtRadio_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn3Short_ExtRadio.Focus();
	}
	
	internal void HkTxtFuncBtn3Short_ExtRadio_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn3Short_ExtRadio;
		m_textBox = m_form.TxtFuncBtn3Short_ExtRadio;
		LabelFunctionNameTransfer_TxtDoubleClick(4);
	}
	
	internal void HkTxtFuncBtn3Long_ExtRadio_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn3Long_ExtRadio.Focus();
	}
	
	internal void HkTxtFuncBtn3Long_ExtRadio_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn3Long_ExtRadio;
		m_textBox = m_form.TxtFuncBtn3Long_ExtRadio;
		LabelFunctionNameTransfer_TxtDoubleClick(5);
	}
	
	internal void HkTxtFuncBtn1Short_Broad_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn1Short_Broad.Focus();
	}
	
	internal void HkTxtFuncBtn1Short_Broad_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn1Short_Broad;
		m_textBox = m_form.TxtFuncBtn1Short_Broad;
		// Broadcast rows follow the same index order with their own helper.
		LabelFunctionNameBroad_TxtDoubleClick(0);
	}
	
	internal void HkTxtFuncBtn1Long_Broad_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn1Long_Broad.Focus();
	}
	
	internal void HkTxtFuncBtn1Long_Broad_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn1Long_Broad;
		m_textBox = m_form.TxtFuncBtn1Long_Broad;
		LabelFunctionNameBroad_TxtDoubleClick(1);
	}
	
	internal void HkTxtFuncBtn2Short_Broad_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn2Short_Broad.Focus();
	}
	
	internal void HkTxtFuncBtn2Short_Broad_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn2Short_Broad;
		m_textBox = m_form.TxtFuncBtn2Short_Broad;
		LabelFunctionNameBroad_TxtDoubleClick(2);
	}
	
	internal void HkTxtFuncBtn2Long_Broad_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn2Long_Broad.Focus();
	}
	
	internal void HkTxtFuncBtn2Long_Broad_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn2Long_Broad;
		m_textBox = m_form.TxtFuncBtn2Long_Broad;
		LabelFunctionNameBroad_TxtDoubleClick(3);
	}
	
	internal void HkTxtFuncBtn3Short_Broad_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn3Short_Broad.Focus();
	}
	
	internal void HkTxtFuncBtn3Short_Broad_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn3Short_Broad;
		m_textBox = m_form.TxtFuncBtn3Short_Broad;
		LabelFunctionNameBroad_TxtDoubleClick(4);
	}
	
	internal void HkTxtFuncBtn3Long_Broad_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn3Long_Broad.Focus();
	}
	
	internal void HkTxtFuncBtn3Long_Broad_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn3Long_Broad;
		m_textBox = m_form.TxtFuncBtn3Long_Broad;
		LabelFunctionNameBroad_TxtDoubleClick(5);
	}
	
	internal void HkTxtFuncBtn1Short_BroadRecv_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn1Short_BroadRecv.Focus();
	}
	
	internal void HkTxtFuncBtn1Short_BroadRecv_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn1Short_BroadRecv;
		m_textBox = m_form.TxtFuncBtn1Short_BroadRecv;
		// Broadcast receive rows follow the same index order with their own helper.
		LabelFunctionNameBroadRecv_TxtDoubleClick(0);
	}
	
	internal void HkTxtFuncBtn1Long_BroadRecv_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn1Long_BroadRecv.Focus();
	}
	
	internal void HkTxtFuncBtn1Long_BroadRecv_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn1Long_BroadRecv;
		m_textBox = m_form.TxtFuncBtn1Long_BroadRecv;
		LabelFunctionNameBroadRecv_TxtDoubleClick(1);
	}
	
	internal void HkTxtFuncBtn2Short_BroadRecv_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn2Short_BroadRecv.Focus();
	}
	
	internal void HkTxtFuncBtn2Short_BroadRecv_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn2Short_BroadRecv;
		m_textBox = m_form.TxtFuncBtn2Short_BroadRecv;
		LabelFunctionNameBroadRecv_TxtDoubleClick(2);
	}
	
	internal void HkTxtFuncBtn2Long_BroadRecv_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn2Long_BroadRecv.Focus();
	}
	
	internal void HkTxtFuncBtn2Long_BroadRecv_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn2Long_BroadRecv;
		m_textBox = m_form.TxtFuncBtn2Long_BroadRecv;
		LabelFunctionNameBroadRecv_TxtDoubleClick(3);
	}
	
	internal void HkTxtFuncBtn3Short_BroadRecv_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn3Short_BroadRecv.Focus();
	}
	
	internal void HkTxtFuncBtn3Short_BroadRecv_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn3Short_BroadRecv;
		m_textBox = m_form.TxtFuncBtn3Short_BroadRecv;
		LabelFunctionNameBroadRecv_TxtDoubleClick(4);
	}
	
	internal void HkTxtFuncBtn3Long_BroadRecv_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn3Long_BroadRecv.Focus();
	}
	
	internal void HkTxtFuncBtn3Long_BroadRecv_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn3Long_BroadRecv;
		m_textBox = m_form.TxtFuncBtn3Long_BroadRecv;
		LabelFunctionNameBroadRecv_TxtDoubleClick(5);
	}
	
	internal void HkcbOtherEarphoneType_MouseDown(object eventSender, EventArgs eventArgs)
	{
		// Besides recording the combo box in m_control, this makes it the form's active control on
		// mouse down, so focus lands on it at once.
		m_control = m_form.CbOtherEarphoneType;
		m_form.ActiveControl = m_control;
	}
	
	internal void HkcbOtherChargeMountAction_MouseDown(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.CbOtherChargeMountAction;
		m_form.ActiveControl = m_control;
	}
	
	internal void HkcbOtherDataTermAction_MouseDown(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.CbOtherDataTermAction;
		m_form.ActiveControl = m_control;
	}
	
	// PTT column: the pointer-style helper j reads the same +268/+272 slots as m_label and m_textBox.
	internal unsafe void LabelFunctionNamePtt_TxtDoubleClick(int index)
	{
		j(SystemSetDialog, (byte)index);
	}
	
	// CtrlPoint column: offers the row's choices for m_label/m_textBox.
	internal void LabelFunctionName_TxtDoubleClick(int index)
	{
		// TODO J7
	}
	
	// ExtRadio column: offers the row's choices for m_label/m_textBox.
	internal void LabelFunctionNameTransfer_TxtDoubleClick(int index)
	{
		// TODO J7
	}
	
	// Broad column: offers the row's choices for m_label/m_textBox.
	internal void LabelFunctionNameBroad_TxtDoubleClick(int index)
	{
		// TODO J7
	}
	
	// BroadRecv column: offers the row's choices for m_label/m_textBox.
	internal void LabelFunctionNameBroadRecv_TxtDoubleClick(int index)
	{
		// TODO J7
	}
	
	internal void SetMeltAnduavCkbCtrl()
	{
		// TODO J7
	}
	
	internal void SetMeltAnduavSettingText()
	{
		// TODO J7
	}
	
	internal void SetCbDataSource()
	{
		// TODO J7
	}
	
	internal void SetTextBoxFormat()
	{
		// TODO J7
	}
	
	internal void SetBtnFuncCtrlEnabled()
	{
		// TODO J7
	}
	
	internal void SetStationFrvCtrlEnabled()
	{
		// TODO J7
	}
	
	internal void SetStationBroadCtrlEnabled()
	{
		// TODO J7
	}
	
	internal void SetStationBroadRecvCtrlEnabled()
	{
		// TODO J7
	}
	
	internal void SetFreqCharDisable()
	{
		// TODO J6
	}
	
	internal void SetMicProCharDisable()
	{
		// TODO J6
	}
	
	internal void SetLockMicCharDisable()
	{
		// TODO J6
	}
	
	internal void SetMicRemoteSelCharDisable()
	{
		// TODO J6
	}
	
	internal void SetActvirtualTxCharDisAble()
	{
		// TODO J6
	}
	
	internal void SetAutolockCharDisable()
	{
		// TODO J6
	}
	
	internal void SetSupermonCharDisable()
	{
		// TODO J6
	}
	
	internal void SetMicRemoteSelDisable()
	{
		// TODO J6
	}
	
	internal void SetPocsqsealeChar()
	{
		// TODO J6
	}
	
	internal void SetScanningChar()
	{
		// TODO J6
	}
	
	internal void SetOperateIntAndVolumeMdyChar()
	{
		// TODO J6
	}
	
	internal void SetStationRemoteChar()
	{
		// TODO J6
	}
	
	internal void SetBatteryChargechar()
	{
		// TODO J6
	}
	
	internal void SetKeyLockChar()
	{
		// TODO J6
	}
	
	internal void SetLightChar()
	{
		// TODO J6
	}
	
	internal void SetDuplTxBoardEnableSel()
	{
		// TODO J6
	}
}
