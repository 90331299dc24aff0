/*
 * Supplies the static bodies behind several Win32-style dialogs and the glue that ties each one to
 * its Windows Forms form: a terminal registration menu, three wait or progress dialogs, a
 * communication update screen and three connection status monitors. Each dialog keeps its form and
 * its event proxy as a GCHandle, stored as a 32-bit integer at a fixed byte offset of the dialog's
 * unmanaged memory; the forms here sit at offset 264. Over a slot's life the Alloc, Set, Get and
 * Free helpers are called in that order. PreTranslateMessage intercepts Enter and Escape key-downs
 * before the base dialog sees them, and timer id 1 drives polling: OnTimer kills it, polls, and
 * re-arms it only when the poll returns 1. The communication update handlers parse text box
 * contents and write result codes and counters back into fields of the dialog's memory.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
	/// <summary>
	/// Rebuilds a GCHandle from the 32-bit integer held in an unmanaged slot. The slot must hold a
	/// value written by AllocHandleAt and not yet cleared by FreeHandleAt, because
	/// GCHandle.FromIntPtr throws InvalidOperationException for a zero handle.
	/// </summary>
	private static unsafe GCHandle HandleAt(void* slot)
	{
		return GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
	}

	/// <summary>
	/// Allocates a normal, strong GCHandle with no target and writes its value into the slot as a
	/// 32-bit int. The slot therefore holds a live handle before SetHandleTarget gives it an
	/// object, and the handle value has to fit in 32 bits.
	/// </summary>
	private static unsafe void AllocHandleAt(void* slot)
	{
		*(int*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt32();
	}

	/// <summary>
	/// Frees the handle so its target can be collected, then zeroes the slot. After this, a second
	/// Free or any Get on the slot reaches FromIntPtr with zero and throws.
	/// </summary>
	private static unsafe void FreeHandleAt(void* slot)
	{
		HandleAt(slot).Free();
		*(int*)slot = 0;
	}

	private static unsafe void SetHandleTarget(void* slot, object value)
	{
		GCHandle handle = HandleAt(slot);
		// GCHandle is a struct, yet setting Target on this local copy still updates the shared
		// handle entry. The object stored here is therefore what every later HandleAt(slot).Target
		// returns.
		handle.Target = value;
	}

	// Terminal registration menu

	internal static unsafe MessageMap* GetTermRegistMenuMessageMap()
	{
		// Every dialog in this document returns the same shared dialog message map.
		return GetDialogMessageMap();
	}

	internal static unsafe void DestroyTermRegistMenuWindow(TermRegistMenuFrame* window)
	{
		DestroyDialog((DialogBase*)window);
	}

	internal static unsafe void TermRegistMenu_DoDataExchange(TermRegistMenuDialog* dialog, DataExchange* exchange)
	{
	}

	internal static unsafe int TermRegistMenu_PreTranslateMessage(TermRegistMenuDialog* dialog, WindowMessage* message)
	{
		// The flag starts false, so when Shift is held SelectNextControl walks backwards through
		// the tab order.
		bool forward = false;
		// WM_KEYDOWN with VK_RETURN
		if (256 == *(int*)((byte*)message + 4) && *(int*)((byte*)message + 8) == 13)
		{
			// The form's GCHandle lives at byte offset 264 of the dialog, and
			// GetTermRegistMenuForm reads it back through that slot.
			FormTermRegistMenu form = GetTermRegistMenuForm((TermRegistMenuFormRoot*)((byte*)dialog + 264));
			// Pressing Enter on a focused button acts like clicking it, so the keyboard and the
			// click handlers below open the same screens.
			if (form.BtnRegistRadio.Focused)
			{
				OpenTermRegistRadio(dialog);
			}
			else if (form.BtnRegistLine.Focused)
			{
				OpenTermRegistLine(dialog);
			}
			else
			{
				// Shift not pressed: move forward
				if (GetKeyState(16) >= 0)
				{
					forward = true;
				}
				// tabStopOnly, nested and wrap are all true. For example, Enter on the last tab
				// stop without Shift wraps to the first one.
				form.SelectNextControl(form.ActiveControl, forward, true, true, true);
			}
			// Returning 1 marks Enter as consumed in every branch, so the base dialog never
			// applies its own default-button handling to it.
			return 1;
		}
		// Every other message goes to the base dialog's pre-translation, and its result is
		// returned unchanged.
		return BasePreTranslateMessage((ManagedDialogBase*)dialog, message);
	}

	/// <summary>
	/// The focus handlers only set ActiveControl to the matching button. The click handlers route
	/// to the same Open methods that Enter uses.
	/// </summary>
	internal static unsafe void TermRegistMenu_FocusRadioButton(TermRegistMenuDialog* dialog, object sender, EventArgs e)
	{
		FormTermRegistMenu form = GetTermRegistMenuForm((TermRegistMenuFormRoot*)((byte*)dialog + 264));
		form.ActiveControl = form.BtnRegistRadio;
	}

	internal static unsafe void TermRegistMenu_RadioButtonClick(TermRegistMenuDialog* dialog, object sender, EventArgs e)
	{
		OpenTermRegistRadio(dialog);
	}

	internal static unsafe void TermRegistMenu_FocusLineButton(TermRegistMenuDialog* dialog, object sender, EventArgs e)
	{
		FormTermRegistMenu form = GetTermRegistMenuForm((TermRegistMenuFormRoot*)((byte*)dialog + 264));
		form.ActiveControl = form.BtnRegistLine;
	}

	internal static unsafe void TermRegistMenu_LineButtonClick(TermRegistMenuDialog* dialog, object sender, EventArgs e)
	{
		OpenTermRegistLine(dialog);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeTermRegistMenuForm(TermRegistMenuFormRoot* slot)
	{
		FreeHandleAt(slot);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe TermRegistMenuProxyRoot* AllocTermRegistMenuHandler(TermRegistMenuProxyRoot* slot)
	{
		// Handler slot lifecycle: Alloc, then Set with a DelegateProxy, then reads, then Free. Get
		// and GetHandlerTarget perform the identical cast of the handle target.
		AllocHandleAt(slot);
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeTermRegistMenuHandler(TermRegistMenuProxyRoot* slot)
	{
		FreeHandleAt(slot);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe TermRegistMenuProxyRoot* SetTermRegistMenuHandler(TermRegistMenuProxyRoot* slot, TermRegistMenuDialog.DelegateProxy handler)
	{
		SetHandleTarget(slot, handler);
		return slot;
	}

	[SecuritySafeCritical]
	internal static unsafe TermRegistMenuDialog.DelegateProxy GetTermRegistMenuHandler(TermRegistMenuProxyRoot* slot)
	{
		return (TermRegistMenuDialog.DelegateProxy)HandleAt(slot).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe TermRegistMenuDialog.DelegateProxy GetTermRegistMenuHandlerTarget(TermRegistMenuProxyRoot* slot)
	{
		return (TermRegistMenuDialog.DelegateProxy)HandleAt(slot).Target;
	}

	/// <summary>
	/// Form slot lifecycle: Alloc, then Set with the form, then Get, and finally Free. Alloc and
	/// Set return the same slot pointer so that calls can be chained.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe TermRegistMenuFormRoot* AllocTermRegistMenuForm(TermRegistMenuFormRoot* slot)
	{
		AllocHandleAt(slot);
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe TermRegistMenuFormRoot* SetTermRegistMenuForm(TermRegistMenuFormRoot* slot, FormTermRegistMenu form)
	{
		SetHandleTarget(slot, form);
		return slot;
	}

	[SecuritySafeCritical]
	internal static unsafe FormTermRegistMenu GetTermRegistMenuForm(TermRegistMenuFormRoot* slot)
	{
		return (FormTermRegistMenu)HandleAt(slot).Target;
	}

	// Window helpers

	internal static unsafe int SubclassDialogItem(ManagedDialogBase* dialog, uint itemId, DialogBase* window)
	{
		// The uint id is narrowed to 16 bits before the ushort overload is called, so higher bits
		// are dropped; for example, 0x10005 becomes 5.
		return SubclassDialogItem(dialog, (ushort)itemId, window);
	}

	internal static unsafe void EnableControl(DialogBase* window)
	{
		// The native window handle sits at offset 32 of every window object in this code.
		// EnableWindow receives 1 here and 0 in DisableControl.
		EnableWindow(*(int*)((byte*)window + 32), 1);
	}

	internal static unsafe void DisableControl(DialogBase* window)
	{
		EnableWindow(*(int*)((byte*)window + 32), 0);
	}

	internal static unsafe void InitializeCsFromCr(cs* target, cr* source)
	{
	}

	internal static unsafe void InitializeCs(cs* target)
	{
	}

	internal static unsafe void InitializeCsFromCt(cs* target, ct* source)
	{
	}

	internal static unsafe void FreeCzHandle(cz* holder)
	{
		// This holder keeps its GCHandle four bytes in, not at its start.
		FreeHandleAt((byte*)holder + 4);
	}

	internal static unsafe WindowHandle* GetSafeWindowHandle(DialogBase* window)
	{
		int handle;
		// A null window maps to a zero handle instead of a read through a null pointer, so callers
		// may pass null.
		if (window == null)
		{
			handle = 0;
		}
		else
		{
			handle = *(int*)((byte*)window + 32);
		}
		return (WindowHandle*)handle;
	}

	internal static unsafe void Window_DoDataExchange(DialogBase* window, DataExchange* exchange)
	{
	}

	internal static unsafe void ReleaseMemory(void* memory)
	{
		OperatorDelete(memory);
	}

	// Retry wait dialog

	internal static unsafe MessageMap* GetRetryWaitDialogMessageMap()
	{
		return GetDialogMessageMap();
	}

	internal static unsafe void RetryWaitDialog_DoDataExchange(RetryWaitDialog* dialog, DataExchange* exchange)
	{
	}

	internal static unsafe int RetryWaitDialog_OnInitDialog(RetryWaitDialog* dialog)
	{
		// Base initialization runs first so the window exists before the retry count is reset and
		// timer 1 starts with a 50 ms period. Returning 1 leaves focus to the dialog manager's
		// default choice.
		DialogOnInitDialog((ManagedDialogBase*)dialog);
		RetryWaitDialog_ResetRetryCount(dialog);
		SetTimer(*(int*)((byte*)dialog + 32), 1u, 50u, 0);
		return 1;
	}

	internal static unsafe int RetryWaitDialog_PreTranslateMessage(RetryWaitDialog* dialog, WindowMessage* message)
	{
		// A key-down for Enter (13) or Escape (27) is swallowed by returning 1, so neither key
		// reaches the base dialog's OK or cancel handling.
		if (256 == *(int*)((byte*)message + 4))
		{
			uint key = (uint)(*(int*)((byte*)message + 8));
			if (key == 13u || key == 27u)
			{
				return 1;
			}
		}
		return BasePreTranslateMessage((ManagedDialogBase*)dialog, message);
	}

	/// <summary>
	/// The mode byte sits at offset 152, just past the retry counter at offset 148.
	/// </summary>
	internal static unsafe void RetryWaitDialog_SetMode(RetryWaitDialog* dialog, byte mode)
	{
		*((byte*)dialog + 152) = mode;
	}

	internal static unsafe int RetryWaitDialog_Retry(RetryWaitDialog* dialog)
	{
		// The counter at offset 148 is incremented before the comparison. If the counter was reset
		// to 0, the first ten calls return 1 and restart timer 5 with a one-second period, and the
		// eleventh call returns 0 without arming it.
		int retried = 0;
		*(int*)((byte*)dialog + 148) = *(int*)((byte*)dialog + 148) + 1;
		int count = *(int*)((byte*)dialog + 148);
		if (10 >= count)
		{
			retried = 1;
			SetTimer(*(int*)((byte*)dialog + 32), 5u, 1000u, 0);
		}
		return retried;
	}

	internal static unsafe int KillWindowTimer(DialogBase* window, uint timerId)
	{
		// Passes through KillTimer's result for the handle at offset 32.
		return KillTimer(*(int*)((byte*)window + 32), timerId);
	}

	// Wait dialog

	internal static unsafe MessageMap* GetWaitDialogMessageMap()
	{
		return GetDialogMessageMap();
	}

	internal static unsafe void WaitDialog_DoDataExchange(WaitDialog* dialog, DataExchange* exchange)
	{
		// Binds control id 1322 to the control object embedded at byte offset 165, which attaches
		// that object to the dialog's control window.
		DdxControl(exchange, 1322, (DialogBase*)((byte*)dialog + 165));
	}

	internal static unsafe int WaitDialog_OnInitDialog(WaitDialog* dialog)
	{
		DialogOnInitDialog((ManagedDialogBase*)dialog);
		// The progress range is set only after base initialization has created the control; timer
		// 1 then starts with a 50 ms period.
		WaitDialog_SetProgressRange(dialog);
		SetTimer(*(int*)((byte*)dialog + 32), 1u, 50u, 0);
		return 1;
	}

	internal static unsafe int WaitDialog_PreTranslateMessage(WaitDialog* dialog, WindowMessage* message)
	{
		// As in the retry dialog, Enter and Escape key-downs are consumed here.
		if (256 == *(int*)((byte*)message + 4))
		{
			uint key = (uint)(*(int*)((byte*)message + 8));
			if (key == 13u || key == 27u)
			{
				return 1;
			}
		}
		return BasePreTranslateMessage((ManagedDialogBase*)dialog, message);
	}

	/// <summary>
	/// The mode byte sits at offset 164, directly before the control object at offset 165.
	/// </summary>
	internal static unsafe void WaitDialog_SetMode(WaitDialog* dialog, byte mode)
	{
		*((byte*)dialog + 164) = mode;
	}

	// Progress bar control

	internal static unsafe int ProgressSetPosition(ProgressControl* progress, int position)
	{
		// 1026 is PBM_SETPOS. The position travels in wParam, and the return value is the bar's
		// previous position.
		return SendMessage(*(int*)((byte*)progress + 32), 1026u, (uint)position, 0);
	}

	internal static unsafe void ProgressSetRange(ProgressControl* progress, short lower, short upper)
	{
		// 1025 is PBM_SETRANGE, which packs the lower bound into the low word of lParam and the
		// upper bound into the high word; for example, 0 and 100 give 100 << 16 = 6553600. Casting
		// to ushort first keeps a negative bound to 16 bits, so -1 becomes 0xFFFF.
		SendMessage(*(int*)((byte*)progress + 32), 1025u, 0u, (ushort)upper << 16 | (ushort)lower);
	}

	internal static unsafe int ShowMessageBox(DialogBase* window, char* text, char* caption, uint type)
	{
		return WindowMessageBox(window, text, caption, type);
	}

	// Communication update dialog

	internal static unsafe MessageMap* GetCommUpdateMessageMap()
	{
		return GetDialogMessageMap();
	}

	internal static unsafe void DestroyCommUpdateWindow(CommUpdateFrame* window)
	{
		DestroyDialog((DialogBase*)window);
	}

	internal static unsafe void CommUpdate_DoDataExchange(CommUpdateDialog* dialog, DataExchange* exchange)
	{
	}

	internal static unsafe int CommUpdate_PreTranslateMessage(CommUpdateDialog* dialog, WindowMessage* message)
	{
		// Enter and Escape key-downs are consumed here as well.
		if (256 == *(int*)((byte*)message + 4))
		{
			uint key = (uint)(*(int*)((byte*)message + 8));
			if (key == 13u || key == 27u)
			{
				return 1;
			}
		}
		return BasePreTranslateMessage((ManagedDialogBase*)dialog, message);
	}

	internal static unsafe void CommUpdate_ProcCodeChanged(CommUpdateDialog* dialog, object sender, EventArgs e)
	{
		int procCode;
		FormCommUpdate form = GetCommUpdateForm((CommUpdateFormRoot*)((byte*)dialog + 264));
		// Text that does not parse as an int leaves the dialog unchanged, and codes outside 0 to 4
		// show nothing.
		if (int.TryParse(form.TxtProcCode.Text, out procCode))
		{
			byte mode;
			// The flag at offset 2357 restricts codes 0–4 unless the mode byte at offset 276 is 2;
			// mode 4 always takes the ShowModeFourStepMessage path first.
			bool restricted = 0 != *((byte*)dialog + 2357);
			switch (procCode)
			{
			// For code 0, a restricted dialog outside mode 2 shows nothing at all, whereas codes 1
			// to 3 show a restricted notice in that case.
			case 0:
				mode = *((byte*)dialog + 276);
				if (4 == mode)
				{
					ShowModeFourStepMessage(dialog, 10000000u);
				}
				else if (!restricted || 2 == mode)
				{
					ShowStepMessage(dialog, 20020019u);
				}
				break;
			case 1:
				mode = *((byte*)dialog + 276);
				if (4 == mode)
				{
					ShowModeFourStepMessage(dialog, 20020072u);
				}
				else if (restricted && 2 != mode)
				{
					// For example, with code 1, the flag set and mode 3, the notice is built from
					// 20010127, 20020011 and 20020004. The same flag with mode 2 falls through to
					// step message 20020015.
					ShowRestrictedNotice(dialog, 20010127u, 20020011u, 20020004u);
				}
				else
				{
					ShowStepMessage(dialog, 20020015u);
				}
				break;
			case 2:
				mode = *((byte*)dialog + 276);
				if (4 == mode)
				{
					ShowModeFourStepMessage(dialog, 20020073u);
				}
				else if (restricted && 2 != mode)
				{
					ShowRestrictedNotice(dialog, 20010127u, 20020003u, 20020004u);
				}
				else
				{
					ShowStepMessage(dialog, 20020016u);
				}
				break;
			case 3:
				mode = *((byte*)dialog + 276);
				if (4 == mode)
				{
					ShowModeFourStepMessage(dialog, 20020074u);
				}
				else if (restricted && 2 != mode)
				{
					ShowRestrictedNotice(dialog, 20010127u, 20020013u, 20020004u);
				}
				else
				{
					ShowStepMessage(dialog, 20020017u);
				}
				break;
			// Code 4 has no unrestricted step message. Outside mode 4 it shows only the notice
			// with 20020005 when the flag is set, and nothing when the flag is clear.
			case 4:
				mode = *((byte*)dialog + 276);
				if (4 == mode)
				{
					ShowModeFourStepMessage(dialog, 20020075u);
				}
				else if (restricted && 2 != mode)
				{
					ShowRestrictedNotice(dialog, 20010127u, 20020005u, 20020004u);
				}
				break;
			}
		}
	}

	internal static unsafe void CommUpdate_ExitCodeChanged(CommUpdateDialog* dialog, object sender, EventArgs e)
	{
		int exitCode;
		// The slot pointer is kept so the form can be fetched again after ShowIdInformation runs.
		CommUpdateFormRoot* formSlot = (CommUpdateFormRoot*)((byte*)dialog + 264);
		FormCommUpdate form = GetCommUpdateForm(formSlot);
		// The value -1 and unparsable text are ignored. Code 0 counts as success, 500 triggers ID
		// information, and every other code counts as failure.
		if (int.TryParse(form.TxtExitCode.Text, out exitCode) && exitCode != -1)
		{
			switch (exitCode)
			{
			case 0:
				// Records result 3 for the unit whose index is the 16-bit field at 2383; only its
				// low byte is passed. The 16-bit count at 2385 then grows by one; for example,
				// index 2 with count 5 records unit 2 and leaves count 6.
				RecordUnitResult(*(int*)((byte*)dialog + 268), (byte)(*(ushort*)((byte*)dialog + 2383)), (byte)3);
				*(short*)((byte*)dialog + 2385) = (short)(*(ushort*)((byte*)dialog + 2385) + 1);
				break;
			case 500:
				*(int*)((byte*)dialog + 2372) = 0;
				ShowIdInformation(dialog);
				GetCommUpdateForm(formSlot).LblIdInfo.Visible = true;
				break;
			default:
				// Records result 4 for the same unit and does not touch the counter at 2385.
				RecordUnitResult(*(int*)((byte*)dialog + 268), (byte)(*(ushort*)((byte*)dialog + 2383)), (byte)4);
				break;
			}
		}
	}

	internal static unsafe void CommUpdate_DoneChanged(CommUpdateDialog* dialog, object sender, EventArgs e)
	{
		CommUpdateFormRoot* formSlot = (CommUpdateFormRoot*)((byte*)dialog + 264);
		int exitCode;
		FormCommUpdate form = GetCommUpdateForm(formSlot);
		// Only the checked state acts, so setting Checked to false further down does nothing here
		// if it raises this handler again.
		if (form.ChkDone.Checked)
		{
			// If the exit code text does not parse, no result is recorded, but the unit index
			// still advances below.
			if (int.TryParse(GetCommUpdateForm(formSlot).TxtExitCode.Text, out exitCode))
			{
				// Here every nonzero code, including -1 and 500, records result 4, unlike in the
				// exit-code handler.
				if (exitCode != 0)
				{
					RecordUnitResult(*(int*)((byte*)dialog + 268), (byte)(*(ushort*)((byte*)dialog + 2383)), (byte)4);
				}
				else
				{
					RecordUnitResult(*(int*)((byte*)dialog + 268), (byte)(*(ushort*)((byte*)dialog + 2383)), (byte)3);
				}
			}
			GetCommUpdateForm(formSlot).ChkDone.Checked = false;
			// After the box is unticked and a 100 ms pause, the unit index at 2383 is incremented.
			// The index is therefore already advanced when ContinueRadioUpdate is called.
			Sleep(100u);
			*(short*)((byte*)dialog + 2383) = (short)(*(ushort*)((byte*)dialog + 2383) + 1);
			ContinueRadioUpdate(dialog);
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeCommUpdateForm(CommUpdateFormRoot* slot)
	{
		FreeHandleAt(slot);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe RadioUpdateRunRoot* AllocCommUpdateEventSlot(RadioUpdateRunRoot* slot)
	{
		// The event slot follows the same Alloc, Set, Free pattern as the form and handler slots.
		AllocHandleAt(slot);
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeCommUpdateEventSlot(RadioUpdateRunRoot* slot)
	{
		FreeHandleAt(slot);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe CommUpdateProxyRoot* AllocCommUpdateHandler(CommUpdateProxyRoot* slot)
	{
		AllocHandleAt(slot);
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeCommUpdateHandler(CommUpdateProxyRoot* slot)
	{
		FreeHandleAt(slot);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe CommUpdateProxyRoot* SetCommUpdateHandler(CommUpdateProxyRoot* slot, CommUpdateDialog.DelegateProxy handler)
	{
		SetHandleTarget(slot, handler);
		return slot;
	}

	[SecuritySafeCritical]
	internal static unsafe CommUpdateDialog.DelegateProxy GetCommUpdateHandler(CommUpdateProxyRoot* slot)
	{
		return (CommUpdateDialog.DelegateProxy)HandleAt(slot).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe CommUpdateDialog.DelegateProxy GetCommUpdateHandlerTarget(CommUpdateProxyRoot* slot)
	{
		return (CommUpdateDialog.DelegateProxy)HandleAt(slot).Target;
	}

	internal static unsafe FormCommUpdate GetCommUpdateFormOf(CommUpdateFormHost* dialog)
	{
		// Reads the same offset-264 form slot, reached through a different pointer type.
		return GetCommUpdateForm((CommUpdateFormRoot*)((byte*)dialog + 264));
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe CommUpdateFormRoot* AllocCommUpdateForm(CommUpdateFormRoot* slot)
	{
		AllocHandleAt(slot);
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe CommUpdateFormRoot* SetCommUpdateForm(CommUpdateFormRoot* slot, FormCommUpdate form)
	{
		SetHandleTarget(slot, form);
		return slot;
	}

	[SecuritySafeCritical]
	internal static unsafe FormCommUpdate GetCommUpdateForm(CommUpdateFormRoot* slot)
	{
		return (FormCommUpdate)HandleAt(slot).Target;
	}

	internal static unsafe DialogBase* GetParentWindow(DialogBase* window)
	{
		// Takes the native parent of the handle at offset 32 and maps it back to its window
		// object.
		return WindowFromHandle(GetParent(*(int*)((byte*)window + 32)));
	}

	// Progress wait dialog

	internal static unsafe MessageMap* GetProgressWaitDialogMessageMap()
	{
		return GetDialogMessageMap();
	}

	internal static unsafe void ProgressWaitDialog_DoDataExchange(ProgressWaitDialog* dialog, DataExchange* exchange)
	{
		// The progress wait dialog binds control id 1322 to the object at offset 153, just past
		// its mode byte at offset 148.
		DdxControl(exchange, 1322, (DialogBase*)((byte*)dialog + 153));
	}

	internal static unsafe int ProgressWaitDialog_OnInitDialog(ProgressWaitDialog* dialog)
	{
		DialogOnInitDialog((ManagedDialogBase*)dialog);
		// As in the wait dialog, the range is set after base initialization and before timer 1
		// starts.
		ProgressWaitDialog_SetProgressRange(dialog);
		SetTimer(*(int*)((byte*)dialog + 32), 1u, 50u, 0);
		return 1;
	}

	internal static unsafe int ProgressWaitDialog_PreTranslateMessage(ProgressWaitDialog* dialog, WindowMessage* message)
	{
		if (256 == *(int*)((byte*)message + 4))
		{
			uint key = (uint)(*(int*)((byte*)message + 8));
			if (key == 13u || key == 27u)
			{
				return 1;
			}
		}
		return BasePreTranslateMessage((ManagedDialogBase*)dialog, message);
	}

	internal static unsafe void ProgressWaitDialog_SetMode(ProgressWaitDialog* dialog, byte mode)
	{
		*((byte*)dialog + 148) = mode;
	}

	// Connection status dialog (BLFP)

	internal static unsafe MessageMap* GetConnectStatusBlfpMessageMap()
	{
		return GetDialogMessageMap();
	}

	internal static unsafe void DestroyConnectStatusBlfpWindow(ConnectStatusBlfpFrame* window)
	{
		DestroyDialog((DialogBase*)window);
	}

	internal static unsafe void ConnectStatusBlfp_DoDataExchange(ConnectStatusBlfpDialog* dialog, DataExchange* exchange)
	{
	}

	internal static unsafe void ConnectStatusBlfp_OnTimer(ConnectStatusBlfpDialog* dialog, uint timerId)
	{
		// Timer 1 is killed before polling so that no tick arrives while the poll runs. It is
		// restarted only when PollConnectStatusBlfp returns 1; any other result ends polling.
		if (1u == timerId)
		{
			KillTimer(*(int*)((byte*)dialog + 32), 1u);
			if (1 == PollConnectStatusBlfp(dialog))
			{
				// A value of 255 in the byte at offset 269 selects a 200 ms period, and any other
				// value polls once per second.
				if (255 == *((byte*)dialog + 269))
				{
					SetTimer(*(int*)((byte*)dialog + 32), 1u, 200u, 0);
				}
				else
				{
					SetTimer(*(int*)((byte*)dialog + 32), 1u, 1000u, 0);
				}
			}
		}
		// Every timer id, not only id 1, is passed on to the default handler afterwards.
		CallDefault((DialogBase*)dialog);
	}

	internal static unsafe DataGridView GetStatusGrid(ConnectStatusBlfpDialog* dialog, byte unit)
	{
		FormConnectStatusBlfp form = GetConnectStatusBlfpForm((ConnectStatusBlfpFormRoot*)((byte*)dialog + 264));
		// Units 1 to 3 select the slave grids, and 0 or any other value falls through to the
		// master grid; for example, unit 4 returns DgvStatusMaster.
		switch (unit)
		{
		case 1:
			return form.DgvStatusSlave1;
		case 2:
			return form.DgvStatusSlave2;
		case 3:
			return form.DgvStatusSlave3;
		default:
			return form.DgvStatusMaster;
		}
	}

	internal static unsafe Label GetSoftVersionLabel(ConnectStatusBlfpDialog* dialog, byte unit)
	{
		FormConnectStatusBlfp form = GetConnectStatusBlfpForm((ConnectStatusBlfpFormRoot*)((byte*)dialog + 264));
		// The same unit mapping applies to the software version labels, with any unmatched unit
		// going to the master label.
		switch (unit)
		{
		case 1:
			return form.LblSoftVerSlave1Disp;
		case 2:
			return form.LblSoftVerSlave2Disp;
		case 3:
			return form.LblSoftVerSlave3Disp;
		default:
			return form.LblSoftVerMasterDisp;
		}
	}

	internal static unsafe Label GetTecVersionLabel(ConnectStatusBlfpDialog* dialog, byte unit)
	{
		FormConnectStatusBlfp form = GetConnectStatusBlfpForm((ConnectStatusBlfpFormRoot*)((byte*)dialog + 264));
		// The technical version labels use the same mapping, with the master label as the default.
		switch (unit)
		{
		case 1:
			return form.LblTecVerSlave1Disp;
		case 2:
			return form.LblTecVerSlave2Disp;
		case 3:
			return form.LblTecVerSlave3Disp;
		default:
			return form.LblTecVerMasterDisp;
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeConnectStatusBlfpForm(ConnectStatusBlfpFormRoot* slot)
	{
		FreeHandleAt(slot);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ConnectStatusBlfpProxyRoot* AllocConnectStatusBlfpHandler(ConnectStatusBlfpProxyRoot* slot)
	{
		AllocHandleAt(slot);
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeConnectStatusBlfpHandler(ConnectStatusBlfpProxyRoot* slot)
	{
		FreeHandleAt(slot);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ConnectStatusBlfpProxyRoot* SetConnectStatusBlfpHandler(ConnectStatusBlfpProxyRoot* slot, ConnectStatusBlfpDialog.DelegateProxy handler)
	{
		SetHandleTarget(slot, handler);
		return slot;
	}

	[SecuritySafeCritical]
	internal static unsafe ConnectStatusBlfpDialog.DelegateProxy GetConnectStatusBlfpHandler(ConnectStatusBlfpProxyRoot* slot)
	{
		return (ConnectStatusBlfpDialog.DelegateProxy)HandleAt(slot).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ConnectStatusBlfpDialog.DelegateProxy GetConnectStatusBlfpHandlerTarget(ConnectStatusBlfpProxyRoot* slot)
	{
		return (ConnectStatusBlfpDialog.DelegateProxy)HandleAt(slot).Target;
	}

	internal static unsafe FormConnectStatusBlfp GetConnectStatusBlfpFormOf(ConnectStatusBlfpFormHost* dialog)
	{
		return GetConnectStatusBlfpForm((ConnectStatusBlfpFormRoot*)((byte*)dialog + 264));
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ConnectStatusBlfpFormRoot* AllocConnectStatusBlfpForm(ConnectStatusBlfpFormRoot* slot)
	{
		AllocHandleAt(slot);
		return slot;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ConnectStatusBlfpFormRoot* SetConnectStatusBlfpForm(ConnectStatusBlfpFormRoot* slot, FormConnectStatusBlfp form)
	{
		SetHandleTarget(slot, form);
		return slot;
	}

	[SecuritySafeCritical]
	internal static unsafe FormConnectStatusBlfp GetConnectStatusBlfpForm(ConnectStatusBlfpFormRoot* slot)
	{
		return (FormConnectStatusBlfp)HandleAt(slot).Target;
	}

	// Connection status dialog (PFP)

	internal static unsafe MessageMap* GetConnectStatusPfpMessageMap()
	{
		return GetDialogMessageMap();
	}

	internal static unsafe void DestroyConnectStatusPfpWindow(ConnectStatusPfpFrame* window)
	{
		DestroyDialog((DialogBase*)window);
	}

	internal static unsafe void ConnectStatusPfp_DoDataExchange(ConnectStatusPfpDialog* dialog, DataExchange* exchange)
	{
	}

	internal static unsafe void ConnectStatusPfp_OnTimer(ConnectStatusPfpDialog* dialog, uint timerId)
	{
		if (1u == timerId)
		{
			KillTimer(*(int*)((byte*)dialog + 32), 1u);
			// The PFP dialog polls once per second, and only while PollConnectStatusPfp keeps
			// returning 1.
			if (1 == PollConnectStatusPfp(dialog))
			{
				SetTimer(*(int*)((byte*)dialog + 32), 1u, 1000u, 0);
			}
		}
		CallDefault((DialogBase*)dialog);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeConnectStatusPfpForm(ConnectStatusPfpFormRoot* slot)
	{
		FreeHandleAt(slot);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ConnectStatusPfpProxyRoot* AllocConnectStatusPfpHandler(ConnectStatusPfpProxyRoot* slot)
	{
		AllocHandleAt(slot);
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeConnectStatusPfpHandler(ConnectStatusPfpProxyRoot* slot)
	{
		FreeHandleAt(slot);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ConnectStatusPfpProxyRoot* SetConnectStatusPfpHandler(ConnectStatusPfpProxyRoot* slot, ConnectStatusPfpDialog.DelegateProxy handler)
	{
		SetHandleTarget(slot, handler);
		return slot;
	}

	[SecuritySafeCritical]
	internal static unsafe ConnectStatusPfpDialog.DelegateProxy GetConnectStatusPfpHandler(ConnectStatusPfpProxyRoot* slot)
	{
		return (ConnectStatusPfpDialog.DelegateProxy)HandleAt(slot).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ConnectStatusPfpDialog.DelegateProxy GetConnectStatusPfpHandlerTarget(ConnectStatusPfpProxyRoot* slot)
	{
		return (ConnectStatusPfpDialog.DelegateProxy)HandleAt(slot).Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ConnectStatusPfpFormRoot* AllocConnectStatusPfpForm(ConnectStatusPfpFormRoot* slot)
	{
		AllocHandleAt(slot);
		return slot;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ConnectStatusPfpFormRoot* SetConnectStatusPfpForm(ConnectStatusPfpFormRoot* slot, FormConnectStatusPfp form)
	{
		SetHandleTarget(slot, form);
		return slot;
	}

	[SecuritySafeCritical]
	internal static unsafe FormConnectStatusPfp GetConnectStatusPfpForm(ConnectStatusPfpFormRoot* slot)
	{
		return (FormConnectStatusPfp)HandleAt(slot).Target;
	}

	// Status monitor dialog

	internal static unsafe MessageMap* GetStatusMonitorMessageMap()
	{
		return GetDialogMessageMap();
	}

	internal static unsafe void DestroyStatusMonitorWindow(ConnectStatusFrame* window)
	{
		DestroyDialog((DialogBase*)window);
	}

	internal static unsafe void StatusMonitor_DoDataExchange(ConnectStatusDialog* dialog, DataExchange* exchange)
	{
	}

	internal static unsafe void StatusMonitor_OnTimer(ConnectStatusDialog* dialog, uint timerId)
	{
		if (1u == timerId)
		{
			KillTimer(*(int*)((byte*)dialog + 32), 1u);
			// The status monitor uses the same kill, poll and re-arm sequence with
			// PollConnectStatusPp.
			if (1 == PollConnectStatusPp(dialog))
			{
				SetTimer(*(int*)((byte*)dialog + 32), 1u, 1000u, 0);
			}
		}
		CallDefault((DialogBase*)dialog);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeStatusMonitorForm(ConnectStatusFormRoot* slot)
	{
		FreeHandleAt(slot);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ConnectStatusProxyRoot* AllocStatusMonitorHandler(ConnectStatusProxyRoot* slot)
	{
		AllocHandleAt(slot);
		return slot;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeStatusMonitorHandler(ConnectStatusProxyRoot* slot)
	{
		FreeHandleAt(slot);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ConnectStatusProxyRoot* SetStatusMonitorHandler(ConnectStatusProxyRoot* slot, ConnectStatusDialog.DelegateProxyBase handler)
	{
		// This slot stores the base proxy type, so any handler derived from DelegateProxyBase can
		// be placed in it.
		SetHandleTarget(slot, handler);
		return slot;
	}
}
