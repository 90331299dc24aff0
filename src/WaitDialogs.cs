// The retry-wait (dc), wait (dd) and progress-wait (c1) dialogs: their OnTimer, absent from the
// code, and an opener for each. One call runs a transfer while the dialog shows:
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

// The id-1322 control object lies at +165 (dd) and +153 (c1), its handle at its own +32; the
// zeroed objects must reach past it.
internal unsafe partial struct dd
{
    private fixed byte ObjectWithProgressControl[165 + 48];
}

internal unsafe partial struct c1
{
    private fixed byte ObjectWithProgressControl[153 + 48];
}

internal partial class Module1
{
    internal const int WaitStepDone = -1;

    internal const int WaitStepFailed = -2;

    /// <summary>The transfer each open wait dialog runs, keyed by the dialog object.</summary>
    private sealed class WaitTransfer
    {
        internal Func<int> Step;
        internal int Result;
    }

    private static readonly Dictionary<IntPtr, WaitTransfer> WaitTransfers = new Dictionary<IntPtr, WaitTransfer>();

    internal static unsafe int RunWithRetryWaitDialog(Func<int> step, byte mode = 0)
    {
        dc* dialog = AllocNativeObject<dc>();
        Form form = CreateWaitForm("RetryWaitDialog", null);
        RegisterWindow(dialog, form, timerId => RetryWaitDialog_OnTimer(dialog, timerId), message => RetryWaitDialog_PreTranslateMessage(dialog, message), null, exchange => RetryWaitDialog_DoDataExchange(dialog, exchange));
        RetryWaitDialog_SetMode(dialog, mode);
        return RunWaitDialog((y*)dialog, form, step, () => RetryWaitDialog_OnInitDialog(dialog));
    }

    internal static unsafe int RunWithWaitDialog(Func<int> step, short total = 100, byte mode = 0)
    {
        dd* dialog = AllocNativeObject<dd>();
        ProgressBar progressBar = new ProgressBar();
        Form form = CreateWaitForm("WaitDialog", progressBar);
        RegisterWindow(dialog, form, timerId => WaitDialog_OnTimer(dialog, timerId), message => WaitDialog_PreTranslateMessage(dialog, message), null, exchange => WaitDialog_DoDataExchange(dialog, exchange));
        RegisterDialogItem(*(int*)((byte*)dialog + 32), 1322, progressBar);
        WaitDialog_SetMode(dialog, mode);
        return RunWaitDialog((y*)dialog, form, step, () =>
        {
            WaitDialog_OnInitDialog(dialog);
            ProgressSetRange((df*)((byte*)dialog + 165), 0, total);
        });
    }

    internal static unsafe int RunWithProgressWaitDialog(Func<int> step, short total = 100, byte mode = 0)
    {
        c1* dialog = AllocNativeObject<c1>();
        ProgressBar progressBar = new ProgressBar();
        Form form = CreateWaitForm("ProgressWaitDialog", progressBar);
        RegisterWindow(dialog, form, timerId => ProgressWaitDialog_OnTimer(dialog, timerId), message => ProgressWaitDialog_PreTranslateMessage(dialog, message), null, exchange => ProgressWaitDialog_DoDataExchange(dialog, exchange));
        RegisterDialogItem(*(int*)((byte*)dialog + 32), 1322, progressBar);
        ProgressWaitDialog_SetMode(dialog, mode);
        return RunWaitDialog((y*)dialog, form, step, () =>
        {
            ProgressWaitDialog_OnInitDialog(dialog);
            ProgressSetRange((df*)((byte*)dialog + 153), 0, total);
        });
    }

    internal static unsafe void RetryWaitDialog_OnTimer(dc* dialog, uint timerId)
    {
        if (timerId == 5u)
        {
            // The retry: the transfer starts again on timer 1.
            KillWindowTimer((y*)dialog, 5u);
            a(*(int*)((byte*)dialog + 32), 1u, 50u, 0);
            return;
        }
        int position = WaitTransfers[(IntPtr)dialog].Step();
        if (position == WaitStepDone)
        {
            EndWaitDialog((y*)dialog, 1);
        }
        else if (position == WaitStepFailed)
        {
            KillWindowTimer((y*)dialog, 1u);
            if (RetryWaitDialog_Retry(dialog) == 0)
            {
                EndWaitDialog((y*)dialog, 0);
            }
        }
    }

    internal static unsafe void WaitDialog_OnTimer(dd* dialog, uint timerId)
    {
        RunWaitStep((y*)dialog, (df*)((byte*)dialog + 165));
    }

    internal static unsafe void ProgressWaitDialog_OnTimer(c1* dialog, uint timerId)
    {
        RunWaitStep((y*)dialog, (df*)((byte*)dialog + 153));
    }

    private static unsafe void RunWaitStep(y* dialog, df* progress)
    {
        int position = WaitTransfers[(IntPtr)dialog].Step();
        if (position == WaitStepDone || position == WaitStepFailed)
        {
            EndWaitDialog(dialog, position == WaitStepDone ? 1 : 0);
        }
        else
        {
            ProgressSetPosition(progress, position);
        }
    }

    private static unsafe void EndWaitDialog(y* dialog, int result)
    {
        KillWindowTimer(dialog, 1u);
        KillWindowTimer(dialog, 5u);
        WaitTransfers[(IntPtr)dialog].Result = result;
        PostMessage(*(int*)((byte*)dialog + 32), 16u, 0u, 0);
    }

    private static unsafe int RunWaitDialog(y* dialog, Form form, Func<int> step, Action initDialog)
    {
        WaitTransfer transfer = new WaitTransfer { Step = step };
        WaitTransfers[(IntPtr)dialog] = transfer;
        initDialog();
        ShowModal(form);
        WaitTransfers.Remove((IntPtr)dialog);
        coh(dialog);
        form.Dispose();
        FreeNativeObject(dialog);
        return transfer.Result;
    }

    /// <summary>The dialogs have no form in the code: a plain one, with the progress bar for dd
    /// and c1.</summary>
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
