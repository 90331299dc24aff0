/*
 * Turns Windows Forms events back into calls on the static Module1 code that works on native
 * dialog objects. Each dialog has a nested proxy class built around the dialog pointer:
 * DelegateProxy in most dialogs, EventSink in the password dialog and EventClosure in the main
 * window. The proxy's instance methods serve as the event delegates, and each one passes the
 * proxy's Dialog together with the unchanged sender and arguments. The openers in
 * DialogsOpenersDevice.cs free the proxy and the dialog object only after ShowModal has returned
 * and the form is disposed. Only the OTAP grid's content-click does work of its own instead of
 * forwarding.
 */
using System;
using System.Windows.Forms;

// The managed handler of each dialog: one method per event-handler static of the dialog, each
// forwarding (sender, e) to that Module1 static with the dialog pointer. The opener subscribes
// these methods to the form's events.

internal unsafe partial struct TermRegistMenuDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Each of the four menu forwards reaches its own Module1 static, so the method already
        /// tells which button raised the event; sender still carries the control itself for code
        /// that needs it.
        /// </summary>
        internal void FocusRadioButton(object sender, EventArgs e)
        {
            Module1.TermRegistMenu_FocusRadioButton(Dialog, sender, e);
        }

        internal void RadioButtonClick(object sender, EventArgs e)
        {
            Module1.TermRegistMenu_RadioButtonClick(Dialog, sender, e);
        }

        internal void FocusLineButton(object sender, EventArgs e)
        {
            Module1.TermRegistMenu_FocusLineButton(Dialog, sender, e);
        }

        internal void LineButtonClick(object sender, EventArgs e)
        {
            Module1.TermRegistMenu_LineButtonClick(Dialog, sender, e);
        }
    }
}

internal unsafe partial struct CommUpdateDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// OpenRadioUpdate ties these three to TextChanged of the process and exit code boxes and
        /// to CheckedChanged of the done box. Both events are raised for changes made in code as
        /// well as by the user, so any code that writes those controls re-enters these handlers at
        /// once, on the same call stack.
        /// </summary>
        internal void ProcCodeChanged(object sender, EventArgs e)
        {
            Module1.CommUpdate_ProcCodeChanged(Dialog, sender, e);
        }

        internal void ExitCodeChanged(object sender, EventArgs e)
        {
            Module1.CommUpdate_ExitCodeChanged(Dialog, sender, e);
        }

        internal void DoneChanged(object sender, EventArgs e)
        {
            Module1.CommUpdate_DoneChanged(Dialog, sender, e);
        }
    }
}

internal unsafe partial struct TermRegistLineDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// The line registration window has the most forwards: buttons, menu items, and the
        /// terminal grid's mouse, drag and sort events. Each forward keeps the event's own argument
        /// type, so the Module1 handler gets row, column, button and position data without a cast.
        /// </summary>
        internal void OnRegisterButtonClick(object sender, EventArgs e)
        {
            Module1.OnRegisterButtonClick(Dialog, sender, e);
        }

        internal void OnRemoveButtonClick(object sender, EventArgs e)
        {
            Module1.OnRemoveButtonClick(Dialog, sender, e);
        }

        internal void OnClearButtonClick(object sender, EventArgs e)
        {
            Module1.OnClearButtonClick(Dialog, sender, e);
        }

        internal void OnAddButtonClick(object sender, EventArgs e)
        {
            Module1.OnAddButtonClick(Dialog, sender, e);
        }

        internal void OnCloseButtonClick(object sender, EventArgs e)
        {
            Module1.OnCloseButtonClick(Dialog, sender, e);
        }

        /// <summary>
        /// A click on a header cell comes with a row index of -1. The arguments pass through
        /// unchanged, so leaving out header clicks is up to Module1.
        /// </summary>
        internal void OnTerminalListCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Module1.OnTerminalListCellMouseClick(Dialog, sender, e);
        }

        /// <summary>
        /// The grid raises mouse-down, any number of moves, then mouse-up, and Module1 receives
        /// them in that order. These methods store nothing, so any state one event leaves for the
        /// next has to live in the dialog object or in Module1.
        /// </summary>
        internal void OnTerminalListMouseDown(object sender, MouseEventArgs e)
        {
            Module1.OnTerminalListMouseDown(Dialog, sender, e);
        }

        internal void OnTerminalListMouseUp(object sender, MouseEventArgs e)
        {
            Module1.OnTerminalListMouseUp(Dialog, sender, e);
        }

        internal void OnTerminalListMouseMove(object sender, MouseEventArgs e)
        {
            Module1.OnTerminalListMouseMove(Dialog, sender, e);
        }

        /// <summary>
        /// The framework reads this same DragEventArgs object back after the handler returns, so an
        /// Effect that Module1 sets on it decides whether the drop is allowed. For that to work the
        /// forward has to stay synchronous.
        /// </summary>
        internal void OnTerminalSetDragEnter(object sender, DragEventArgs e)
        {
            Module1.OnTerminalSetDragEnter(Dialog, sender, e);
        }

        internal void OnTerminalSetDragDrop(object sender, DragEventArgs e)
        {
            Module1.OnTerminalSetDragDrop(Dialog, sender, e);
        }

        /// <summary>
        /// The grid reads SortResult and Handled from these arguments once the handler returns.
        /// When Handled stays false, the grid falls back to its own comparison of the two cell
        /// values.
        /// </summary>
        internal void OnTerminalListSortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            Module1.OnTerminalListSortCompare(Dialog, sender, e);
        }

        /// <summary>
        /// The close, register and add menu items have their own forwards, beside the buttons of
        /// the same names, and each reaches a distinct Module1 static.
        /// </summary>
        internal void OnCloseMenuClick(object sender, EventArgs e)
        {
            Module1.OnCloseMenuClick(Dialog, sender, e);
        }

        internal void OnRegisterMenuClick(object sender, EventArgs e)
        {
            Module1.OnRegisterMenuClick(Dialog, sender, e);
        }

        internal void OnAddMenuClick(object sender, EventArgs e)
        {
            Module1.OnAddMenuClick(Dialog, sender, e);
        }
    }
}

internal unsafe partial struct TermRegistRadioDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// Ten forwards for the radio registration window, none with logic of its own. Any change
        /// of behaviour belongs in the Module1 static that each one names.
        /// </summary>
        internal void OnRadioListSelectionChanged(object sender, EventArgs e)
        {
            Module1.OnRadioListSelectionChanged(Dialog, sender, e);
        }

        internal void OnRadioRegisterClick(object sender, EventArgs e)
        {
            Module1.OnRadioRegisterClick(Dialog, sender, e);
        }

        internal void OnRadioListEnter(object sender, EventArgs e)
        {
            Module1.OnRadioListEnter(Dialog, sender, e);
        }

        internal void OnRadioCloseClick(object sender, EventArgs e)
        {
            Module1.OnRadioCloseClick(Dialog, sender, e);
        }

        internal void OnRadioListLeave(object sender, EventArgs e)
        {
            Module1.OnRadioListLeave(Dialog, sender, e);
        }

        internal void OnRadioRemoveClick(object sender, EventArgs e)
        {
            Module1.OnRadioRemoveClick(Dialog, sender, e);
        }

        internal void OnRadioSetEnter(object sender, EventArgs e)
        {
            Module1.OnRadioSetEnter(Dialog, sender, e);
        }

        internal void OnRadioClearClick(object sender, EventArgs e)
        {
            Module1.OnRadioClearClick(Dialog, sender, e);
        }

        internal void OnRadioSetLeave(object sender, EventArgs e)
        {
            Module1.OnRadioSetLeave(Dialog, sender, e);
        }

        internal void OnRadioFormShown(object sender, EventArgs e)
        {
            Module1.OnRadioFormShown(Dialog, sender, e);
        }
    }
}

internal unsafe partial struct CountryDialog
{
    internal sealed partial class DelegateProxy
    {
        internal void OnCountryConfirmClick(object sender, EventArgs e)
        {
            Module1.OnCountryConfirmClick(Dialog, sender, e);
        }
    }
}

internal unsafe partial struct FirmwareUpdateLineDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// OpenLineUpdate ties these to the Update, Close, Browse and Refresh buttons. The window
        /// runs modally inside the firmware update menu's own modal loop.
        /// </summary>
        internal void OnLineUpdateClick(object sender, EventArgs e)
        {
            Module1.OnLineUpdateClick(Dialog, sender, e);
        }

        internal void OnLineCloseClick(object sender, EventArgs e)
        {
            Module1.OnLineCloseClick(Dialog, sender, e);
        }

        internal void OnLineBrowseClick(object sender, EventArgs e)
        {
            Module1.OnLineBrowseClick(Dialog, sender, e);
        }

        internal void OnLineRefreshClick(object sender, EventArgs e)
        {
            Module1.OnLineRefreshClick(Dialog, sender, e);
        }
    }
}

internal unsafe partial struct FirmUpdateMenuDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// These are tied to MouseEnter of the line and radio buttons, so they run each time the
        /// pointer moves onto a button, not while it stays there.
        /// </summary>
        internal void OnUpdateLineHover(object sender, EventArgs e)
        {
            Module1.OnUpdateLineHover(Dialog, sender, e);
        }

        internal void OnUpdateRadioHover(object sender, EventArgs e)
        {
            Module1.OnUpdateRadioHover(Dialog, sender, e);
        }

        internal void OnUpdateRadioClick(object sender, EventArgs e)
        {
            Module1.OnUpdateRadioClick(Dialog, sender, e);
        }

        /// <summary>
        /// Module1.OnUpdateLineClick calls OpenLineUpdate, which shows the line update window
        /// modally. This forward therefore returns only after that window has closed and been
        /// freed.
        /// </summary>
        internal void OnUpdateLineClick(object sender, EventArgs e)
        {
            Module1.OnUpdateLineClick(Dialog, sender, e);
        }
    }
}

internal unsafe partial struct LogDisplayDialog
{
    // Save, read, clear, model information and close, in the order of the Module1 handlers
    // f, e, d, c and b.
    internal sealed partial class DelegateProxy
    {
        internal void OnLogSaveClick(object sender, EventArgs e)
        {
            Module1.OnLogSaveClick(Dialog, sender, e);
        }

        internal void OnLogReadClick(object sender, EventArgs e)
        {
            Module1.OnLogReadClick(Dialog, sender, e);
        }

        internal void OnLogClearClick(object sender, EventArgs e)
        {
            Module1.OnLogClearClick(Dialog, sender, e);
        }

        internal void OnModelInfoClick(object sender, EventArgs e)
        {
            Module1.OnModelInfoClick(Dialog, sender, e);
        }

        internal void OnLogCloseClick(object sender, EventArgs e)
        {
            Module1.OnLogCloseClick(Dialog, sender, e);
        }
    }
}

internal unsafe partial struct ModelInfoDialog
{
    internal sealed partial class DelegateProxy
    {
        internal void OnModelInfoReadClick(object sender, EventArgs e)
        {
            Module1.OnModelInfoReadClick(Dialog, sender, e);
        }
    }
}

internal unsafe partial struct OtapSuotaDialog
{
    internal sealed partial class DelegateProxy
    {
        /// <summary>
        /// The opener ties this to CheckedChanged of ChkWriteAll. That event is raised for changes
        /// made in code too, so any code that sets the box re-enters here.
        /// </summary>
        internal void OnWriteAllCheckedChanged(object sender, EventArgs e)
        {
            Module1.OnWriteAllCheckedChanged(Dialog, sender, e);
        }

        internal void OnFileOpenClick(object sender, EventArgs e)
        {
            Module1.OnFileOpenClick(Dialog, sender, e);
        }

        internal void OnListReloadClick(object sender, EventArgs e)
        {
            Module1.OnListReloadClick(Dialog, sender, e);
        }

        internal void OnOtapWriteClick(object sender, EventArgs e)
        {
            Module1.OnOtapWriteClick(Dialog, sender, e);
        }

        internal void OnCloseClick(object sender, EventArgs e)
        {
            Module1.OnCloseClick(Dialog, sender, e);
        }

        /// <summary>
        /// This is raised when the current cell becomes dirty, before the value is committed.
        /// CellValueChanged, the next forward, follows only once the edit is committed.
        /// </summary>
        internal void OnTerminalListCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            Module1.OnTerminalListCurrentCellDirtyStateChanged(Dialog, sender, e);
        }

        /// <summary>
        /// CellValueChanged is also raised when code sets a cell's value, in any column, so Module1
        /// sees writes made by code to the grid here as well as the user's ticks.
        /// </summary>
        internal void OnTerminalListCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Module1.OnTerminalListCellValueChanged(Dialog, sender, e);
        }

        // Mono raises no CurrentCellDirtyStateChanged for a click on a check box and keeps the
        // click's edit pending until the cell is left; committing it on the click runs the
        // value-changed handler at once there too. Where the event is raised, the edit is
        // already committed and this changes nothing.
        internal void OnTerminalListCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 4 is the tick column that OpenOtapSuota makes read-only on every row until a
            // reload; clicks in other columns are left to the grid's normal editing. Because
            // sender is cast to DataGridView, this method works only when it is tied to a grid's
            // event, as the opener does for DgvTerminalList.
            if (4 == e.ColumnIndex)
            {
                ((DataGridView)sender).CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Enter and Leave of the terminal grid are forwarded as a pair, to two separate Module1
        /// statics.
        /// </summary>
        internal void OnTerminalListEnter(object sender, EventArgs e)
        {
            Module1.OnTerminalListEnter(Dialog, sender, e);
        }

        internal void OnTerminalListLeave(object sender, EventArgs e)
        {
            Module1.OnTerminalListLeave(Dialog, sender, e);
        }
    }
}

internal unsafe partial struct PasswordDialog
{
    internal sealed partial class EventSink
    {
        /// <summary>
        /// This forwards the same way as the DelegateProxy classes, under the nested name
        /// EventSink, so whatever creates it has to use that name.
        /// </summary>
        internal void FocusPasswordText(object sender, EventArgs e)
        {
            Module1.FocusPasswordText(Dialog, sender, e);
        }

        internal void OnPasswordDialogCommand(object sender, EventArgs e)
        {
            Module1.OnPasswordDialogCommand(Dialog, sender, e);
        }

        internal void FocusPasswordOkButton(object sender, EventArgs e)
        {
            Module1.FocusPasswordOkButton(Dialog, sender, e);
        }

        internal void FocusPasswordCancelButton(object sender, EventArgs e)
        {
            Module1.FocusPasswordCancelButton(Dialog, sender, e);
        }
    }
}

internal unsafe partial struct MainLaunchView
{
    internal sealed partial class EventClosure
    {
        /// <summary>
        /// The main window's proxy is named EventClosure, and its targets carry a Handle prefix, so
        /// the On and Handle names differ on every line. Keep both sides in step when renaming a
        /// menu item.
        /// </summary>
        internal void OnFileDropDownOpening(object sender, EventArgs e)
        {
            Module1.HandleFileDropDownOpening(Dialog, sender, e);
        }

        internal void OnFileDropDownClosed(object sender, EventArgs e)
        {
            Module1.HandleFileDropDownClosed(Dialog, sender, e);
        }

        internal void OnFileExitClick(object sender, EventArgs e)
        {
            Module1.HandleFileExitClick(Dialog, sender, e);
        }

        internal void OnOptionLanguageClick(object sender, EventArgs e)
        {
            Module1.HandleOptionLanguageClick(Dialog, sender, e);
        }

        internal void OnOptionServiceClick(object sender, EventArgs e)
        {
            Module1.HandleOptionServiceClick(Dialog, sender, e);
        }

        internal void OnOptionCountryClick(object sender, EventArgs e)
        {
            Module1.HandleOptionCountryClick(Dialog, sender, e);
        }

        internal void OnHelpHelpClick(object sender, EventArgs e)
        {
            Module1.HandleHelpHelpClick(Dialog, sender, e);
        }

        internal void OnHelpVersionClick(object sender, EventArgs e)
        {
            Module1.HandleHelpVersionClick(Dialog, sender, e);
        }

        internal void OnSystemSetClick(object sender, EventArgs e)
        {
            Module1.HandleSystemSetClick(Dialog, sender, e);
        }

        internal void OnTerminalSetClick(object sender, EventArgs e)
        {
            Module1.HandleTerminalSetClick(Dialog, sender, e);
        }

        internal void OnLogDisplayClick(object sender, EventArgs e)
        {
            Module1.HandleLogDisplayClick(Dialog, sender, e);
        }

        internal void OnConnectConfirmClick(object sender, EventArgs e)
        {
            Module1.HandleConnectConfirmClick(Dialog, sender, e);
        }

        internal void OnRadioOtapClick(object sender, EventArgs e)
        {
            Module1.HandleRadioOtapClick(Dialog, sender, e);
        }

        internal void OnFirmUpdateClick(object sender, EventArgs e)
        {
            Module1.HandleFirmUpdateClick(Dialog, sender, e);
        }

        internal void OnTestModeClick(object sender, EventArgs e)
        {
            Module1.HandleTestModeClick(Dialog, sender, e);
        }

        internal void OnExitClick(object sender, EventArgs e)
        {
            Module1.HandleExitClick(Dialog, sender, e);
        }
    }
}
