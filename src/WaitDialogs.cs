// The retry-wait (RetryWaitDialog), wait (WaitDialog) and progress-wait
// (ProgressWaitDialog) dialogs: their OnTimer and an opener
// for each. One call runs a transfer while the dialog shows:
//
//   int RunWithRetryWaitDialog(Func<int> step, byte mode = 0)
//   int RunWithWaitDialog(Func<int> step, short total = 100, byte mode = 0)
//   int RunWithProgressWaitDialog(Func<int> step, short total = 100, byte mode = 0)
//
// The dialog calls step on timer 1 every 50 ms until it returns WaitStepDone (the call then
// returns 1) or WaitStepFailed (returns 0); any other value is the transfer's position, which the
// progress bar (id 1322, range 0..total) shows. After a failure the retry-wait dialog calls step
// again on timer 5, 1000 ms later, up to 10 times (RetryWaitDialog_Retry), and returns 0 when the
// 10th retry fails too. mode goes to the dialog's mode byte (SetMode) before its init step runs.
// Enter and Escape do not close the dialogs (their PreTranslateMessage).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal partial class Module1
{
    internal const int WaitStepDone = -1;

    internal const int WaitStepFailed = -2;

    /// <summary>The transfer each open wait dialog runs, keyed by the dialog object.</summary>
    private sealed class WaitTransfer
    {
        internal Func<int> Step;
        internal short Total;
        internal int Result;
        internal bool StepRunning;
    }

    private static readonly Dictionary<IntPtr, WaitTransfer> WaitTransfers = new Dictionary<IntPtr, WaitTransfer>();

    internal static unsafe int RunWithRetryWaitDialog(Func<int> step, byte mode = 0)
    {
        RetryWaitDialog* dialog = AllocNativeObject<RetryWaitDialog>();
        Form form = CreateWaitForm("RetryWaitDialog", null);
        RegisterWindow(dialog, form, timerId => RetryWaitDialog_OnTimer(dialog, timerId), message => RetryWaitDialog_PreTranslateMessage(dialog, message), null, exchange => RetryWaitDialog_DoDataExchange(dialog, exchange));
        RetryWaitDialog_SetMode(dialog, mode);
        return RunWaitDialog((DialogBase*)dialog, form, step, 0, () => RetryWaitDialog_OnInitDialog(dialog));
    }

    internal static unsafe int RunWithWaitDialog(Func<int> step, short total = 100, byte mode = 0)
    {
        WaitDialog* dialog = AllocNativeObject<WaitDialog>();
        ProgressBar progressBar = new ProgressBar();
        Form form = CreateWaitForm("WaitDialog", progressBar);
        RegisterWindow(dialog, form, timerId => WaitDialog_OnTimer(dialog, timerId), message => WaitDialog_PreTranslateMessage(dialog, message), null, exchange => WaitDialog_DoDataExchange(dialog, exchange));
        RegisterDialogItem(*(int*)((byte*)dialog + 32), 1322, progressBar);
        WaitDialog_SetMode(dialog, mode);
        return RunWaitDialog((DialogBase*)dialog, form, step, total, () => WaitDialog_OnInitDialog(dialog));
    }

    internal static unsafe int RunWithProgressWaitDialog(Func<int> step, short total = 100, byte mode = 0)
    {
        ProgressWaitDialog* dialog = AllocNativeObject<ProgressWaitDialog>();
        ProgressBar progressBar = new ProgressBar();
        Form form = CreateWaitForm("ProgressWaitDialog", progressBar);
        RegisterWindow(dialog, form, timerId => ProgressWaitDialog_OnTimer(dialog, timerId), message => ProgressWaitDialog_PreTranslateMessage(dialog, message), null, exchange => ProgressWaitDialog_DoDataExchange(dialog, exchange));
        RegisterDialogItem(*(int*)((byte*)dialog + 32), 1322, progressBar);
        ProgressWaitDialog_SetMode(dialog, mode);
        return RunWaitDialog((DialogBase*)dialog, form, step, total, () => ProgressWaitDialog_OnInitDialog(dialog));
    }

    internal static unsafe void RetryWaitDialog_OnTimer(RetryWaitDialog* dialog, uint timerId)
    {
        if (timerId == 5u)
        {
            // The retry: the transfer starts again on timer 1.
            KillWindowTimer((DialogBase*)dialog, 5u);
            SetTimer(*(int*)((byte*)dialog + 32), 1u, 50u, 0);
            return;
        }
        if (!TryRunWaitStep((DialogBase*)dialog, out int position))
        {
            return;
        }
        if (position == WaitStepDone)
        {
            EndWaitDialog((DialogBase*)dialog, 1);
        }
        else if (position == WaitStepFailed)
        {
            KillWindowTimer((DialogBase*)dialog, 1u);
            if (RetryWaitDialog_Retry(dialog) == 0)
            {
                EndWaitDialog((DialogBase*)dialog, 0);
            }
        }
    }

    internal static unsafe void WaitDialog_OnTimer(WaitDialog* dialog, uint timerId)
    {
        RunWaitStep((DialogBase*)dialog, (ProgressControl*)((byte*)dialog + 165));
    }

    internal static unsafe void ProgressWaitDialog_OnTimer(ProgressWaitDialog* dialog, uint timerId)
    {
        RunWaitStep((DialogBase*)dialog, (ProgressControl*)((byte*)dialog + 153));
    }

    /// <summary>Runs the step unless it is still running: a step that shows a modal window lets
    /// timer 1 tick again inside it.</summary>
    private static unsafe bool TryRunWaitStep(DialogBase* dialog, out int position)
    {
        WaitTransfer transfer = WaitTransfers[(IntPtr)dialog];
        position = 0;
        if (transfer.StepRunning)
        {
            return false;
        }
        transfer.StepRunning = true;
        position = transfer.Step();
        transfer.StepRunning = false;
        return true;
    }

    private static unsafe void RunWaitStep(DialogBase* dialog, ProgressControl* progress)
    {
        if (!TryRunWaitStep(dialog, out int position))
        {
            return;
        }
        if (position == WaitStepDone || position == WaitStepFailed)
        {
            EndWaitDialog(dialog, position == WaitStepDone ? 1 : 0);
        }
        else
        {
            ProgressSetPosition(progress, position);
        }
    }

    /// <summary>The retry-wait dialog's init step: the transfer starts with no retries counted.</summary>
    internal static unsafe void RetryWaitDialog_ResetRetryCount(RetryWaitDialog* dialog)
    {
        *(int*)((byte*)dialog + 148) = 0;
    }

    /// <summary>The wait dialog's init step: the progress bar spans the transfer.</summary>
    internal static unsafe void WaitDialog_SetProgressRange(WaitDialog* dialog)
    {
        ProgressSetRange((ProgressControl*)((byte*)dialog + 165), 0, WaitTransfers[(IntPtr)dialog].Total);
    }

    /// <summary>The progress-wait dialog's init step, the same.</summary>
    internal static unsafe void ProgressWaitDialog_SetProgressRange(ProgressWaitDialog* dialog)
    {
        ProgressSetRange((ProgressControl*)((byte*)dialog + 153), 0, WaitTransfers[(IntPtr)dialog].Total);
    }

    private static unsafe void EndWaitDialog(DialogBase* dialog, int result)
    {
        KillWindowTimer(dialog, 1u);
        KillWindowTimer(dialog, 5u);
        WaitTransfers[(IntPtr)dialog].Result = result;
        PostMessage(*(int*)((byte*)dialog + 32), 16u, 0u, 0);
    }

    private static unsafe int RunWaitDialog(DialogBase* dialog, Form form, Func<int> step, short total, Action initDialog)
    {
        WaitTransfer transfer = new WaitTransfer { Step = step, Total = total };
        WaitTransfers[(IntPtr)dialog] = transfer;
        initDialog();
        ShowModal(form);
        WaitTransfers.Remove((IntPtr)dialog);
        DestroyDialog(dialog);
        form.Dispose();
        FreeNativeObject(dialog);
        return transfer.Result;
    }

    /// <summary>The wait dialogs' form: a plain one, with the progress bar for WaitDialog and ProgressWaitDialog.</summary>
    private static Form CreateWaitForm(string name, ProgressBar progressBar)
    {
        Form form = new Form
        {
            Name = name,
            Text = name,
            FormBorderStyle = FormBorderStyle.FixedDialog,
            ControlBox = false,
            ShowInTaskbar = false,
            StartPosition = FormStartPosition.CenterScreen,
            ClientSize = new Size(320, 60),
        };
        if (progressBar != null)
        {
            progressBar.Name = "ProgressBar1322";
            progressBar.Bounds = new Rectangle(12, 18, 296, 24);
            form.Controls.Add(progressBar);
        }
        return form;
    }
}
