using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WD_ZS10_FORM;

/// <summary>
/// Radio OTAP, line update and radio update on the serial link. A firmware file goes as a start
/// (target, length), blocks (target, offset, bytes) and an end (target, length); the target is
/// the OTAP terminal's slot or the radio unit's number (none for the line units).
/// </summary>
internal static partial class DeviceCommand
{
    /// <summary>Answers the 12 OTAP terminal entries, 29 bytes each as the OTAP dialog holds them
    /// from +447: status, 20 bytes of the terminal, selected int (unused), selectable int.</summary>
    internal const byte OtapTerminals = 0x60;
    internal const byte OtapWriteStart = 0x61;
    internal const byte OtapWriteBlock = 0x62;
    internal const byte OtapWriteEnd = 0x63;
    /// <summary>Answers the line units: number and state (1 answering) for each.</summary>
    internal const byte LineUnits = 0x64;
    internal const byte LineUpdateStart = 0x65;
    internal const byte LineUpdateBlock = 0x66;
    /// <summary>Answers each line unit's number and result (3 updated, 4 failed).</summary>
    internal const byte LineUpdateEnd = 0x67;
    /// <summary>Answers the radio units: number and state (1 ready, 2 ID info asked) for each.</summary>
    internal const byte RadioUnits = 0x68;
    /// <summary>Start, block and end answer the unit's process code; the end adds its exit code
    /// (int).</summary>
    internal const byte RadioUpdateStart = 0x69;
    internal const byte RadioUpdateBlock = 0x6A;
    internal const byte RadioUpdateEnd = 0x6B;
}

internal partial class Module1
{
    private const int FirmwareBlockSize = 512;

    private const int OtapEntrySize = 29;

    /// <summary>The requests that send a firmware file to one target.</summary>
    private static List<KeyValuePair<byte, byte[]>> FirmwareRequests(byte[] target, byte[] firmware, byte start, byte block, byte end)
    {
        List<KeyValuePair<byte, byte[]>> requests = new List<KeyValuePair<byte, byte[]>>();
        byte[] length = BitConverter.GetBytes(firmware.Length);
        requests.Add(new KeyValuePair<byte, byte[]>(start, Concat(target, length)));
        for (int offset = 0; offset < firmware.Length; offset += FirmwareBlockSize)
        {
            byte[] bytes = new byte[Math.Min(FirmwareBlockSize, firmware.Length - offset)];
            Array.Copy(firmware, offset, bytes, 0, bytes.Length);
            requests.Add(new KeyValuePair<byte, byte[]>(block, Concat(target, BitConverter.GetBytes(offset), bytes)));
        }
        requests.Add(new KeyValuePair<byte, byte[]>(end, Concat(target, length)));
        return requests;
    }

    private static byte[] Concat(params byte[][] parts)
    {
        List<byte> bytes = new List<byte>();
        foreach (byte[] part in parts)
        {
            bytes.AddRange(part);
        }
        return bytes.ToArray();
    }

    /// <summary>Sends one request; its answer goes to onAnswer. False when it was refused or
    /// not answered.</summary>
    private static bool SendFirmwareRequest(KeyValuePair<byte, byte[]> request, Action<byte, byte[]> onAnswer)
    {
        if (1 != RequestDevice(request.Key, request.Value, out byte[] reply))
        {
            return false;
        }
        onAnswer?.Invoke(request.Key, reply);
        return true;
    }

    /// <summary>
    /// Sends the requests one a step while the progress-wait dialog shows how many went; 1 when
    /// every request was answered ok, 0 at the first refused or unanswered one.
    /// </summary>
    private static int RunFirmwareRequests(List<KeyValuePair<byte, byte[]>> requests, Action<byte, byte[]> onAnswer)
    {
        int next = 0;
        return RunWithProgressWaitDialog(() =>
        {
            if (next < requests.Count && !SendFirmwareRequest(requests[next++], onAnswer))
            {
                return WaitStepFailed;
            }
            return next == requests.Count ? WaitStepDone : next;
        }, (short)requests.Count);
    }

    /// <summary>A file chosen with the open-file box, or null when it was cancelled.</summary>
    private static string ChooseFirmwareFile(IWin32Window owner)
    {
        using (OpenFileDialog fileDialog = new OpenFileDialog())
        {
            return fileDialog.ShowDialog(owner) == DialogResult.OK ? fileDialog.FileName : null;
        }
    }

    // Radio OTAP

    /// <summary>Open: the chosen file's name goes to LblFileName, then UpdateOtapWriteButton.</summary>
    internal static unsafe void BrowseOtapFirmware(OtapSuotaDialog* dialog)
    {
        FormOtapSuota form = GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)dialog + 264));
        string file = ChooseFirmwareFile(form);
        if (file != null)
        {
            form.LblFileName.Text = file;
        }
        UpdateOtapWriteButton(dialog);
    }

    /// <summary>
    /// Write: sends the file to each selected terminal (GetSelectedTerminalCount of them, the k-th in slot
    /// a(dialog, k)); then the write stays disabled (+979 = 1) until the next reload.
    /// </summary>
    internal static unsafe void WriteOtapFirmware(OtapSuotaDialog* dialog)
    {
        FormOtapSuota form = GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)dialog + 264));
        if (!File.Exists(form.LblFileName.Text))
        {
            return;
        }
        byte[] firmware = File.ReadAllBytes(form.LblFileName.Text);
        List<KeyValuePair<byte, byte[]>> requests = new List<KeyValuePair<byte, byte[]>>();
        ushort count = GetSelectedTerminalCount(dialog);
        for (ushort position = 0; position < count; position++)
        {
            byte slot = GetSelectedTerminalSlot(dialog, (byte)position);
            requests.AddRange(FirmwareRequests(new[] { slot }, firmware, DeviceCommand.OtapWriteStart, DeviceCommand.OtapWriteBlock, DeviceCommand.OtapWriteEnd));
        }
        RunFirmwareRequests(requests, null);
        *(int*)((byte*)dialog + 979) = 1;
        UpdateOtapWriteButton(dialog);
    }

    /// <summary>
    /// Reloads the 12 terminal entries from the device into +447 (status, the terminal's 20
    /// bytes, selectable at +472; none selected) and the rows; only an eligible row (status 0,
    /// selectable 1) can be ticked. 1 means it succeeded.
    /// </summary>
    internal static unsafe int LoadOtapTerminals(OtapSuotaDialog* dialog, int option)
    {
        FormOtapSuota form = GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)dialog + 264));
        ResetOtapTerminalEntries(dialog);
        bool read = 1 == RequestDevice(DeviceCommand.OtapTerminals, new byte[0], out byte[] reply) && reply.Length >= 12 * OtapEntrySize;
        for (int row = 0; row < 12; row++)
        {
            byte* entry = (byte*)dialog + 447 + row * OtapEntrySize;
            if (read)
            {
                Marshal.Copy(reply, row * OtapEntrySize, (IntPtr)entry, 21);
                *(int*)(entry + 25) = BitConverter.ToInt32(reply, row * OtapEntrySize + 25);
            }
            DataGridViewCellCollection cells = form.DgvTerminalList.Rows[row].Cells;
            cells[0].Value = row + 1;
            cells[1].Value = *(sbyte*)entry;
            byte[] terminal = new byte[20];
            Marshal.Copy((IntPtr)(entry + 1), terminal, 0, 20);
            cells[2].Value = BitConverter.ToString(terminal).Replace('-', ' ');
            cells[3].Value = *(int*)(entry + 25);
            cells[4].Value = false;
            cells[4].ReadOnly = !(0 == *(sbyte*)entry && 1 == *(int*)(entry + 25));
        }
        return read ? 1 : 0;
    }

    // Line firmware update

    internal static unsafe void ExecuteLineUpdate(FirmwareUpdateLineDialog* dialog)
    {
        FormFirmwareUpdateLine form = GetFirmwareUpdateLineForm((FirmwareUpdateLineFormRoot*)((IntPtr)dialog + 264));
        if (!File.Exists(form.LblLineFileName.Text))
        {
            return;
        }
        byte[] firmware = File.ReadAllBytes(form.LblLineFileName.Text);
        RunFirmwareRequests(FirmwareRequests(new byte[0], firmware, DeviceCommand.LineUpdateStart, DeviceCommand.LineUpdateBlock, DeviceCommand.LineUpdateEnd), (command, reply) =>
        {
            if (command != DeviceCommand.LineUpdateEnd)
            {
                return;
            }
            // Each unit's result goes into its row, found by the unit number in column 0.
            for (int index = 0; index + 1 < reply.Length; index += 2)
            {
                foreach (DataGridViewRow row in form.DgvLineUnits.Rows)
                {
                    if (Equals(row.Cells[0].Value, (int)reply[index]))
                    {
                        row.Cells[2].Value = (int)reply[index + 1];
                    }
                }
            }
        });
    }

    internal static unsafe void CloseLineUpdate(FirmwareUpdateLineDialog* dialog)
    {
        PostMessage(*(int*)((IntPtr)dialog + 32), 16u, 0u, 0);
    }

    internal static unsafe void BrowseLineFirmware(FirmwareUpdateLineDialog* dialog)
    {
        FormFirmwareUpdateLine form = GetFirmwareUpdateLineForm((FirmwareUpdateLineFormRoot*)((IntPtr)dialog + 264));
        string file = ChooseFirmwareFile(form);
        if (file != null)
        {
            form.LblLineFileName.Text = file;
        }
    }

    /// <summary>Lists the device's line units: number, state, and an empty result.</summary>
    internal static unsafe void RefreshLineTerminals(FirmwareUpdateLineDialog* dialog)
    {
        FormFirmwareUpdateLine form = GetFirmwareUpdateLineForm((FirmwareUpdateLineFormRoot*)((IntPtr)dialog + 264));
        form.DgvLineUnits.Rows.Clear();
        if (1 == RequestDevice(DeviceCommand.LineUnits, new byte[0], out byte[] reply))
        {
            for (int index = 0; index + 1 < reply.Length; index += 2)
            {
                form.DgvLineUnits.Rows.Add((int)reply[index], (int)reply[index + 1], null);
            }
        }
    }

    // Radio update (CommUpdateDialog)

    /// <summary>What a radio update run sends: the file and the units' numbers. Its GCHandle is
    /// the slot at +2392.</summary>
    internal sealed class RadioUpdateRun
    {
        internal byte[] Firmware;
        internal byte[] Units;
    }

    /// <summary>The per-unit result store at +268 is the GCHandle of a byte array.</summary>
    private static unsafe byte[] RadioUpdateResults(CommUpdateDialog* dialog)
    {
        return (byte[])HandleAt((byte*)dialog + 268).Target;
    }

    internal static unsafe void SetRadioUpdateRun(CommUpdateDialog* dialog, RadioUpdateRun run)
    {
        SetHandleTarget((RadioUpdateRunRoot*)((byte*)dialog + 2392), run);
    }

    private static unsafe RadioUpdateRun GetRadioUpdateRun(CommUpdateDialog* dialog)
    {
        return (RadioUpdateRun)HandleAt((byte*)dialog + 2392).Target;
    }

    /// <summary>Mode-4 step message: shown as any step message (ShowStepMessage).</summary>
    internal static unsafe void ShowModeFourStepMessage(CommUpdateDialog* dialog, uint messageId)
    {
        ShowStepMessage(dialog, messageId);
    }

    /// <summary>Step message.</summary>
    internal static unsafe void ShowStepMessage(CommUpdateDialog* dialog, uint messageId)
    {
        GetCommUpdateForm((CommUpdateFormRoot*)((byte*)dialog + 264)).LblStatus.Text = messageId.ToString();
    }

    /// <summary>Restricted-mode notice: a message box with the caption id, the text id and the
    /// notice id.</summary>
    internal static unsafe void ShowRestrictedNotice(CommUpdateDialog* dialog, uint captionId, uint textId, uint noticeId)
    {
        string text = textId + Environment.NewLine + noticeId;
        fixed (char* textChars = text)
        {
            ShowMessageBox((DialogBase*)dialog, textChars, GetMessageText((int)captionId), 0u);
        }
    }

    /// <summary>Records a unit's result (3 ok, 4 failed) in the store whose handle is CommUpdateDialog+268.</summary>
    internal static unsafe void RecordUnitResult(int resultStore, byte unit, byte result)
    {
        ((byte[])GCHandle.FromIntPtr(new IntPtr(resultStore)).Target)[unit] = result;
    }

    /// <summary>Exit code 500: the unit asks for its ID information; the ID code of the terminal
    /// parameters (ReadIdCode) goes to LblIdInfo.</summary>
    internal static unsafe void ShowIdInformation(CommUpdateDialog* dialog)
    {
        _csParameters* settings = AllocNativeObject<_csParameters>();
        if (1 == ReadIdCode(settings))
        {
            GetCommUpdateForm((CommUpdateFormRoot*)((byte*)dialog + 264)).LblIdInfo.Text = new string((sbyte*)settings->nIDcode, 0, 12).TrimEnd('\0');
        }
        FreeNativeObject(settings);
    }

    /// <summary>
    /// Shows the results so far and starts the current unit's update (+2383) once the caller
    /// has returned; after the last unit nothing more is sent.
    /// </summary>
    internal static unsafe void ContinueRadioUpdate(CommUpdateDialog* dialog)
    {
        FormCommUpdate form = GetCommUpdateForm((CommUpdateFormRoot*)((byte*)dialog + 264));
        RadioUpdateRun run = GetRadioUpdateRun(dialog);
        byte[] results = RadioUpdateResults(dialog);
        form.DgvUnitResults.Rows.Clear();
        for (int index = 0; index < run.Units.Length; index++)
        {
            form.DgvUnitResults.Rows.Add((int)run.Units[index], results[index] == 0 ? null : (object)(int)results[index]);
        }
        int current = *(ushort*)((byte*)dialog + 2383);
        if (current < run.Units.Length)
        {
            form.BeginInvoke(new MethodInvoker(() => RunRadioUnitUpdate(dialog, run, current)));
        }
    }

    /// <summary>
    /// One unit's update: the device's process codes go to TxtProcCode and its exit code to
    /// TxtExitCode as they come; then Done is ticked, which records the result and moves on.
    /// </summary>
    private static unsafe void RunRadioUnitUpdate(CommUpdateDialog* dialog, RadioUpdateRun run, int current)
    {
        FormCommUpdate form = GetCommUpdateForm((CommUpdateFormRoot*)((byte*)dialog + 264));
        form.TxtExitCode.Text = "-1";
        form.TxtProcCode.Text = "";
        List<KeyValuePair<byte, byte[]>> requests = FirmwareRequests(new[] { run.Units[current] }, run.Firmware, DeviceCommand.RadioUpdateStart, DeviceCommand.RadioUpdateBlock, DeviceCommand.RadioUpdateEnd);
        Action<byte, byte[]> showCodes = (command, reply) =>
        {
            form.TxtProcCode.Text = reply[0].ToString();
            if (command == DeviceCommand.RadioUpdateEnd)
            {
                form.TxtExitCode.Text = BitConverter.ToInt32(reply, 1).ToString();
            }
        };
        // The start is retried while the unit refuses it (retry-wait), the blocks go with the
        // progress-wait dialog, the end with the wait dialog.
        int sent = RunWithRetryWaitDialog(() => SendFirmwareRequest(requests[0], showCodes) ? WaitStepDone : WaitStepFailed);
        if (sent == 1)
        {
            sent = RunFirmwareRequests(requests.GetRange(1, requests.Count - 2), showCodes);
        }
        if (sent == 1)
        {
            RunWithWaitDialog(() => SendFirmwareRequest(requests[requests.Count - 1], showCodes) ? WaitStepDone : WaitStepFailed);
        }
        form.ChkDone.Checked = true;
    }
}
