/*
 * Opens each device-related dialog as a native object that holds managed pieces. The object is
 * allocated, the form and the event proxy are stored in slots at fixed offsets, and the form's
 * events are tied to the proxy. The window is then registered with its timer, message
 * pre-translation and data exchange callbacks before OnInitDialog runs. ShowModal blocks until the
 * form closes, and teardown runs in reverse: dispose the form, free the proxy slot and the form
 * slot, destroy the window part, then free the object. No Module1 handler may keep the dialog
 * pointer after its opener returns, since the object is freed there.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    /// <summary>Log display (LogDisplayDialog): form at +264, handler at +268.</summary>
    internal static unsafe void OpenLogDisplay(MainLaunchView* view)
    {
        // AllocNativeObject hands back a zeroed object, so every field that a later step does not
        // set starts at 0.
        LogDisplayDialog* dialog = AllocNativeObject<LogDisplayDialog>();
        LogDisplayFormRoot* formSlot = (LogDisplayFormRoot*)((byte*)dialog + 264);
        LogDisplayProxyRoot* handlerSlot = (LogDisplayProxyRoot*)((byte*)dialog + 268);
        // Each slot is allocated before it is set and is read back through its Get call
        // afterwards; the form and handler used below come from the slots, not from the new
        // expressions.
        AllocLogDisplayForm(formSlot);
        SetLogDisplayForm(formSlot, new FormLogDisplay());
        AllocLogDisplayHandler(handlerSlot);
        SetLogDisplayHandler(handlerSlot, new LogDisplayDialog.DelegateProxy(dialog));
        FormLogDisplay form = GetLogDisplayForm(formSlot);
        LogDisplayDialog.DelegateProxy handler = GetLogDisplayHandler(handlerSlot);
        form.BtnLogSave.Click += handler.OnLogSaveClick;
        form.BtnLogRead.Click += handler.OnLogReadClick;
        form.BtnLogClear.Click += handler.OnLogClearClick;
        form.BtnModelInfo.Click += handler.OnModelInfoClick;
        form.BtnLogClose.Click += handler.OnLogCloseClick;
        // RegisterWindow takes four callbacks, in this order: timer, message pre-translation, a
        // third one that every opener here passes as null, and data exchange. The log window
        // passes only the last, so it gets no timer or message handling of its own.
        RegisterWindow(dialog, form, null, null, null, exchange => LogDisplay_DoDataExchange(dialog, exchange));
        DialogOnInitDialog((ManagedDialogBase*)dialog);
        InitLogDisplay(dialog);
        // DisableLogSave is called after InitLogDisplay, so it has the last say over the save
        // button before the window shows.
        DisableLogSave(dialog);
        ShowModal(form);
        // The form is disposed while the proxy whose delegates it holds still exists. Then the
        // proxy and form slots are freed, and only after them the window part and the object the
        // slots lie inside.
        form.Dispose();
        FreeLogDisplayHandler(handlerSlot);
        FreeLogDisplayForm(formSlot);
        DestroyLogDisplayWindow((LogDisplayFrame*)dialog);
        FreeNativeObject(dialog);
    }

    /// <summary>Connection status: the window of the connected system's kind (PFP, PP, or else
    /// the BLFP window ConnectStatusBlfpDialog: form at +264, handler at +272), polled on timer 1.</summary>
    internal static unsafe void OpenConnectStatus(MainLaunchView* view)
    {
        // The kind is read once per opening. PFP and PP go to their own openers and return before
        // anything is allocated; every other value, unknown ones included, gets the BLFP window
        // built below.
        byte systemKind = ReadSystemKind();
        if (SystemKindPfp == systemKind)
        {
            OpenConnectStatusPfp(view);
            return;
        }
        if (SystemKindPp == systemKind)
        {
            OpenConnectStatusPp(view);
            return;
        }
        ConnectStatusBlfpDialog* dialog = AllocNativeObject<ConnectStatusBlfpDialog>();
        ConnectStatusBlfpFormRoot* formSlot = (ConnectStatusBlfpFormRoot*)((byte*)dialog + 264);
        ConnectStatusBlfpProxyRoot* handlerSlot = (ConnectStatusBlfpProxyRoot*)((byte*)dialog + 272);
        AllocConnectStatusBlfpForm(formSlot);
        SetConnectStatusBlfpForm(formSlot, new FormConnectStatusBlfp());
        AllocConnectStatusBlfpHandler(handlerSlot);
        SetConnectStatusBlfpHandler(handlerSlot, new ConnectStatusBlfpDialog.DelegateProxy(dialog));
        FormConnectStatusBlfp form = GetConnectStatusBlfpForm(formSlot);
        // Of the openers here, only this one and the OTAP one pass a timer callback.
        RegisterWindow(dialog, form, timerId => ConnectStatusBlfp_OnTimer(dialog, timerId), null, null, exchange => ConnectStatusBlfp_DoDataExchange(dialog, exchange));
        DialogOnInitDialog((ManagedDialogBase*)dialog);
        // Timer 1 starts with the period the OnTimer restarts it with.
        if (255 == *((byte*)dialog + 269))
        {
            // The byte at +269 is read after DialogOnInitDialog. A value of 255 gives a 200 ms
            // period, five polls a second; any other value, including the 0 of a fresh object that
            // nothing has set, gives 1000 ms. The timer goes on the window handle at +32, the same
            // handle that CloseDialog posts WM_CLOSE to.
            SetTimer(*(int*)((byte*)dialog + 32), 1u, 200u, 0);
        }
        else
        {
            SetTimer(*(int*)((byte*)dialog + 32), 1u, 1000u, 0);
        }
        ShowModal(form);
        // Timer 1 is killed as soon as the modal loop ends, before the form and the object are
        // released, so OnTimer is not called on a freed dialog.
        KillTimer(*(int*)((byte*)dialog + 32), 1u);
        form.Dispose();
        FreeConnectStatusBlfpHandler(handlerSlot);
        FreeConnectStatusBlfpForm(formSlot);
        DestroyConnectStatusBlfpWindow((ConnectStatusBlfpFrame*)dialog);
        FreeNativeObject(dialog);
    }

    /// <summary>Radio OTAP (t): form at +264, handler at +984, mode at +275.</summary>
    internal static unsafe void OpenOtapSuota(MainLaunchView* view)
    {
        OtapSuotaDialog* dialog = AllocNativeObject<OtapSuotaDialog>();
        OtapSuotaFormHandle* formSlot = (OtapSuotaFormHandle*)((byte*)dialog + 264);
        // The handler slot is at +984, not +268 as in the log and menu dialogs. The Free call
        // below uses this same pointer, so the two stay in step.
        OtapSuotaProxyHandle* handlerSlot = (OtapSuotaProxyHandle*)((byte*)dialog + 984);
        AllocOtapSuotaForm(formSlot);
        SetOtapSuotaForm(formSlot, new FormOtapSuota());
        AllocOtapSuotaHandler(handlerSlot);
        SetOtapSuotaHandler(handlerSlot, new OtapSuotaDialog.DelegateProxy(dialog));
        FormOtapSuota form = GetOtapSuotaForm(formSlot);
        OtapSuotaDialog.DelegateProxy handler = GetOtapSuotaHandler(handlerSlot);
        form.ChkWriteAll.CheckedChanged += handler.OnWriteAllCheckedChanged;
        form.BtnFileOpen.Click += handler.OnFileOpenClick;
        form.BtnListReload.Click += handler.OnListReloadClick;
        form.BtnOtapWrite.Click += handler.OnOtapWriteClick;
        form.BtnClose.Click += handler.OnCloseClick;
        form.DgvTerminalList.CurrentCellDirtyStateChanged += handler.OnTerminalListCurrentCellDirtyStateChanged;
        form.DgvTerminalList.CellValueChanged += handler.OnTerminalListCellValueChanged;
        form.DgvTerminalList.CellContentClick += handler.OnTerminalListCellContentClick;
        form.DgvTerminalList.Enter += handler.OnTerminalListEnter;
        form.DgvTerminalList.Leave += handler.OnTerminalListLeave;
        // The OTAP window registers both a timer callback and message pre-translation. No timer is
        // started in this opener, so any timer the window uses has to be set elsewhere.
        RegisterWindow(dialog, form, timerId => OtapSuota_OnTimer(dialog, timerId), message => OtapSuota_PreTranslateMessage(dialog, message), null, exchange => OtapSuota_DoDataExchange(dialog, exchange));
        DialogOnInitDialog((ManagedDialogBase*)dialog);
        // The reset runs before the read-only loop, so every row it leaves in the grid is locked.
        // Rows added later, for example by a reload, are not touched by this loop.
        ResetOtapTerminalEntries(dialog);
        // No row can be ticked before a reload has shown which are eligible.
        foreach (DataGridViewRow row in form.DgvTerminalList.Rows)
        {
            row.Cells[4].ReadOnly = true;
        }
        // Nothing reads the mode at +275; the plain OTAP button keeps the zeroed object's 0.
        OtapSuota_SetMode(dialog, (byte)0);
        // The write button's state is worked out once before the form shows, from the entries as
        // reset and with no row tickable.
        UpdateOtapWriteButton(dialog);
        ShowModal(form);
        form.Dispose();
        FreeOtapSuotaHandler(handlerSlot);
        FreeOtapSuotaForm(formSlot);
        DestroyOtapSuotaWindow((OtapSuotaFrame*)dialog);
        FreeNativeObject(dialog);
    }

    /// <summary>Firmware update menu: form root at +264, proxy root at +268.</summary>
    internal static unsafe void OpenFirmUpdateMenu(MainLaunchView* view)
    {
        // The menu uses the generic CreateRoot, SetRoot, FreeRoot and Destroy calls instead of
        // per-dialog ones. The proxy root is freed before the form root, the reverse of creation.
        FirmUpdateMenuDialog* dialog = AllocNativeObject<FirmUpdateMenuDialog>();
        FirmUpdateMenuFormRoot* formRoot = (FirmUpdateMenuFormRoot*)((byte*)dialog + 264);
        FirmUpdateMenuProxyRoot* proxyRoot = (FirmUpdateMenuProxyRoot*)((byte*)dialog + 268);
        CreateRoot(formRoot);
        SetRoot(formRoot, new FormFirmUpdateMenu());
        CreateRoot(proxyRoot);
        SetRoot(proxyRoot, new FirmUpdateMenuDialog.DelegateProxy(dialog));
        FormFirmUpdateMenu form = GetFirmUpdateMenuForm(formRoot);
        FirmUpdateMenuDialog.DelegateProxy proxy = GetProxy(proxyRoot);
        form.BtnUpdateLine.MouseEnter += proxy.OnUpdateLineHover;
        form.BtnUpdateLine.Click += proxy.OnUpdateLineClick;
        form.BtnUpdateRadio.MouseEnter += proxy.OnUpdateRadioHover;
        form.BtnUpdateRadio.Click += proxy.OnUpdateRadioClick;
        RegisterWindow(dialog, form, null, message => PreTranslateMessage(dialog, message), null, exchange => DoDataExchange(dialog, exchange));
        DialogOnInitDialog((ManagedDialogBase*)dialog);
        ShowModal(form);
        form.Dispose();
        FreeRoot(proxyRoot);
        FreeRoot(formRoot);
        Destroy((FirmUpdateMenuFrame*)dialog);
        FreeNativeObject(dialog);
    }

    /// <summary>Radio update (CommUpdateDialog, FormCommUpdate): form at +264, handler at +2388, event slot at
    /// +2392.</summary>
    internal static unsafe void OpenRadioUpdate(FirmUpdateMenuDialog* dialog)
    {
        // When no firmware file is chosen, the method returns before the device is asked or
        // anything is allocated.
        string file = ChooseFirmwareFile(GetFirmUpdateMenuForm((FirmUpdateMenuFormRoot*)((byte*)dialog + 264)));
        if (file == null)
        {
            return;
        }
        // RequestDevice opens and closes the port itself, so the port is free again while the
        // window runs. Its result is not checked: on failure units is null, (0)/2 leaves Units
        // empty, and the window still opens with no unit to update.
        RequestDevice(DeviceCommand.RadioUnits, new byte[0], out byte[] units);
        // Units keeps the first byte of each two-byte pair in the answer. A 6-byte answer gives 3
        // units, taken from bytes 0, 2 and 4; a 7-byte answer also gives 3, with its last byte
        // dropped. The firmware is read whole before any native object exists, so a read failure
        // leaves nothing to free.
        RadioUpdateRun run = new RadioUpdateRun { Firmware = File.ReadAllBytes(file), Units = new byte[(units?.Length ?? 0) / 2] };
        // The loop reads units only when Units is not empty, which happens only when the answer
        // was not null.
        for (int index = 0; index < run.Units.Length; index++)
        {
            run.Units[index] = units[index * 2];
        }
        CommUpdateDialog* update = AllocNativeObject<CommUpdateDialog>();
        CommUpdateFormRoot* formSlot = (CommUpdateFormRoot*)((byte*)update + 264);
        CommUpdateProxyRoot* handlerSlot = (CommUpdateProxyRoot*)((byte*)update + 2388);
        RadioUpdateRunRoot* eventSlot = (RadioUpdateRunRoot*)((byte*)update + 2392);
        AllocCommUpdateForm(formSlot);
        SetCommUpdateForm(formSlot, new FormCommUpdate());
        AllocCommUpdateHandler(handlerSlot);
        SetCommUpdateHandler(handlerSlot, new CommUpdateDialog.DelegateProxy(update));
        AllocCommUpdateEventSlot(eventSlot);
        FormCommUpdate form = GetCommUpdateForm(formSlot);
        CommUpdateDialog.DelegateProxy handler = GetCommUpdateHandler(handlerSlot);
        form.TxtProcCode.TextChanged += handler.ProcCodeChanged;
        form.TxtExitCode.TextChanged += handler.ExitCodeChanged;
        form.ChkDone.CheckedChanged += handler.DoneChanged;
        RegisterWindow(update, form, null, message => CommUpdate_PreTranslateMessage(update, message), null, exchange => CommUpdate_DoDataExchange(update, exchange));
        DialogOnInitDialog((ManagedDialogBase*)update);
        // The run data is set after DialogOnInitDialog and before ShowModal, so it is already in
        // place when the Shown handler starts the first unit.
        SetRadioUpdateRun(update, run);
        // The per-unit result store (+268); the menu's radio update runs in mode 0, unrestricted
        // (+276 and +2357 stay 0). The first unit starts once the form shows.
        *(int*)((byte*)update + 268) = GCHandle.ToIntPtr(GCHandle.Alloc(new byte[256])).ToInt32();
        // Shown is subscribed with a lambda rather than through the proxy, so ContinueRadioUpdate
        // is first called from inside ShowModal.
        form.Shown += (sender, e) => ContinueRadioUpdate(update);
        ShowModal(form);
        form.Dispose();
        // The GCHandle at +268 is freed first, then the event slot, the handler and the form, the
        // reverse of how they were set up; each of these frees comes after form.Dispose.
        FreeHandleAt((byte*)update + 268);
        FreeCommUpdateEventSlot(eventSlot);
        FreeCommUpdateHandler(handlerSlot);
        FreeCommUpdateForm(formSlot);
        DestroyCommUpdateWindow((CommUpdateFrame*)update);
        FreeNativeObject(update);
    }

    /// <summary>Line update: form root at +264, proxy root at +268.</summary>
    internal static unsafe void OpenLineUpdate(FirmUpdateMenuDialog* dialog)
    {
        // This nests a second modal loop inside the firmware update menu's, and the menu's object
        // stays allocated until this method returns.
        FirmwareUpdateLineDialog* update = AllocNativeObject<FirmwareUpdateLineDialog>();
        FirmwareUpdateLineFormRoot* formRoot = (FirmwareUpdateLineFormRoot*)((byte*)update + 264);
        FirmwareUpdateLineProxyRoot* proxyRoot = (FirmwareUpdateLineProxyRoot*)((byte*)update + 268);
        CreateRoot(formRoot);
        SetRoot(formRoot, new FormFirmwareUpdateLine());
        CreateRoot(proxyRoot);
        SetRoot(proxyRoot, new FirmwareUpdateLineDialog.DelegateProxy(update));
        FormFirmwareUpdateLine form = GetFirmwareUpdateLineForm(formRoot);
        FirmwareUpdateLineDialog.DelegateProxy proxy = GetProxy(proxyRoot);
        form.BtnLineUpdate.Click += proxy.OnLineUpdateClick;
        form.BtnLineClose.Click += proxy.OnLineCloseClick;
        form.BtnLineBrowse.Click += proxy.OnLineBrowseClick;
        form.BtnLineRefresh.Click += proxy.OnLineRefreshClick;
        // Only data exchange is registered: the line window has no timer and no message
        // pre-translation callback.
        RegisterWindow(update, form, null, null, null, exchange => DoDataExchange(update, exchange));
        DialogOnInitDialog((ManagedDialogBase*)update);
        ShowModal(form);
        form.Dispose();
        FreeRoot(proxyRoot);
        FreeRoot(formRoot);
        Destroy((FirmwareUpdateLineFrame*)update);
        FreeNativeObject(update);
    }
}
