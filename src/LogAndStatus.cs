using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal static partial class DeviceCommand
{
    /// <summary>Answer: the log, lines of ASCII text each ended by LF.</summary>
    internal const byte LogRead = 0x40;
    /// <summary>Empties the log; empty answer.</summary>
    internal const byte LogClear = 0x41;
    /// <summary>Answer: the model information, lines of ASCII text each ended by LF.</summary>
    internal const byte ModelInfoRead = 0x42;
    /// <summary>Answer: the system kind (device type 16, 17 or 18) and the poll state (255 asks
    /// for polls every 200 ms).</summary>
    internal const byte SystemKindRead = 0x50;
    /// <summary>Request: the unit (0 master, 1–3 slaves). Answer: software version length and
    /// ASCII text, tec version length and ASCII text, then the unit's status bytes.</summary>
    internal const byte UnitStatusRead = 0x51;
}

// Log display (LogDisplayDialog), model information (ModelInfoDialog) and connection status
// (ConnectStatusBlfpDialog, ConnectStatusPfpDialog, ConnectStatusDialog).
internal partial class Module1
{
    // The connected system's kind is its device type (16, 17, 18: the types SetDeviceType
    // knows); 16 or any kind other than PFP or PP opens the BLFP window.
    internal const byte SystemKindPfp = 17;
    internal const byte SystemKindPp = 18;

    // Connection status polls: 1 keeps timer 1 running, anything else stops it

    internal static unsafe int PollConnectStatusBlfp(ConnectStatusBlfpDialog* dialog)
    {
        return PollConnectStatus((byte*)dialog + 269, 4, (unit, reply) =>
            ShowUnitStatus(reply, GetStatusGrid(dialog, unit), GetSoftVersionLabel(dialog, unit), GetTecVersionLabel(dialog, unit)));
    }

    internal static unsafe int PollConnectStatusPfp(ConnectStatusPfpDialog* dialog)
    {
        FormConnectStatusPfp form = GetConnectStatusPfpForm((ConnectStatusPfpFormRoot*)((byte*)dialog + 264));
        return PollConnectStatus(null, 1, (unit, reply) =>
            ShowUnitStatus(reply, form.DgvStatusPfp, form.LblSoftVerPfpDisp, form.LblTecVerPfpDisp));
    }

    internal static unsafe int PollConnectStatusPp(ConnectStatusDialog* dialog)
    {
        FormConnectStatusPp form = GetConnectStatusForm((ConnectStatusFormRoot*)((byte*)dialog + 264));
        return PollConnectStatus(null, 1, (unit, reply) =>
            ShowUnitStatus(reply, form.DgvStatusPp, form.LblSoftVerPpDisp, form.LblTecVerPpDisp));
    }

    /// <summary>One poll: the poll state (kept at pollState when given), then units 0 .. count-1,
    /// each shown by showUnit. 1 when the unit answered everything, 0 otherwise.</summary>
    private static unsafe int PollConnectStatus(byte* pollState, int unitCount, Action<byte, byte[]> showUnit)
    {
        CommPort* port = OpenCommPort();
        if (port == null)
        {
            return 0;
        }
        int result = Transact(port, DeviceCommand.SystemKindRead, new byte[0], out byte[] system);
        if (1 == result && pollState != null)
        {
            *pollState = system.Length > 1 ? system[1] : (byte)0;
        }
        for (byte unit = 0; 1 == result && unit < unitCount; unit++)
        {
            result = Transact(port, DeviceCommand.UnitStatusRead, new[] { unit }, out byte[] reply);
            if (1 == result)
            {
                showUnit(unit, reply);
            }
        }
        DestroyCommPort(port);
        return result;
    }

    /// <summary>Shows a unit's answer: the two version texts and one grid row a status byte.</summary>
    internal static void ShowUnitStatus(byte[] reply, DataGridView grid, Label softVersion, Label tecVersion)
    {
        softVersion.Text = Encoding.ASCII.GetString(reply, 1, reply[0]);
        int tecAt = 1 + reply[0];
        tecVersion.Text = Encoding.ASCII.GetString(reply, tecAt + 1, reply[tecAt]);
        int statusAt = tecAt + 1 + reply[tecAt];
        grid.RowCount = reply.Length - statusAt;
        for (int row = 0; row < grid.RowCount; row++)
        {
            grid.Rows[row].Cells[0].Value = row + 1;
            grid.Rows[row].Cells[1].Value = reply[statusAt + row];
        }
    }

    /// <summary>The connected system's kind; 0 when the unit does not answer.</summary>
    internal static byte ReadSystemKind()
    {
        return 1 == RequestDevice(DeviceCommand.SystemKindRead, new byte[0], out byte[] system) && system.Length > 0 ? system[0] : (byte)0;
    }

    /// <summary>Connection status of a PFP system (ConnectStatusPfpDialog): form at +264, handler at +268.</summary>
    internal static unsafe void OpenConnectStatusPfp(MainLaunchView* view)
    {
        ConnectStatusPfpDialog* dialog = AllocNativeObject<ConnectStatusPfpDialog>();
        ConnectStatusPfpFormRoot* formSlot = (ConnectStatusPfpFormRoot*)((byte*)dialog + 264);
        ConnectStatusPfpProxyRoot* handlerSlot = (ConnectStatusPfpProxyRoot*)((byte*)dialog + 268);
        AllocConnectStatusPfpForm(formSlot);
        SetConnectStatusPfpForm(formSlot, new FormConnectStatusPfp());
        AllocConnectStatusPfpHandler(handlerSlot);
        SetConnectStatusPfpHandler(handlerSlot, new ConnectStatusPfpDialog.DelegateProxy(dialog));
        FormConnectStatusPfp form = GetConnectStatusPfpForm(formSlot);
        RegisterWindow(dialog, form, timerId => ConnectStatusPfp_OnTimer(dialog, timerId), null, null, exchange => ConnectStatusPfp_DoDataExchange(dialog, exchange));
        DialogOnInitDialog((ManagedDialogBase*)dialog);
        SetTimer(*(int*)((byte*)dialog + 32), 1u, 1000u, 0);
        ShowModal(form);
        KillTimer(*(int*)((byte*)dialog + 32), 1u);
        form.Dispose();
        FreeConnectStatusPfpHandler(handlerSlot);
        FreeConnectStatusPfpForm(formSlot);
        DestroyConnectStatusPfpWindow((ConnectStatusPfpFrame*)dialog);
        FreeNativeObject(dialog);
    }

    /// <summary>Connection status of a PP (the status monitor, ConnectStatusDialog): form root at +264, proxy root
    /// at +268.</summary>
    internal static unsafe void OpenConnectStatusPp(MainLaunchView* view)
    {
        ConnectStatusDialog* dialog = AllocNativeObject<ConnectStatusDialog>();
        ConnectStatusFormRoot* formRoot = (ConnectStatusFormRoot*)((byte*)dialog + 264);
        ConnectStatusProxyRoot* proxyRoot = (ConnectStatusProxyRoot*)((byte*)dialog + 268);
        CreateRoot(formRoot);
        SetRoot(formRoot, new FormConnectStatusPp());
        AllocStatusMonitorHandler(proxyRoot);
        SetStatusMonitorHandler(proxyRoot, new ConnectStatusDialog.DelegateProxy(dialog));
        FormConnectStatusPp form = GetConnectStatusForm(formRoot);
        RegisterWindow(dialog, form, timerId => StatusMonitor_OnTimer(dialog, timerId), null, null, exchange => StatusMonitor_DoDataExchange(dialog, exchange));
        DialogOnInitDialog((ManagedDialogBase*)dialog);
        SetTimer(*(int*)((byte*)dialog + 32), 1u, 1000u, 0);
        ShowModal(form);
        KillTimer(*(int*)((byte*)dialog + 32), 1u);
        form.Dispose();
        FreeStatusMonitorHandler(proxyRoot);
        FreeStatusMonitorForm(formRoot);
        DestroyStatusMonitorWindow((ConnectStatusFrame*)dialog);
        FreeNativeObject(dialog);
    }

    // Log display

    /// <summary>Init: the list shows whole rows in details view.</summary>
    internal static unsafe void SetLogListDetailsView(LogDisplayDialog* dialog)
    {
        ListView list = GetLogDisplayForm((LogDisplayFormRoot*)((byte*)dialog + 264)).LvLogList;
        list.View = View.Details;
        list.FullRowSelect = true;
    }

    /// <summary>Init: no log shown yet.</summary>
    internal static unsafe void ClearLogList(LogDisplayDialog* dialog)
    {
        GetLogDisplayForm((LogDisplayFormRoot*)((byte*)dialog + 264)).LvLogList.Items.Clear();
    }

    /// <summary>Save: writes the log's lines to a file the user names.</summary>
    internal static unsafe void SaveLog(LogDisplayDialog* dialog)
    {
        FormLogDisplay form = GetLogDisplayForm((LogDisplayFormRoot*)((byte*)dialog + 264));
        using (SaveFileDialog save = new SaveFileDialog())
        {
            if (DialogResult.OK != save.ShowDialog(form))
            {
                return;
            }
            List<string> lines = new List<string>();
            foreach (ListViewItem item in form.LvLogList.Items)
            {
                lines.Add(item.SubItems[1].Text);
            }
            File.WriteAllLines(save.FileName, lines);
        }
    }

    /// <summary>Read: the unit's log into the list, one row a line; Save is enabled when there is
    /// a log to save.</summary>
    internal static unsafe void ReadLog(LogDisplayDialog* dialog)
    {
        FormLogDisplay form = GetLogDisplayForm((LogDisplayFormRoot*)((byte*)dialog + 264));
        ClearLogList(dialog);
        DisableLogSave(dialog);
        if (1 != RequestDevice(DeviceCommand.LogRead, new byte[0], out byte[] log))
        {
            return;
        }
        foreach (string line in TextLines(log))
        {
            form.LvLogList.Items.Add(new ListViewItem(new[] { (form.LvLogList.Items.Count + 1).ToString(), line }));
        }
        form.BtnLogSave.Enabled = form.LvLogList.Items.Count > 0;
    }

    /// <summary>Clear: empties the unit's log, then the list.</summary>
    internal static unsafe void ClearLog(LogDisplayDialog* dialog)
    {
        if (1 == RequestDevice(DeviceCommand.LogClear, new byte[0], out byte[] reply))
        {
            ClearLogList(dialog);
            DisableLogSave(dialog);
        }
    }

    /// <summary>Model information: opens the model information window.</summary>
    internal static unsafe void ShowModelInfo(LogDisplayDialog* dialog)
    {
        OpenModelInfo(dialog);
    }

    /// <summary>Close.</summary>
    internal static unsafe void CloseLogDisplay(LogDisplayDialog* dialog)
    {
        PostMessage(*(int*)((byte*)dialog + 32), 16u, 0u, 0);
    }

    private static IEnumerable<string> TextLines(byte[] text)
    {
        return Encoding.ASCII.GetString(text).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
    }

    // Model information

    /// <summary>Read: the unit's model information into the list.</summary>
    internal static unsafe void ReadModelInfo(ModelInfoDialog* dialog)
    {
        ListView list = GetModelInfoForm((ModelInfoFormRoot*)((byte*)dialog + 264)).LvModelInfo;
        list.Items.Clear();
        if (1 == RequestDevice(DeviceCommand.ModelInfoRead, new byte[0], out byte[] model))
        {
            foreach (string line in TextLines(model))
            {
                list.Items.Add(line);
            }
        }
    }

    /// <summary>Model information (ModelInfoDialog): form at +264, handler at +268; shows the unit's model
    /// information as it opens.</summary>
    internal static unsafe void OpenModelInfo(LogDisplayDialog* owner)
    {
        ModelInfoDialog* dialog = AllocNativeObject<ModelInfoDialog>();
        ModelInfoFormRoot* formSlot = (ModelInfoFormRoot*)((byte*)dialog + 264);
        ModelInfoProxyRoot* handlerSlot = (ModelInfoProxyRoot*)((byte*)dialog + 268);
        AllocModelInfoForm(formSlot);
        SetModelInfoForm(formSlot, new FormModelInfo());
        AllocModelInfoHandler(handlerSlot);
        SetModelInfoHandler(handlerSlot, new ModelInfoDialog.DelegateProxy(dialog));
        FormModelInfo form = GetModelInfoForm(formSlot);
        form.BtnModelInfoRead.Click += GetModelInfoHandler(handlerSlot).OnModelInfoReadClick;
        RegisterWindow(dialog, form, null, null, null, exchange => ModelInfo_DoDataExchange(dialog, exchange));
        DialogOnInitDialog((ManagedDialogBase*)dialog);
        ReadModelInfo(dialog);
        ShowModal(form);
        form.Dispose();
        FreeModelInfoHandler(handlerSlot);
        FreeModelInfoForm(formSlot);
        DestroyModelInfoWindow((ModelInfoFrame*)dialog);
        FreeNativeObject(dialog);
    }
}
