/*
 * Links the native dialog objects for language choice, log display, model info and over-the-air
 * firmware update to their managed WinForms forms, and carries the update dialog's key handling
 * and terminal selection. Each dialog reaches its form through a GCHandle whose address sits in
 * the first four bytes of a slot at offset 264 of the dialog object. Every slot has the same
 * lifecycle: Alloc stores an empty handle, Set fills in its target, Get casts the target back, and
 * Free releases the handle and zeroes the slot. The update dialog keeps 12 terminal entries 29
 * bytes apart, a 16-bit selected count at +297 and a flag at +979. The grid's checkbox column 4,
 * the "write all" box and the reload button all change that state, and the cell handler and reload
 * both end by recomputing the write button. Clicks and key presses call the same worker methods,
 * so either one does the same work.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using WD_ZS10_FORM;
using System.Drawing;
using System.Windows.Forms;

internal partial class Module1
{
    [SecuritySafeCritical]
    internal static unsafe FormFirmUpdateMenu GetFirmUpdateMenuForm(FirmUpdateMenuFormRoot* self)
    {
        // The first four bytes of self hold a GCHandle address; the cast assumes that handle's
        // target is a FormFirmUpdateMenu.
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // The cast throws InvalidCastException if the handle holds some other type, and it returns
        // null while no target has been set yet.
        return (FormFirmUpdateMenu)gCHandle.Target;
    }

    internal static unsafe void ReleaseNativeHandles(gs* self)
    {
        // The resource at +24 is released only while the flag at +28 is set, and both are cleared
        // afterwards, so a second call does not release it again.
        if (*(int*)((byte*)self + 28) != 0)
        {
            *(int*)((byte*)self + 28) = 0;
            // The flag is cleared before the release call, so the guard already reads 0 while
            // ReleaseOwnedHandle runs.
            ReleaseOwnedHandle(*(int*)((byte*)self + 24));
            *(int*)((byte*)self + 24) = 0;
        }
        // The +20 value has no guard flag and is not zeroed here, so it is passed to CloseHandle
        // on every call.
        CloseHandle(*(int*)((byte*)self + 20));
    }

    internal static unsafe void DestroyHelperObject(e0* self)
    {
        // The pointer is only reinterpreted, so d receives the same address that self holds.
        d((ae*)self);
    }

    internal static unsafe ushort c(e0* self)
    {
        // Reads the unsigned 16-bit field at +26 and changes nothing.
        return *(ushort*)((byte*)self + 26);
    }

    internal static unsafe MessageMap* dn()
    {
        // Returns the same shared map that the language, log, model info and update dialogs
        // return.
        return GetDialogMessageMap();
    }

    /// <summary>
    /// The body is empty, so nothing is exchanged between the dialog and its controls.
    /// </summary>
    internal static unsafe void a(g2* self, DataExchange* other)
    {
    }

    internal static unsafe ClassMessageMap* GetOwnMessageMap(g2* self)
    {
        // The result comes from dm alone; self is not used.
        return dm();
    }

    internal static unsafe g3* b(g2* self, int id)
    {
        g3* result = null;
        // The id is rebased by 169 and mapped to a fixed offset inside self. The offsets are not
        // in id order (ids 178 and 179 fall between 169 and 170), and any id outside 169..179
        // returns null.
        switch (id - 169)
        {
        // Worked example: id 175 gives case 6 and so the address self + 229. The slots run 8 bytes
        // apart from +165 to +245, which makes 11 slots in all.
        case 0:
            result = (g3*)((byte*)self + 165);
            break;
        case 1:
            result = (g3*)((byte*)self + 173);
            break;
        case 2:
            result = (g3*)((byte*)self + 197);
            break;
        case 3:
            result = (g3*)((byte*)self + 205);
            break;
        case 4:
            result = (g3*)((byte*)self + 213);
            break;
        case 5:
            result = (g3*)((byte*)self + 221);
            break;
        case 6:
            result = (g3*)((byte*)self + 229);
            break;
        case 7:
            result = (g3*)((byte*)self + 237);
            break;
        case 8:
            result = (g3*)((byte*)self + 245);
            break;
        // Ids 178 and 179 take +181 and +189, which fill the gap between id 170's +173 and id
        // 171's +197.
        case 9:
            result = (g3*)((byte*)self + 181);
            break;
        case 10:
            result = (g3*)((byte*)self + 189);
            break;
        }
        return result;
    }

    /// <summary>
    /// Maps each bit number to one bit of the flag byte at +153. The order is not sequential, and
    /// any bit number outside 0..6 returns 0.
    /// </summary>
    internal static unsafe int GetFlagBit(g2* self, int bit)
    {
        int result = 0;
        switch (bit)
        {
        // Example: with flag byte 0x14 (bits 2 and 4 set), bit numbers 0 and 3 return 1 and every
        // other number returns 0. Bit 7 of the byte is not read by any case.
        case 0:
            result = (*((byte*)self + 153) >> 2) & 1;
            break;
        case 1:
            result = (*((byte*)self + 153) >> 3) & 1;
            break;
        case 2:
            result = (*((byte*)self + 153) >> 1) & 1;
            break;
        case 3:
            result = (*((byte*)self + 153) >> 4) & 1;
            break;
        case 4:
            result = *((byte*)self + 153) & 1;
            break;
        case 5:
            result = (*((byte*)self + 153) >> 5) & 1;
            break;
        case 6:
            result = (*((byte*)self + 153) >> 6) & 1;
            break;
        }
        return result;
    }

    internal static unsafe void SendCloseMessage(g2* self)
    {
        // Sends message 16 with zero parameters to the window handle stored at +32. SendMessage
        // waits until the window has processed it, unlike the PostMessage calls later in this file
        // that send the same message.
        SendMessage(*(int*)((byte*)self + 32), 16u, 0u, 0);
    }

    internal static unsafe int BitBlt(DeviceContext* self, int arg1, int arg2, int arg3, int arg4, DeviceContext* other, int arg6, int arg7, uint arg8)
    {
        // When other is null, null is passed on in place of its handle.
        DeviceContextHandle* otherHandle = other != null ? (DeviceContextHandle*)*(int*)((byte*)other + 4) : null;
        // Each DeviceContext is unwrapped to the handle stored at its +4, and every other argument
        // is passed unchanged to the handle-based BitBlt overload.
        return BitBlt(*(int*)((byte*)self + 4), arg1, arg2, arg3, arg4, otherHandle, arg6, arg7, arg8);
    }

    internal static unsafe MessageMap* GetLanguageDialogMessageMap()
    {
        // Uses the same shared dialog map as the other dialogs, so this dialog adds no message
        // entries of its own here.
        return GetDialogMessageMap();
    }

    internal static unsafe void DestroyLanguageDialogWindow(LanguageFrame* self)
    {
        // The language frame is treated as a DialogBase, so teardown is the same as for the log,
        // model info and update frames.
        DestroyDialog((DialogBase*)self);
    }

    /// <summary>
    /// The body is empty; the combo box is read and set directly through the form instead.
    /// </summary>
    internal static unsafe void LanguageDialog_DoDataExchange(LanguageDialog* self, DataExchange* other)
    {
    }

    /// <summary>
    /// Selects the first combo item whose value equals the int at +268, compared as unsigned.
    /// Example: with item values 1, 2 and 3 and +268 holding 2, SelectedIndex becomes 1. When
    /// nothing matches, the current selection is left as it was.
    /// </summary>
    internal static unsafe void SelectCurrentLanguage(LanguageDialog* self)
    {
        // The item count is read once, so the loop assumes the list does not change while it runs.
        // Each item must be a CbDataValue, or the cast in the loop throws.
        int num = GetLanguageForm((LanguageFormRoot*)((byte*)self + 264)).CbLanguage.Items.Count;
        for (int i = 0; i < num; i++)
        {
            if (((CbDataValue)GetLanguageForm((LanguageFormRoot*)((byte*)self + 264)).CbLanguage.Items[i]).GetValue == (uint)(*(int*)((byte*)self + 268)))
            {
                GetLanguageForm((LanguageFormRoot*)((byte*)self + 264)).CbLanguage.SelectedIndex = i;
                break;
            }
        }
    }

    /// <summary>
    /// Converting a zeroed slot back to a GCHandle throws InvalidOperationException, so calling
    /// Free or Get after this has run fails loudly rather than reading a stale handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeLanguageForm(LanguageFormRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Frees the handle and zeroes the slot, so the same handle is not freed twice through this
        // field.
        gCHandle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe LanguageProxyRoot* AllocLanguageHandler(LanguageProxyRoot* self)
    {
        // Allocates an empty handle and stores its address in the first four bytes of self; a
        // later call sets the target, and the matching free must run exactly once, after which the
        // slot is zeroed.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)intPtr.ToPointer();
        // Returning self lets a caller chain allocation straight into SetLanguageHandler, which
        // also returns self.
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeLanguageHandler(LanguageProxyRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // After this call the handle address is invalid, so any copy of it held elsewhere must not
        // be used again.
        gCHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Only the target changes; the handle address in the slot stays the same. Because the handle
    /// is a normal one, the proxy stays reachable by the collector until FreeLanguageHandler runs,
    /// even with no other reference to it.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe LanguageProxyRoot* SetLanguageHandler(LanguageProxyRoot* self, LanguageDialog.DelegateProxy target)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = target;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe LanguageDialog.DelegateProxy GetLanguageHandler(LanguageProxyRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // GetLanguageHandler and GetLanguageHandlerTarget have the same body. Both return null
        // until a target has been set.
        return (LanguageDialog.DelegateProxy)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe LanguageDialog.DelegateProxy GetLanguageHandlerTarget(LanguageProxyRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (LanguageDialog.DelegateProxy)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe LanguageFormRoot* AllocLanguageForm(LanguageFormRoot* self)
    {
        // Same empty-handle allocation as for the handler slot. The form is attached later by
        // SetLanguageForm.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe LanguageFormRoot* SetLanguageForm(LanguageFormRoot* self, FormLanguage target)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // A normal handle keeps the FormLanguage alive until FreeLanguageForm runs.
        gCHandle.Target = target;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe FormLanguage GetLanguageForm(LanguageFormRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Each dialog method calls this again on every access instead of caching the form, so a
        // target replaced through SetLanguageForm is seen at once.
        return (FormLanguage)gCHandle.Target;
    }

    internal static unsafe MessageMap* GetLogDisplayMessageMap()
    {
        // The log dialog shares the common dialog message map.
        return GetDialogMessageMap();
    }

    internal static unsafe void DestroyLogDisplayWindow(LogDisplayFrame* self)
    {
        // Teardown goes through the common DialogBase path.
        DestroyDialog((DialogBase*)self);
    }

    /// <summary>
    /// The body is empty; the list view is filled by the log methods themselves.
    /// </summary>
    internal static unsafe void LogDisplay_DoDataExchange(LogDisplayDialog* self, DataExchange* other)
    {
    }

    internal static unsafe void InitLogDisplay(LogDisplayDialog* self)
    {
        // The view and list contents are reset first. Columns.Clear then drops columns from any
        // earlier call, so repeated calls do not stack columns.
        SetLogListDetailsView(self);
        ClearLogList(self);
        // The slot address is worked out once, but the form is resolved through the handle on each
        // use.
        LogDisplayFormRoot* logForm = (LogDisplayFormRoot*)((byte*)self + 264);
        GetLogDisplayForm(logForm).LvLogList.Columns.Clear();
        GetLogDisplayForm(logForm).LvLogList.Columns.Add("", 30, HorizontalAlignment.Center);
        // The text column takes the list width minus the 30-pixel first column, twice GetSystemMetrics(45) and
        // GetSystemMetrics(2), so the two columns together fit inside the list.
        int num = GetLogDisplayForm(logForm).LvLogList.Width - (GetSystemMetrics(45) * 2) - GetLogDisplayForm(logForm).LvLogList.Columns[0].Width - GetSystemMetrics(2);
        // Columns[0].Width is read back after the first column is added, so it is 30. Example:
        // with a list width of 400 and the two metrics returning 2 and 17, the text column gets
        // 400 - 4 - 30 - 17 = 349 pixels.
        GetLogDisplayForm(logForm).LvLogList.Columns.Add("", num, HorizontalAlignment.Left);
    }

    internal static unsafe void DisableLogSave(LogDisplayDialog* self)
    {
        // Only the save button is disabled, and nothing in this method enables it again.
        GetLogDisplayForm((LogDisplayFormRoot*)((byte*)self + 264)).BtnLogSave.Enabled = false;
    }

    internal static unsafe void OnLogSaveClick(LogDisplayDialog* self, object sender, EventArgs args)
    {
        // Sender and args are ignored, so a click does the same work as a direct call to SaveLog.
        SaveLog(self);
    }

    internal static unsafe void OnLogReadClick(LogDisplayDialog* self, object sender, EventArgs args)
    {
        // Sender and args are ignored; the work is done in ReadLog.
        ReadLog(self);
    }

    internal static unsafe void OnLogClearClick(LogDisplayDialog* self, object sender, EventArgs args)
    {
        // Sender and args are ignored; the work is done in ClearLog.
        ClearLog(self);
    }

    internal static unsafe void OnModelInfoClick(LogDisplayDialog* self, object sender, EventArgs args)
    {
        // Sender and args are ignored; the work is done in ShowModelInfo.
        ShowModelInfo(self);
    }

    internal static unsafe void OnLogCloseClick(LogDisplayDialog* self, object sender, EventArgs args)
    {
        // Sender and args are ignored; the work is done in CloseLogDisplay.
        CloseLogDisplay(self);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeLogDisplayForm(LogDisplayFormRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Same release-and-zero step as the language slots; the slot must hold a live handle from
        // AllocLogDisplayForm.
        gCHandle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe LogDisplayProxyRoot* AllocLogDisplayHandler(LogDisplayProxyRoot* self)
    {
        // Stores an empty handle so that SetLogDisplayHandler can fill it in later.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeLogDisplayHandler(LogDisplayProxyRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Frees the handler handle and zeroes the slot, matching the language handler pattern.
        gCHandle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe LogDisplayProxyRoot* SetLogDisplayHandler(LogDisplayProxyRoot* self, LogDisplayDialog.DelegateProxy target)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // The delegate proxy stays reachable through this handle until FreeLogDisplayHandler runs.
        gCHandle.Target = target;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe LogDisplayDialog.DelegateProxy GetLogDisplayHandler(LogDisplayProxyRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Both handler getters share this body and return null while no target is set.
        return (LogDisplayDialog.DelegateProxy)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe LogDisplayDialog.DelegateProxy GetLogDisplayHandlerTarget(LogDisplayProxyRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (LogDisplayDialog.DelegateProxy)gCHandle.Target;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe LogDisplayFormRoot* AllocLogDisplayForm(LogDisplayFormRoot* self)
    {
        // The log form slot gets an empty handle here, and SetLogDisplayForm fills it later.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe LogDisplayFormRoot* SetLogDisplayForm(LogDisplayFormRoot* self, FormLogDisplay target)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Keeps the FormLogDisplay alive until FreeLogDisplayForm runs.
        gCHandle.Target = target;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe FormLogDisplay GetLogDisplayForm(LogDisplayFormRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Every log dialog method resolves its form through this cast.
        return (FormLogDisplay)gCHandle.Target;
    }

    internal static unsafe MessageMap* GetModelInfoMessageMap()
    {
        // The model info dialog also uses the shared dialog map.
        return GetDialogMessageMap();
    }

    internal static unsafe void DestroyModelInfoWindow(ModelInfoFrame* self)
    {
        // Teardown goes through the common DialogBase path.
        DestroyDialog((DialogBase*)self);
    }

    /// <summary>
    /// The body is empty, so no control values are exchanged.
    /// </summary>
    internal static unsafe void ModelInfo_DoDataExchange(ModelInfoDialog* self, DataExchange* other)
    {
    }

    internal static unsafe void OnModelInfoReadClick(ModelInfoDialog* self, object sender, EventArgs args)
    {
        // Sender and args are ignored; ReadModelInfo does the work.
        ReadModelInfo(self);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeModelInfoForm(ModelInfoFormRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Same free-and-zero step as the other form slots.
        gCHandle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ModelInfoProxyRoot* AllocModelInfoHandler(ModelInfoProxyRoot* self)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)intPtr.ToPointer();
        // Empty handle for the model info proxy; SetModelInfoHandler fills in the target.
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeModelInfoHandler(ModelInfoProxyRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Frees the proxy handle and zeroes its slot.
        gCHandle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ModelInfoProxyRoot* SetModelInfoHandler(ModelInfoProxyRoot* self, ModelInfoDialog.DelegateProxy target)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Keeps the proxy alive until FreeModelInfoHandler runs.
        gCHandle.Target = target;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe ModelInfoDialog.DelegateProxy GetModelInfoHandler(ModelInfoProxyRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Both model info handler getters share this body.
        return (ModelInfoDialog.DelegateProxy)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ModelInfoDialog.DelegateProxy GetModelInfoHandlerTarget(ModelInfoProxyRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (ModelInfoDialog.DelegateProxy)gCHandle.Target;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ModelInfoFormRoot* AllocModelInfoForm(ModelInfoFormRoot* self)
    {
        // Empty handle for the model info form; SetModelInfoForm fills in the target.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ModelInfoFormRoot* SetModelInfoForm(ModelInfoFormRoot* self, FormModelInfo target)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Keeps the FormModelInfo alive until FreeModelInfoForm runs.
        gCHandle.Target = target;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe FormModelInfo GetModelInfoForm(ModelInfoFormRoot* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Returns null until SetModelInfoForm has run on this slot.
        return (FormModelInfo)gCHandle.Target;
    }

    internal static unsafe char* LoadMessageText(c2* self, int id)
    {
        // Self is not used; the text is looked up by id alone.
        return GetMessageText(id);
    }

    internal static unsafe MessageMap* GetOtapSuotaMessageMap()
    {
        // Uses the shared dialog map, while the update dialog's own class map comes from
        // GetOtapSuotaOwnMessageMap.
        return GetDialogMessageMap();
    }

    internal static unsafe void DestroyOtapSuotaWindow(OtapSuotaFrame* self)
    {
        // Teardown goes through the common DialogBase path.
        DestroyDialog((DialogBase*)self);
    }

    /// <summary>
    /// The body is empty; the grid and buttons are handled by the event methods below.
    /// </summary>
    internal static unsafe void OtapSuota_DoDataExchange(OtapSuotaDialog* self, DataExchange* other)
    {
    }

    internal static unsafe ClassMessageMap* GetOtapSuotaOwnMessageMap(OtapSuotaDialog* self)
    {
        // Self is not used; the class map is the same for every instance.
        return GetOtapSuotaClassMessageMap();
    }

    /// <summary>
    /// Stores the byte at +275 as it is, without any range check.
    /// </summary>
    internal static unsafe void OtapSuota_SetMode(OtapSuotaDialog* self, byte value)
    {
        *((byte*)self + 275) = value;
    }

    /// <summary>
    /// Returns 1 when the message has been handled here; otherwise it returns the base handler's
    /// result. The message code is read at +4 and the key value at +8.
    /// </summary>
    internal static unsafe int OtapSuota_PreTranslateMessage(OtapSuotaDialog* self, WindowMessage* message)
    {
        bool flag = false;
        // Handles only messages whose code field equals 256; every other message, and any key that
        // is not handled below, falls through to the base handler.
        if (256 == *(int*)((byte*)message + 4))
        {
            // The key value is rebased by 9, so each case number is the key code minus 9.
            switch (*(int*)((byte*)message + 8) - 9)
            {
            // Example: key code 9 gives case 0.
            case 0:
                // The sign of GetKeyState(16) sets the tab direction: a value of zero or more moves focus
                // forward, a negative value moves it back.
                if (0 <= GetKeyState(16))
                {
                    flag = true;
                }
                ((Control)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).SelectNextControl(((ContainerControl)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).ActiveControl, flag, true, true, true);
                // Returning 1 keeps the base handler from also processing this key.
                return 1;
            // Case 1 hands the message straight to the base handler, which gives the same result
            // as the fall-through at the end.
            case 1:
                return BasePreTranslateMessage((ManagedDialogBase*)self, message);
            // Case 4 is key code 13.
            case 4:
                // The default button action is routed to whichever of the four buttons has focus;
                // with none focused, focus moves on just as for case 0.
                if (GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).BtnListReload.Focused)
                {
                    ReloadOtapTerminals(self);
                }
                else if (GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).BtnFileOpen.Focused)
                {
                    BrowseOtapFirmware(self);
                }
                else if (GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).BtnOtapWrite.Focused)
                {
                    WriteOtapFirmware(self);
                }
                else if (GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).BtnClose.Focused)
                {
                    // Posts message 16 to the window handle at +32, the same as OnCloseClick.
                    // PostMessage returns without waiting for the window to process it.
                    PostMessage(*(int*)((byte*)self + 32), 16u, 0u, 0);
                }
                else
                {
                    if (0 <= GetKeyState(16))
                    {
                        flag = true;
                    }
                    ((Control)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).SelectNextControl(((ContainerControl)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).ActiveControl, flag, true, true, true);
                }
                return 1;
            case 26:
                {
                    // Cases 26 and 27 jump to the last and first cell of the grid only while the
                    // grid holds focus. Case 26 indexes RowCount - 1, so it assumes the grid has
                    // at least one row.
                    if (((ContainerControl)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).ActiveControl == GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).DgvTerminalList)
                    {
                        // The target is the last column of the last row, not just the last row.
                        GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).DgvTerminalList.CurrentCell = GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).DgvTerminalList.Rows[GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).DgvTerminalList.RowCount - 1].Cells[GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).DgvTerminalList.ColumnCount - 1];
                        return 1;
                    }
                    break;
                }
            case 27:
                {
                    if (((ContainerControl)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).ActiveControl == GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).DgvTerminalList)
                    {
                        // Row 0, column 0 is the first cell; like case 26, this needs at least one
                        // row.
                        GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).DgvTerminalList.CurrentCell = GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).DgvTerminalList.Rows[0].Cells[0];
                        return 1;
                    }
                    break;
                }
            case 29:
                {
                    // Cases 29 and 31 move focus back or forward between controls, except inside
                    // the grid, where the key is passed on so it can move between cells.
                    if (((ContainerControl)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).ActiveControl != GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).DgvTerminalList)
                    {
                        ((Control)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).SelectNextControl(((ContainerControl)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).ActiveControl, false, true, true, true);
                        return 1;
                    }
                    break;
                }
            case 31:
                {
                    if (((ContainerControl)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).ActiveControl != GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264)).DgvTerminalList)
                    {
                        ((Control)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).SelectNextControl(((ContainerControl)GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264))).ActiveControl, true, true, true, true);
                        return 1;
                    }
                    break;
                }
            // These cases break out on purpose, so the keys reach the base handler, as any
            // unlisted key value does.
            case 2:
            case 3:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 28:
            case 30:
                break;
            }
        }
        return BasePreTranslateMessage((ManagedDialogBase*)self, message);
    }

    internal static unsafe void ResetOtapTerminalEntries(OtapSuotaDialog* self)
    {
        // Resets all 12 terminal entries (29 bytes apart, starting at +447): the status byte is
        // set to -15 and both the selected flag (+468) and the selectable flag (+472) are cleared.
        for (ushort num = 0; num < 12; ++num)
        {
            // Example: with the 29-byte stride, entry 3 starts 87 bytes in, so its status byte is
            // at +534 and its selected flag at +555.
            byte* entry = (byte*)self + num * OtapEntrySize;
            *(sbyte*)(entry + 447) = -15;
            *(int*)(entry + 468) = 0;
            *(int*)(entry + 472) = 0;
        }
    }

    /// <summary>
    /// The body is empty, so timer ticks change no state.
    /// </summary>
    internal static unsafe void OtapSuota_OnTimer(OtapSuotaDialog* self, uint value)
    {
    }

    internal static unsafe void OnWriteAllCheckedChanged(OtapSuotaDialog* self, object sender, EventArgs args)
    {
        // The flag is always true, so the test below only checks whether ChkWriteAll is ticked.
        bool flag = true;
        OtapSuotaFormHandle* form = (OtapSuotaFormHandle*)((byte*)self + 264);
        // The same filter runs in both branches; only the value written to column 4 differs,
        // following the state of the "write all" box.
        if (flag == GetOtapSuotaForm(form).ChkWriteAll.Checked)
        {
            for (ushort num = 0; num < 12; num++)
            {
                byte* entry = (byte*)self + num * OtapEntrySize;
                // Only entries whose status byte is 0 and whose +472 flag is 1 are ticked or
                // unticked, so rows in any other state keep their checkbox as it is.
                if (0 == *(entry + 447) && 1 == *(int*)(entry + 472))
                {
                    // Row num is indexed only for qualifying entries, so the grid must hold a row
                    // for each such entry. Setting Value raises CellValueChanged, and the count at
                    // +297 changes only through whatever handler is attached to it.
                    GetOtapSuotaForm(form).DgvTerminalList.Rows[num].Cells[4].Value = true;
                }
            }
        }
        else
        {
            for (ushort num = 0; num < 12; num++)
            {
                byte* entry = (byte*)self + num * OtapEntrySize;
                if (0 == *(entry + 447) && 1 == *(int*)(entry + 472))
                {
                    GetOtapSuotaForm(form).DgvTerminalList.Rows[num].Cells[4].Value = false;
                }
            }
        }
    }

    internal static unsafe void OnFileOpenClick(OtapSuotaDialog* self, object sender, EventArgs args)
    {
        // Sender and args are ignored; this is the same call the keyboard path makes.
        BrowseOtapFirmware(self);
    }

    internal static unsafe void OnListReloadClick(OtapSuotaDialog* self, object sender, EventArgs args)
    {
        // Sender and args are ignored; this is the same reload the keyboard path runs.
        ReloadOtapTerminals(self);
    }

    internal static unsafe void ReloadOtapTerminals(OtapSuotaDialog* self)
    {
        OtapSuotaFormHandle* form = (OtapSuotaFormHandle*)((byte*)self + 264);
        // The reload button stays disabled for the whole load.
        GetOtapSuotaForm(form).BtnListReload.Enabled = false;
        // The count is cleared before reloading because the rows are rebuilt; unticking "write
        // all" first keeps a stale check from carrying into the new list.
        GetOtapSuotaForm(form).ChkWriteAll.Checked = false;
        *(short*)((byte*)self + 297) = 0;
        // When the reload call returns 1, the +979 flag is cleared and the reload button is
        // enabled again; otherwise the button stays disabled. The write button is re-evaluated in
        // either case.
        if (1 == LoadOtapTerminals(self, 0))
        {
            *(int*)((byte*)self + 979) = 0;
            GetOtapSuotaForm(form).BtnListReload.Enabled = true;
        }
        // Runs on both success and failure. After a reload the count is 0, so the write button
        // ends up disabled until rows are ticked again.
        UpdateOtapWriteButton(self);
    }

    internal static unsafe void OnOtapWriteClick(OtapSuotaDialog* self, object sender, EventArgs args)
    {
        // Sender and args are ignored; the work is done in WriteOtapFirmware.
        WriteOtapFirmware(self);
    }

    internal static unsafe void UpdateOtapWriteButton(OtapSuotaDialog* self)
    {
        int num = 1;
        OtapSuotaFormHandle* form = (OtapSuotaFormHandle*)((byte*)self + 264);
        if (0 == GetOtapSuotaForm(form).LblFileName.Text.Length)
        {
            num = 0;
        }
        // Example: with a non-empty file label and a count of 2, num stays 1. With a count of 0 it
        // becomes 0 and the button is disabled, whatever the file label says.
        if (0 == *(ushort*)((byte*)self + 297))
        {
            num = 0;
        }
        bool enabled;
        // Writing is enabled only when a file name is shown, at least one terminal is selected,
        // and the flag at +979 is not 1.
        if (1 != *(int*)((byte*)self + 979) && num == 1)
        {
            enabled = true;
        }
        else
        {
            enabled = false;
        }
        GetOtapSuotaForm(form).BtnOtapWrite.Enabled = enabled;
    }

    internal static unsafe void OnCloseClick(OtapSuotaDialog* self, object sender, EventArgs args)
    {
        // Uses PostMessage, so the close request is queued and the click handler returns first.
        PostMessage(*(int*)((byte*)self + 32), 16u, 0u, 0);
    }

    /// <summary>
    /// The body is empty, so the event has no effect.
    /// </summary>
    internal static unsafe void d(OtapSuotaDialog* self, object sender, EventArgs args)
    {
    }

    internal static unsafe void OnTerminalListCurrentCellDirtyStateChanged(OtapSuotaDialog* self, object sender, EventArgs args)
    {
        OtapSuotaFormHandle* form = (OtapSuotaFormHandle*)((byte*)self + 264);
        // CurrentCellAddress is (-1, -1) when there is no current cell, so the column test then
        // fails and nothing is committed.
        Point currentCellAddress = GetOtapSuotaForm(form).DgvTerminalList.CurrentCellAddress;
        // Checkbox edits in column 4 stay pending until committed, so committing here while the
        // cell is dirty makes the value-changed handler run at once rather than when the cell
        // loses focus.
        if (4 == currentCellAddress.X && GetOtapSuotaForm(form).DgvTerminalList.IsCurrentCellDirty)
        {
            GetOtapSuotaForm(form).DgvTerminalList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }

    internal static unsafe void OnTerminalListCellValueChanged(OtapSuotaDialog* self, object sender, DataGridViewCellEventArgs args)
    {
        bool flag = true;
        // Changes in any other column return at once, without touching state or the write button.
        if (4 == args.ColumnIndex)
        {
            OtapSuotaFormHandle* form = (OtapSuotaFormHandle*)((byte*)self + 264);
            // A tick in column 4 marks the row's entry as selected (slot +468 = 1) and increments
            // the 16-bit selected count at +297; clearing it reverts both. A value set again to
            // what it was (Write All on an already ticked row) changes neither.
            if (flag == (bool)GetOtapSuotaForm(form).DgvTerminalList[args.ColumnIndex, args.RowIndex].Value)
            {
                // Example: ticking row 2 sets the int at +526 (2 * 29 + 468) to 1 and raises the
                // count from 0 to 1. The cast above requires the cell to hold a bool.
                if (1 != *(int*)((byte*)self + args.RowIndex * 29 + 468))
                {
                    *(int*)((byte*)self + args.RowIndex * 29 + 468) = 1;
                    *(short*)((byte*)self + 297) = (short)(*(ushort*)((byte*)self + 297) + 1);
                }
            }
            else if (1 == *(int*)((byte*)self + args.RowIndex * 29 + 468))
            {
                *(int*)((byte*)self + args.RowIndex * 29 + 468) = 0;
                *(short*)((byte*)self + 297) = (short)(*(ushort*)((byte*)self + 297) - 1);
            }
            // The write button is recomputed on every column-4 change, even one that left the
            // count as it was.
            UpdateOtapWriteButton(self);
        }
    }

    internal static unsafe void OnTerminalListEnter(OtapSuotaDialog* self, object sender, EventArgs args)
    {
        Color highlight = SystemColors.Highlight;
        OtapSuotaFormHandle* form = (OtapSuotaFormHandle*)((byte*)self + 264);
        // Selection colors are swapped on enter and leave, so the selected row is highlighted only
        // while the grid has focus.
        GetOtapSuotaForm(form).DgvTerminalList.DefaultCellStyle.SelectionBackColor = highlight;
        Color highlightText = SystemColors.HighlightText;
        GetOtapSuotaForm(form).DgvTerminalList.DefaultCellStyle.SelectionForeColor = highlightText;
        // Refresh repaints the grid at once, so the new selection colors show without waiting for
        // another paint.
        GetOtapSuotaForm(form).DgvTerminalList.Refresh();
    }

    internal static unsafe void OnTerminalListLeave(OtapSuotaDialog* self, object sender, EventArgs args)
    {
        Color window = SystemColors.Window;
        OtapSuotaFormHandle* form = (OtapSuotaFormHandle*)((byte*)self + 264);
        // Window and ControlText make the selected row look like the other rows while the grid
        // does not have focus.
        GetOtapSuotaForm(form).DgvTerminalList.DefaultCellStyle.SelectionBackColor = window;
        Color controlText = SystemColors.ControlText;
        GetOtapSuotaForm(form).DgvTerminalList.DefaultCellStyle.SelectionForeColor = controlText;
        GetOtapSuotaForm(form).DgvTerminalList.Refresh();
    }

    internal static unsafe ushort GetSelectedTerminalCount(OtapSuotaDialog* self)
    {
        // This count is kept by the column-4 handler and set to 0 by reload.
        return *(ushort*)((byte*)self + 297);
    }

    internal static unsafe byte GetSelectedTerminalSlot(OtapSuotaDialog* self, byte position)
    {
        byte selected = 0;
        byte index = 0;
        ushort num = *(ushort*)((byte*)self + 297);
        // With a count of 0 the loop is skipped and slot 0 is returned.
        if (0u < (uint)num)
        {
            do
            {
                // Walks the 12 entries in order and returns the slot index of the position-th
                // selected one (zero-based). Example: with slots 1, 4 and 7 selected, position 2
                // returns 7. If position is not below the selected count, the loop ends once all
                // selected entries are passed and returns the index one past the last selected
                // slot.
                if (1 == *(int*)((byte*)self + index * 29 + 468))
                {
                    if (selected == position)
                    {
                        break;
                    }
                    selected += 1;
                }
                index += 1;
            }
            while ((uint)selected < (uint)num);
        }
        return index;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeOtapSuotaForm(OtapSuotaFormHandle* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Same free-and-zero step as the other form slots; it must follow AllocOtapSuotaForm.
        gCHandle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe OtapSuotaProxyHandle* AllocOtapSuotaHandler(OtapSuotaProxyHandle* self)
    {
        // Empty handle for the update proxy; SetOtapSuotaHandler fills in the target.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeOtapSuotaHandler(OtapSuotaProxyHandle* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Frees the proxy handle and zeroes the slot.
        gCHandle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe OtapSuotaProxyHandle* SetOtapSuotaHandler(OtapSuotaProxyHandle* self, OtapSuotaDialog.DelegateProxy target)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Keeps the proxy alive until FreeOtapSuotaHandler runs.
        gCHandle.Target = target;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe OtapSuotaDialog.DelegateProxy GetOtapSuotaHandler(OtapSuotaProxyHandle* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Both update handler getters share this body and return null while no target is set.
        return (OtapSuotaDialog.DelegateProxy)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe OtapSuotaDialog.DelegateProxy GetOtapSuotaHandlerTarget(OtapSuotaProxyHandle* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (OtapSuotaDialog.DelegateProxy)gCHandle.Target;
    }

    internal static unsafe FormOtapSuota GetOtapSuotaFormOf(OtapSuotaFormHost* self)
    {
        // The host object is read at the same +264 offset as the dialog, so it must have the form
        // slot in the same place.
        return GetOtapSuotaForm((OtapSuotaFormHandle*)((byte*)self + 264));
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe OtapSuotaFormHandle* AllocOtapSuotaForm(OtapSuotaFormHandle* self)
    {
        // Empty handle for the update form; every GetOtapSuotaForm call in the handlers above
        // reads the target stored in it later.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }
}
