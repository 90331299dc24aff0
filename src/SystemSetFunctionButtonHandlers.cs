/*
 * Handles clicks on a grid of six function-button rows and refreshes and enables that grid. The
 * rows are button 1 to 3, short and long press, as indexes 0 to 5. Double-click handlers store the
 * clicked label and text box in the shared m_label and m_textBox fields. They then pass the row
 * index to a column method that calls OfferFunctionRowChoices, so both fields must be set before
 * that call. Check box and combo box handlers only record their control in m_control.
 * SetDefaultValueBtn_Click refills the grid in a fixed order, and the enable and disable routines
 * route each column to ApplyFunctionColumnRule, ApplyFunctionGroupRule or ApplyFunctionKeyRule.
 */
using System;
using System.Windows.Forms;

partial class Module1
{
	
	/// <summary>
	/// Does the same as a double-click on the Btn3Long Ptt cell: it sets m_label and m_textBox to
	/// that cell's pair, then asks for the Ptt choices of row index 5.
	/// </summary>
	internal void HkBtnConfirm_Click(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn3Long_Ptt;
		m_textBox = m_form.TxtFuncBtn3Long_Ptt;
		LabelFunctionNamePtt_TxtDoubleClick(5);
	}
	
	/// <summary>
	/// Refills the grid from the settings in four steps: group check boxes, value cells, the hidden
	/// choice combo, then the text boxes. SetTextBoxFormat copies label text, so moving it before
	/// SetMeltAnduavSettingText would leave the text boxes showing the earlier values.
	/// </summary>
	internal void SetDefaultValueBtn_Click()
	{
		
		SetMeltAnduavCkbCtrl();
		SetMeltAnduavSettingText();
		SetCbDataSource();
		SetTextBoxFormat();
	}
	
	/// <summary>
	/// Each group check box handler only stores its sender in m_control. It reads neither Checked
	/// nor any setting, so code that acts on the change has to look at m_control to learn which box
	/// it was.
	/// </summary>
	internal void HkChkFuncBtn1Short_Group1_CheckedChanged(object eventSender, EventArgs eventArgs)
	{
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
	
	/// <summary>
	/// Applies the stored enable rules to every column except Key, whose labels are left as they
	/// are. Each call passes disable false, so the rows block decides each cell's state.
	/// </summary>
	internal void SetCtrlEnabledStatus()
	{
		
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
	
	/// <summary>
	/// Greys the first half of the grid: the Key labels, the Func and Ptt cells in all six rows,
	/// and all 24 group check boxes (6 rows × 4 groups). SetAllActvDisAble greys the remaining
	/// columns.
	/// </summary>
	internal void SetAllCharDisable()
	{
		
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
	
	/// <summary>
	/// Greys the CtrlPoint, ExtRadio, Broad and BroadRecv cells in all six rows. Together with
	/// SetAllCharDisable this covers every column of the grid.
	/// </summary>
	internal void SetAllActvDisAble()
	{
		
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
	
	/// <summary>
	/// Counterpart of SetAllCharDisable. It re-enables the Key labels outright, but gives Func, Ptt
	/// and the groups the state read from the rows block, so those cells may stay grey.
	/// </summary>
	internal void SetKhzffsEnabledChar()
	{
		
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
	
	/// <summary>
	/// Counterpart of SetAllActvDisAble for the last four columns. Each cell returns to the state
	/// the rows block gives it, not simply to enabled.
	/// </summary>
	internal void SetAllMklesEnabled()
	{
		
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
	
	/// <summary>
	/// A single click only moves focus to the text box. The choices are offered on double-click.
	/// </summary>
	internal void HkTxtFuncBtn1Short_CtrlPoint_Click(object eventSender, EventArgs eventArgs)
	{
		m_form.TxtFuncBtn1Short_CtrlPoint.Focus();
	}
	
	/// <summary>
	/// Row indexes are the same for every column: Btn1Short 0, Btn1Long 1, Btn2Short 2, Btn2Long 3,
	/// Btn3Short 4, Btn3Long 5.
	/// </summary>
	internal void HkTxtFuncBtn1Short_CtrlPoint_DoubleClick(object eventSender, EventArgs eventArgs)
	{
		
		m_label = m_form.LblFuncBtn1Short_CtrlPoint;
		m_textBox = m_form.TxtFuncBtn1Short_CtrlPoint;
		// m_label and m_textBox are assigned first because the column method works on them. This
		// is the CtrlPoint path, and index 0 selects the first row.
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
		// ExtRadio cells go through LabelFunctionNameTransfer_TxtDoubleClick, with the same row
		// indexes as CtrlPoint.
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
		// Broad cells go through LabelFunctionNameBroad_TxtDoubleClick, with the same row indexes.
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
		// BroadRecv cells go through LabelFunctionNameBroadRecv_TxtDoubleClick, with the same row
		// indexes.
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
	
	/// <summary>
	/// Records the combo box in m_control and makes it the form's active control, so focus moves to
	/// it on mouse down.
	/// </summary>
	internal void HkcbOtherEarphoneType_MouseDown(object eventSender, EventArgs eventArgs)
	{
		m_control = m_form.CbOtherEarphoneType;
		// Assigning ActiveControl moves the focus in code, so the combo gains focus at this point.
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
	
	// PTT column: offers the row's choices for m_label/m_textBox.
	internal unsafe void LabelFunctionNamePtt_TxtDoubleClick(int index)
	{
		// The cast keeps indexes 0 to 5 unchanged. Unless checked arithmetic is on, a larger int
		// would wrap instead of failing; for example 261 becomes 5 and reaches the last row.
		OfferFunctionRowChoices(SystemSetDialog, FunctionRowColumn.Ptt, (byte)index);
	}
	
	// CtrlPoint column: offers the row's choices for m_label/m_textBox.
	internal unsafe void LabelFunctionName_TxtDoubleClick(int index)
	{
		// Called from the six CtrlPoint double-click handlers with indexes 0 to 5.
		OfferFunctionRowChoices(SystemSetDialog, FunctionRowColumn.CtrlPoint, (byte)index);
	}
	
	// ExtRadio column: offers the row's choices for m_label/m_textBox.
	internal unsafe void LabelFunctionNameTransfer_TxtDoubleClick(int index)
	{
		// Called from the six ExtRadio double-click handlers.
		OfferFunctionRowChoices(SystemSetDialog, FunctionRowColumn.ExtRadio, (byte)index);
	}
	
	// Broad column: offers the row's choices for m_label/m_textBox.
	internal unsafe void LabelFunctionNameBroad_TxtDoubleClick(int index)
	{
		// Called from the six Broad double-click handlers.
		OfferFunctionRowChoices(SystemSetDialog, FunctionRowColumn.Broad, (byte)index);
	}
	
	// BroadRecv column: offers the row's choices for m_label/m_textBox.
	internal unsafe void LabelFunctionNameBroadRecv_TxtDoubleClick(int index)
	{
		// Called from the six BroadRecv double-click handlers.
		OfferFunctionRowChoices(SystemSetDialog, FunctionRowColumn.BroadRecv, (byte)index);
	}
	
	// Group check boxes show the block's bits.
	internal unsafe void SetMeltAnduavCkbCtrl()
	{
		// Six rows times four groups gives 24 RefreshFunctionRowGroup calls. Row 0 groups 0 to 3
		// come first, then row 1, and so on.
		for (byte row = 0; row < 6; row++)
		{
			for (int group = 0; group < 4; group++)
			{
				RefreshFunctionRowGroup(SystemSetDialog, row, group);
			}
		}
	}
	
	// Each value cell shows its block value.
	internal unsafe void SetMeltAnduavSettingText()
	{
		for (byte row = 0; row < 6; row++)
		{
			// Enum.GetValues visits every FunctionRowColumn member, so adding a member adds one
			// refreshed cell per row without changing this loop.
			foreach (FunctionRowColumn column in Enum.GetValues(typeof(FunctionRowColumn)))
			{
				RefreshFunctionRowCell(SystemSetDialog, row, column);
			}
		}
	}
	
	// CbFuncCommon holds choice items only; the Func list until a row offers its own.
	internal void SetCbDataSource()
	{
		// The style is set before the list is filled, so the user can only pick a listed item and
		// cannot type free text.
		m_form.CbFuncCommon.DropDownStyle = ComboBoxStyle.DropDownList;
		// The Func column's choices are the starting contents of the combo.
		FillFunctionRowChoices(m_form.CbFuncCommon, FunctionRowColumn.Func);
		m_form.CbFuncCommon.Visible = false;
	}
	
	// Text boxes are read-only proxies holding their label's text (set by the step before).
	internal void SetTextBoxFormat()
	{
		for (byte row = 0; row < 6; row++)
		{
			foreach (FunctionRowColumn column in Enum.GetValues(typeof(FunctionRowColumn)))
			{
				// The member's name is passed as the control-name suffix, so renaming a
				// FunctionRowColumn member changes which label and text box are looked up.
				string suffix = column.ToString();
				TextBox textBox = FunctionRowControl<TextBox>(m_form, "TxtFuncBtn", row, suffix);
				// ReadOnly stops the box from being typed into, so its text changes only when code
				// sets it.
				textBox.ReadOnly = true;
				textBox.Text = FunctionRowControl<Label>(m_form, "LblFuncBtn", row, suffix).Text;
			}
		}
	}
	
	// Button functions: Func, Ptt, groups and control point.
	internal void SetBtnFuncCtrlEnabled()
	{
		// Func and Ptt come first, then the 24 group check boxes, then CtrlPoint. Each call reads
		// its state from the rows block because disable is false.
		ApplyFunctionColumnRule(FunctionRowColumn.Func, false);
		ApplyFunctionColumnRule(FunctionRowColumn.Ptt, false);
		ApplyFunctionGroupRule(false);
		ApplyFunctionColumnRule(FunctionRowColumn.CtrlPoint, false);
	}
	
	/// <summary>
	/// Applies only the ExtRadio column's rule.
	/// </summary>
	internal void SetStationFrvCtrlEnabled()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.ExtRadio, false);
	}
	
	/// <summary>
	/// Applies only the Broad column's rule.
	/// </summary>
	internal void SetStationBroadCtrlEnabled()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.Broad, false);
	}
	
	/// <summary>
	/// Applies only the BroadRecv column's rule.
	/// </summary>
	internal void SetStationBroadRecvCtrlEnabled()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.BroadRecv, false);
	}
	
	// The four-step groups take the grid's columns in kq's order (Key, Func, Ptt, Group, then CtrlPoint,
	// ExtRadio, Broad, BroadRecv): the Disable groups grey a column, the others apply its rule.
	internal void SetFreqCharDisable()
	{
		// Key labels get Enabled = !disable, so passing true greys all six of them.
		ApplyFunctionKeyRule(true);
	}
	
	internal void SetMicProCharDisable()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.Func, true);
	}
	
	internal void SetLockMicCharDisable()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.Ptt, true);
	}
	
	internal void SetMicRemoteSelCharDisable()
	{
		ApplyFunctionGroupRule(true);
	}
	
	internal void SetActvirtualTxCharDisAble()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.CtrlPoint, true);
	}
	
	internal void SetAutolockCharDisable()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.ExtRadio, true);
	}
	
	internal void SetSupermonCharDisable()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.Broad, true);
	}
	
	internal void SetMicRemoteSelDisable()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.BroadRecv, true);
	}
	
	/// <summary>
	/// Passing false re-enables all six Key labels outright, since Key has no stored rule.
	/// </summary>
	internal void SetPocsqsealeChar()
	{
		ApplyFunctionKeyRule(false);
	}
	
	internal void SetScanningChar()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.Func, false);
	}
	
	internal void SetOperateIntAndVolumeMdyChar()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.Ptt, false);
	}
	
	internal void SetStationRemoteChar()
	{
		ApplyFunctionGroupRule(false);
	}
	
	internal void SetBatteryChargechar()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.CtrlPoint, false);
	}
	
	internal void SetKeyLockChar()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.ExtRadio, false);
	}
	
	internal void SetLightChar()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.Broad, false);
	}
	
	internal void SetDuplTxBoardEnableSel()
	{
		ApplyFunctionColumnRule(FunctionRowColumn.BroadRecv, false);
	}
	
	// Greys every row of a column, or applies the column's enable rule to each row.
	internal unsafe void ApplyFunctionColumnRule(FunctionRowColumn column, bool disable)
	{
		// There is one call per row for indexes 0 to 5.
		for (byte row = 0; row < 6; row++)
		{
			// When disable is true the rows block is not read and 0 goes to every row. Otherwise
			// FunctionRowsBlock is read again for each row and FunctionRowCellState gives that
			// cell's state. For example, with disable false and column Broad, row 3 gets the value
			// read for Broad at row 3.
			ApplyFunctionRowCellState(SystemSetDialog, row, column, disable ? 0 : FunctionRowCellState(FunctionRowsBlock(SystemSetDialog), column, row));
		}
	}
	
	/// <summary>
	/// Works like ApplyFunctionColumnRule but over the 24 group check boxes, passing 0 for each
	/// when disable is true.
	/// </summary>
	internal unsafe void ApplyFunctionGroupRule(bool disable)
	{
		for (byte row = 0; row < 6; row++)
		{
			for (int group = 0; group < 4; group++)
			{
				// When disable is false, FunctionRowGroupState takes the row before the group,
				// which is the reverse of FunctionRowCellState's column-then-row order.
				ApplyFunctionRowGroupState(SystemSetDialog, row, group, disable ? 0 : FunctionRowGroupState(FunctionRowsBlock(SystemSetDialog), row, group));
			}
		}
	}
	
	// The Key column names the button and press; it has no rule of its own.
	internal void ApplyFunctionKeyRule(bool disable)
	{
		for (int row = 0; row < 6; row++)
		{
			// Key has no state in the rows block, so only Enabled is set, straight from the flag,
			// and no value text is touched.
			FunctionRowControl<Label>(m_form, "LblFuncBtn", row, "Key").Enabled = !disable;
		}
	}
}
