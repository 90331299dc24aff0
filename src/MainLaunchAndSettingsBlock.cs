/*
 * Wires the main launch window's menu items and buttons to handlers. It also manages the GC
 * handles through which pointer-based structures hold managed forms and closures, and it reads and
 * writes a fixed-layout settings block through byte offsets. Each handle slot is a 32-bit int: an
 * Alloc method fills it with a handle whose target is null, a Set method points it at an object,
 * Get methods read the target back, and Free releases the handle and writes 0.
 * WireMainLaunchEvents finds the form through such a slot at view offset 264, and a shared event
 * closure through a slot inside the holder at offset 328. The settings block has a header at 14 to
 * 17 (device type, update mode, sub-mode, level), settings from 18 to 2594, then ints for a
 * modified flag at 2595, a status at 2599 and an aux value at 2603, and a text field at 2607.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Every subscription asks GetEventClosure for its target, so the first call creates one
    /// EventClosure for this view and the other fifteen reuse it. The closure slot at holder offset
    /// 4 must already hold an allocated handle before this runs.
    /// </summary>
    internal static unsafe void WireMainLaunchEvents(MainLaunchView* view)
    {
        ClosureHolder* holder = (ClosureHolder*)((nint)view + 328);
        // The form comes from the slot at offset 264, the same offset GetHostMainForm reads, so
        // SetMainFormHandle must have stored the form there before wiring.
        WD_ZS10_FORM.FormMainLaunch form = GetMainForm((MainFormHandle*)((nint)view + 264));
        form.FileToolStripMenuItem.DropDownOpening += new EventHandler(GetEventClosure(holder, view).OnFileDropDownOpening);
        form.FileToolStripMenuItem.DropDownClosed += new EventHandler(GetEventClosure(holder, view).OnFileDropDownClosed);
        form.FileExitToolStripMenuItem.Click += new EventHandler(GetEventClosure(holder, view).OnFileExitClick);
        form.OptionLanguageToolStripMenuItem.Click += new EventHandler(GetEventClosure(holder, view).OnOptionLanguageClick);
        form.OptionServiceToolStripMenuItem.Click += new EventHandler(GetEventClosure(holder, view).OnOptionServiceClick);
        form.OptionCountryToolStripMenuItem.Click += new EventHandler(GetEventClosure(holder, view).OnOptionCountryClick);
        form.HelpHelpToolStripMenuItem.Click += new EventHandler(GetEventClosure(holder, view).OnHelpHelpClick);
        form.HelpVersionToolStripMenuItem.Click += new EventHandler(GetEventClosure(holder, view).OnHelpVersionClick);
        form.BtnSystemSet.Click += new EventHandler(GetEventClosure(holder, view).OnSystemSetClick);
        form.BtnTerminalSet.Click += new EventHandler(GetEventClosure(holder, view).OnTerminalSetClick);
        form.BtnLogDisplay.Click += new EventHandler(GetEventClosure(holder, view).OnLogDisplayClick);
        form.BtnConnectConfirm.Click += new EventHandler(GetEventClosure(holder, view).OnConnectConfirmClick);
        form.BtnRadioOtap.Click += new EventHandler(GetEventClosure(holder, view).OnRadioOtapClick);
        form.BtnFirmUpdate.Click += new EventHandler(GetEventClosure(holder, view).OnFirmUpdateClick);
        form.BtnTestMode.Click += new EventHandler(GetEventClosure(holder, view).OnTestModeClick);
        form.BtnExit.Click += new EventHandler(GetEventClosure(holder, view).OnExitClick);
    }

    /// <summary>
    /// These click handlers forward only the view; sender and e are never read.
    /// </summary>
    internal static unsafe void HandleTestModeClick(MainLaunchView* view, object sender, EventArgs e)
    {
        OpenTestMode(view);
    }

    internal static unsafe void HandleConnectConfirmClick(MainLaunchView* view, object sender, EventArgs e)
    {
        OpenConnectStatus(view);
    }

    internal static unsafe void HandleLogDisplayClick(MainLaunchView* view, object sender, EventArgs e)
    {
        OpenLogDisplay(view);
    }

    internal static unsafe void HandleSystemSetClick(MainLaunchView* view, object sender, EventArgs e)
    {
        OpenSystemSet(view);
    }

    internal static unsafe void HandleOptionServiceClick(MainLaunchView* view, object sender, EventArgs e)
    {
        OpenServicePasswordDialog(view);
    }

    internal static unsafe void HandleOptionLanguageClick(MainLaunchView* view, object sender, EventArgs e)
    {
        OpenLanguageDialog(view);
    }

    internal static unsafe void HandleFileExitClick(MainLaunchView* view, object sender, EventArgs e)
    {
        CloseMainWindow(view);
    }

    /// <summary>
    /// Offset 312 works as a flag: it is 1 after the File menu closes and 0 once it starts opening,
    /// which HandleFileDropDownOpening sets.
    /// </summary>
    internal static unsafe void HandleFileDropDownClosed(MainLaunchView* view, object sender, EventArgs e)
    {
        *(int*)((nint)view + 312) = 1;
    }

    internal static unsafe void HandleFileDropDownOpening(MainLaunchView* view, object sender, EventArgs e)
    {
        *(int*)((nint)view + 312) = 0;
    }

    /// <summary>
    /// flags is not read; all teardown is done by CallDefault.
    /// </summary>
    internal static unsafe void DestroyMainLaunchView(MainLaunchView* view, uint flags)
    {
        CallDefault((NativeObject*)view);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMainFormHandle(MainFormHandle* handle)
    {
        // Frees the handle named by the slot and writes 0 back, so the slot no longer names a
        // handle and must not be read as one afterwards.
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        gcHandle.Free();
        *(int*)handle = 0;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ControlHandle* AllocControlHandle(ControlHandle* handle)
    {
        // Creates a handle with a null target and stores its value as a 32-bit int in the slot;
        // SetControlHandle later points it at a control, and the same slot pointer is returned for
        // chaining.
        IntPtr allocated = (IntPtr)GCHandle.Alloc(null);
        *(int*)handle = allocated.ToInt32();
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeControlHandle(ControlHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        gcHandle.Free();
        *(int*)handle = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ControlHandle* SetControlHandle(ControlHandle* handle, Control control)
    {
        // Only the target changes; the handle value in the slot stays the same, so anyone reading
        // the slot sees the new control.
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        gcHandle.Target = control;
        return handle;
    }

    /// <summary>
    /// Lazy creation: while the slot's target is null, a closure bound to this view is stored;
    /// later calls return that stored closure even if a different view is passed.
    /// </summary>
    internal static unsafe MainLaunchView.EventClosure GetEventClosure(ClosureHolder* holder, MainLaunchView* view)
    {
        ClosureHandle* closureHandle = (ClosureHandle*)((nint)holder + 4);
        if (GetClosure(closureHandle) == null)
        {
            SetClosureHandle(closureHandle, new MainLaunchView.EventClosure(view));
        }
        return GetClosure(closureHandle);
    }

    /// <summary>
    /// Same slot pattern as the control handles, here for the event closure used by
    /// GetEventClosure.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ClosureHandle* AllocClosureHandle(ClosureHandle* handle)
    {
        IntPtr allocated = (IntPtr)GCHandle.Alloc(null);
        *(int*)handle = allocated.ToInt32();
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeClosureHandle(ClosureHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        gcHandle.Free();
        *(int*)handle = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ClosureHandle* SetClosureHandle(ClosureHandle* handle, MainLaunchView.EventClosure closure)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        gcHandle.Target = closure;
        return handle;
    }

    [SecuritySafeCritical]
    internal static unsafe MainLaunchView.EventClosure GetClosure(ClosureHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        return (MainLaunchView.EventClosure)gcHandle.Target;
    }

    /// <summary>
    /// Reads the same target as GetClosure and, unlike GetEventClosure, never creates a closure
    /// when the target is null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MainLaunchView.EventClosure PeekClosure(ClosureHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        return (MainLaunchView.EventClosure)gcHandle.Target;
    }

    /// <summary>
    /// Offset 264 matches WireMainLaunchEvents, so a host and a view keep their form slot at the
    /// same position.
    /// </summary>
    internal static unsafe WD_ZS10_FORM.FormMainLaunch GetHostMainForm(MainLaunchHost* host)
    {
        return GetMainForm((MainFormHandle*)((nint)host + 264));
    }

    /// <summary>
    /// host is not read; the table comes from GetMainLaunchResourceTable.
    /// </summary>
    internal static unsafe ResourceTable* GetHostResources(MainLaunchHost* host)
    {
        return GetMainLaunchResourceTable();
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe MainFormHandle* AllocMainFormHandle(MainFormHandle* handle)
    {
        IntPtr allocated = (IntPtr)GCHandle.Alloc(null);
        *(int*)handle = allocated.ToInt32();
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe MainFormHandle* SetMainFormHandle(MainFormHandle* handle, WD_ZS10_FORM.FormMainLaunch form)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        gcHandle.Target = form;
        return handle;
    }

    [SecuritySafeCritical]
    internal static unsafe WD_ZS10_FORM.FormMainLaunch GetMainForm(MainFormHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        return (WD_ZS10_FORM.FormMainLaunch)gcHandle.Target;
    }

    /// <summary>
    /// Returns the same GetDialogMessageMap result as GetSplashEngState.
    /// </summary>
    internal static unsafe ModuleState* GetSplashState()
    {
        return GetDialogMessageMap();
    }

    internal static unsafe void DestroySplashView(SplashView* view)
    {
        DestroyDialog((NativeObject*)view);
    }

    /// <summary>
    /// Neither scope nor item is read, so this call has no effect.
    /// </summary>
    internal static unsafe void ReleaseSplashResource(SplashResourceScope* scope, ResourceItem* item)
    {
    }

    /// <summary>
    /// scope is not read.
    /// </summary>
    internal static unsafe ResourceTable* GetSplashResources(SplashResourceScope* scope)
    {
        return GetSplashResourceTable();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeSplashHandle(SplashHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Same slot pattern as the other handles: allocate with a null target, then SetSplashHandle
    /// stores the splash form and GetSplash reads it.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe SplashHandle* AllocSplashHandle(SplashHandle* handle)
    {
        IntPtr allocated = (IntPtr)GCHandle.Alloc(null);
        *(int*)handle = allocated.ToInt32();
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe SplashHandle* SetSplashHandle(SplashHandle* handle, WD_ZS10_FORM.FormSplash form)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        gcHandle.Target = form;
        return handle;
    }

    [SecuritySafeCritical]
    internal static unsafe WD_ZS10_FORM.FormSplash GetSplash(SplashHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        return (WD_ZS10_FORM.FormSplash)gcHandle.Target;
    }

    /// <summary>
    /// Same source as GetSplashState, so both splash views share one map.
    /// </summary>
    internal static unsafe ModuleState* GetSplashEngState()
    {
        return GetDialogMessageMap();
    }

    internal static unsafe void DestroySplashEngView(SplashEngView* view)
    {
        DestroyDialog((NativeObject*)view);
    }

    /// <summary>
    /// Neither argument is read, so this call has no effect.
    /// </summary>
    internal static unsafe void ReleaseSplashEngResource(SplashEngResourceScope* scope, ResourceItem* item)
    {
    }

    internal static unsafe ResourceTable* GetSplashEngResources(SplashEngResourceScope* scope)
    {
        return GetSplashEngResourceTable();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeSplashEngHandle(SplashEngHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Same slot pattern as the splash handles, holding the FormSplashEng instead.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe SplashEngHandle* AllocSplashEngHandle(SplashEngHandle* handle)
    {
        IntPtr allocated = (IntPtr)GCHandle.Alloc(null);
        *(int*)handle = allocated.ToInt32();
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe SplashEngHandle* SetSplashEngHandle(SplashEngHandle* handle, WD_ZS10_FORM.FormSplashEng form)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        gcHandle.Target = form;
        return handle;
    }

    [SecuritySafeCritical]
    internal static unsafe WD_ZS10_FORM.FormSplashEng GetSplashEng(SplashEngHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)handle);
        return (WD_ZS10_FORM.FormSplashEng)gcHandle.Target;
    }

    /// <summary>
    /// Taking &amp;OnModuleExit gives a static function pointer, so no delegate object is created
    /// for AtExit.
    /// </summary>
    internal static unsafe void RegisterModuleCallback()
    {
        AtExit((delegate*<void>)(&OnModuleExit));
    }

    /// <summary>
    /// ResetSettingsToDefaults writes only 18 to 2594, 2595 and 2603, so the status at 2599 and the
    /// header bytes need their own writes here.
    /// </summary>
    internal static unsafe clsUIProperty_Def_Upd_Mode* InitUiProperty(clsUIProperty_Def_Upd_Mode* property)
    {
        byte* data = (byte*)property;
        *(int*)(data + 2599) = 0;
        // Starts as device type 16 with update mode, sub-mode and level all 0, matching what
        // SetDeviceType(16) would give. The status at 2599 is zeroed before ResetSettingsToDefaults runs.
        data[14] = 16;
        data[15] = 0;
        data[16] = 0;
        data[17] = 0;
        ResetSettingsToDefaults(property);
        // The four-character field at 2607 lies beyond every range the reset writes, so filling it
        // after the reset keeps the GetLocaleInfo result.
        GetLocaleInfo(1024u, 14u, (char*)(data + 2607), 4);
        return property;
    }

    internal static unsafe void DestroyUiProperty(clsUIProperty_Def_Upd_Mode* property)
    {
    }

    /// <summary>
    /// Reads the int at 2599, which InitUiProperty sets to 0.
    /// </summary>
    internal static unsafe int GetStatus(clsUIProperty_Def_Upd_Mode* property)
    {
        return *(int*)((nint)property + 2599);
    }

    /// <summary>
    /// Lowers the flag that NormalizeSettings and the option setters raise when a byte changes.
    /// </summary>
    internal static unsafe void ClearModified(clsUIProperty_Def_Upd_Mode* property)
    {
        *(int*)((nint)property + 2595) = 0;
    }

    internal static unsafe int IsModified(clsUIProperty_Def_Upd_Mode* property)
    {
        return *(int*)((nint)property + 2595);
    }

    internal static unsafe byte GetDeviceType(clsUIProperty_Def_Upd_Mode* property)
    {
        return *(byte*)((nint)property + 14);
    }

    /// <summary>
    /// Types 16, 17 and 18 also set update mode to 0, 1 and 2. Any other type keeps the current
    /// update mode; for example, SetDeviceType(20) changes only byte 14. None of the header setters
    /// touch the modified flag.
    /// </summary>
    internal static unsafe void SetDeviceType(clsUIProperty_Def_Upd_Mode* property, byte deviceType)
    {
        byte* data = (byte*)property;
        switch (deviceType)
        {
            case 16:
                data[15] = 0;
                break;
            case 17:
                data[15] = 1;
                break;
            case 18:
                data[15] = 2;
                break;
        }
        data[14] = deviceType;
    }

    internal static unsafe byte GetUpdateMode(clsUIProperty_Def_Upd_Mode* property)
    {
        return *(byte*)((nint)property + 15);
    }

    internal static unsafe void SetUpdateMode(clsUIProperty_Def_Upd_Mode* property, byte mode)
    {
        *(byte*)((nint)property + 15) = mode;
    }

    internal static unsafe byte GetSubMode(clsUIProperty_Def_Upd_Mode* property)
    {
        return *(byte*)((nint)property + 16);
    }

    internal static unsafe byte GetLevel(clsUIProperty_Def_Upd_Mode* property)
    {
        return *(byte*)((nint)property + 17);
    }

    internal static unsafe void SetSubMode(clsUIProperty_Def_Upd_Mode* property, byte subMode)
    {
        *(byte*)((nint)property + 16) = subMode;
    }

    /// <summary>
    /// Only 0 to 3 are kept; any larger value stores 0, so SetLevel(5) leaves level 0.
    /// </summary>
    internal static unsafe void SetLevel(clsUIProperty_Def_Upd_Mode* property, byte level)
    {
        if (3u >= level)
            *(byte*)((nint)property + 17) = level;
        else
            *(byte*)((nint)property + 17) = 0;
    }

    /// <summary>
    /// 5 for device type 18, otherwise 0; GetTypeOffsetAlt computes the same value.
    /// </summary>
    internal static unsafe int GetTypeOffset(clsUIProperty_Def_Upd_Mode* property)
    {
        return 18 != *(byte*)((nint)property + 14) ? 0 : 5;
    }

    /// <summary>
    /// Returns 1 only when device type is 18 and sub-mode is nonzero; for any other type, sub-mode
    /// is ignored.
    /// </summary>
    internal static unsafe int IsSubModeActive(clsUIProperty_Def_Upd_Mode* property)
    {
        byte* data = (byte*)property;
        if (18 != data[14])
            return 0;
        return 0 != data[16] ? 1 : 0;
    }

    internal static unsafe int GetTypeOffsetAlt(clsUIProperty_Def_Upd_Mode* property)
    {
        return 18 != *(byte*)((nint)property + 14) ? 0 : 5;
    }

    /// <summary>
    /// property is not read; bytes 0 to 16 of the config are written, with the two-byte field at 9
    /// set to 60 and the others at 7, 11 and 13 set to 0.
    /// </summary>
    internal static unsafe void SetDefaultCommonConfig(clsUIProperty_Def_Upd_Mode* property, tagCOMMON_CONFIG* config)
    {
        byte* data = (byte*)config;
        data[0] = 0;
        data[1] = 0;
        data[2] = 0;
        data[3] = 0;
        data[4] = 2;
        data[5] = 2;
        data[6] = 0;
        *(short*)(data + 7) = 0;
        *(short*)(data + 9) = 60;
        *(short*)(data + 11) = 0;
        *(short*)(data + 13) = 0;
        // Masking with 240 clears the low four bits and keeps the high four; for example, 90
        // becomes 80.
        data[15] &= 240;
        data[16] = 4;
    }

    /// <summary>
    /// Only bytes 6 and 8 depend on device type: type 18 gives 0 and 0, any other type gives 2 and
    /// 4.
    /// </summary>
    internal static unsafe void SetDefaultDisplayMode(clsUIProperty_Def_Upd_Mode* property, tagDISP_MODE* mode)
    {
        byte* source = (byte*)property;
        byte* data = (byte*)mode;
        data[0] = 10;
        data[1] = 0;
        data[2] = 0;
        data[3] = 0;
        *(short*)(data + 4) = 0;
        data[6] = (byte)(18 == source[14] ? 0 : 2);
        data[7] = 0;
        data[8] = (byte)(18 == source[14] ? 0 : 4);
        // OR sets the low four bits of byte 9 and the low three bits of byte 11 and keeps their
        // upper bits, so these two bytes are not fully reset.
        data[9] |= 15;
        data[10] = 0;
        data[11] |= 7;
        // Bytes 12 to 17 get the same values that ResetDisplayModeTail writes.
        data[12] = 0;
        data[13] = 0;
        data[14] = 1;
        data[15] = 0;
        data[16] = 0;
        data[17] = 0;
    }

    /// <summary>
    /// Resets only bytes 12 to 17 and leaves 0 to 11 as they are; property is not read.
    /// </summary>
    internal static unsafe void ResetDisplayModeTail(clsUIProperty_Def_Upd_Mode* property, tagDISP_MODE* mode)
    {
        byte* data = (byte*)mode;
        data[12] = 0;
        data[13] = 0;
        data[14] = 1;
        data[15] = 0;
        data[16] = 0;
        data[17] = 0;
    }

    /// <summary>
    /// Writes 25 bytes: byte 2 is 2, bytes 0, 14 and 16 are 0, and every other byte is 1.
    /// </summary>
    internal static unsafe void SetDefaultFlashData(clsUIProperty_Def_Upd_Mode* property, FLASH_DAT_TYPE* flash)
    {
        byte* data = (byte*)flash;
        data[0] = 0;
        data[2] = 2;
        data[1] = 1;
        data[3] = 1;
        data[4] = 1;
        data[5] = 1;
        data[6] = 1;
        data[7] = 1;
        data[8] = 1;
        data[9] = 1;
        data[10] = 1;
        data[11] = 1;
        data[12] = 1;
        data[13] = 1;
        data[14] = 0;
        data[15] = 1;
        data[16] = 0;
        data[17] = 1;
        data[18] = 1;
        data[19] = 1;
        data[20] = 1;
        data[21] = 1;
        data[22] = 1;
        data[23] = 1;
        data[24] = 1;
    }

    /// <summary>
    /// The channel base steps by one byte, so the writes interleave: index 0 writes bytes 0, 3 and
    /// 6, index 1 writes 1, 4 and 7, and index 2 writes 2, 5 and 8. The result is bytes 0 to 2 = 2,
    /// 3 to 5 = 82 and 6 to 8 = 3, followed by byte 9 = 0.
    /// </summary>
    internal static unsafe void SetDefaultDisplayChannels(clsUIProperty_Def_Upd_Mode* property, DISP_CH_TYPE* channels)
    {
        byte* data = (byte*)channels;
        for (byte index = 0; index < 3; index++)
        {
            byte* channel = data + index;
            channel[0] = 2;
            channel[3] = 82;
            channel[6] = 3;
        }
        data[9] = 0;
    }

    /// <summary>
    /// The int at 2603 is also cleared by ResetSettingsToDefaults.
    /// </summary>
    internal static unsafe void SetAuxValue(clsUIProperty_Def_Upd_Mode* property, int value)
    {
        *(int*)((nint)property + 2603) = value;
    }

    internal static unsafe int GetAuxValue(clsUIProperty_Def_Upd_Mode* property)
    {
        return *(int*)((nint)property + 2603);
    }

    /// <summary>
    /// Returns 0 when byte 90 is 2, or when any of six 7-byte entries has 5 at 106+7i and 2 at
    /// 111+7i (entry 2, for example, checks bytes 120 and 125). Otherwise it returns 1.
    /// SetRestrictMode(1) clears the value 2 from those same bytes.
    /// </summary>
    internal static unsafe int HasNoPendingEntry(clsUIProperty_Def_Upd_Mode* property)
    {
        byte* data = (byte*)property;
        if (2 == data[90])
            return 0;
        for (byte index = 0; index < 6; index++)
        {
            byte* entry = data + index * 7;
            if (5 == entry[106] && 2 == entry[111])
                return 0;
        }
        return 1;
    }

    internal static unsafe void NormalizeSettings(clsUIProperty_Def_Upd_Mode* property)
    {
        byte* data = (byte*)property;
        byte selector = data[100];
        // Selector 0 or 1 is always allowed. Selector 2 is allowed only for device type 17, or for
        // type 16 with update mode 1. Anything else, such as 3, becomes 0.
        bool allowed = selector <= 1;
        if (selector == 2)
        {
            byte deviceType = data[14];
            allowed = 17 == deviceType || 16 == deviceType && 1 == data[15];
        }
        if (!allowed)
            data[100] = 0;

        selector = data[100];
        // A surviving selector of 1 or 2 has its dependent bytes reset and is then set back to 0,
        // so byte 100 is always 0 after this block. This block never raises the modified flag.
        if (0 != selector)
        {
            if (1 == selector)
            {
                if (0 != data[101])
                    data[101] = 0;
            }
            else if (2 == selector)
            {
                if (1 != data[102])
                    data[102] = 1;
                if (0 != data[103])
                    data[103] = 0;
            }
            if (0 != data[104])
                data[104] = 0;
            if (0 != data[105])
                data[105] = 0;
            data[100] = 0;
        }

        // In each 14-byte group, code 11 clears the byte two after the code. Code 12 sets the byte
        // three after to 1 and the byte four after to 0. The flag rises only when a byte actually
        // changes, and other codes leave the group untouched. Example: 113 = 12, 116 = 0 and 117 =
        // 0 give 116 = 1, flag 1, 113 = 0.
        byte first = data[113];
        if (11 == first)
        {
            if (0 != data[115])
            {
                data[115] = 0;
                *(int*)(data + 2595) = 1;
            }
            data[113] = 0;
        }
        else if (12 == first)
        {
            if (1 != data[116])
            {
                data[116] = 1;
                *(int*)(data + 2595) = 1;
            }
            if (0 != data[117])
            {
                data[117] = 0;
                *(int*)(data + 2595) = 1;
            }
            data[113] = 0;
        }

        // Same rule for the group at 127, with its code also reset to 0.
        byte second = data[127];
        if (11 == second)
        {
            if (0 != data[129])
            {
                data[129] = 0;
                *(int*)(data + 2595) = 1;
            }
            data[127] = 0;
        }
        else if (12 == second)
        {
            if (1 != data[130])
            {
                data[130] = 1;
                *(int*)(data + 2595) = 1;
            }
            if (0 != data[131])
            {
                data[131] = 0;
                *(int*)(data + 2595) = 1;
            }
            data[127] = 0;
        }

        // Same rule for the group at 141, except that the code becomes 10 instead of 0.
        byte third = data[141];
        if (11 == third)
        {
            if (0 != data[143])
            {
                data[143] = 0;
                *(int*)(data + 2595) = 1;
            }
            data[141] = 10;
        }
        else if (12 == third)
        {
            if (1 != data[144])
            {
                data[144] = 1;
                *(int*)(data + 2595) = 1;
            }
            if (0 != data[145])
            {
                data[145] = 0;
                *(int*)(data + 2595) = 1;
            }
            data[141] = 10;
        }
    }

    /// <summary>
    /// Entries are 22 bytes apart, starting at 219. Index 107 starts at 2573, and its 22-byte
    /// stride ends just before the modified flag at 2595. Index 108 or more returns null.
    /// </summary>
    internal static unsafe DISP_RES_TYPE* GetDisplayResource(clsUIProperty_Def_Upd_Mode* property, ushort index)
    {
        if (108u > index)
            return (DISP_RES_TYPE*)((nint)property + index * 22 + 219);
        return null;
    }

    /// <summary>
    /// Six 27-byte entries start at the same offset 219, so this view covers the same bytes as the
    /// first display resources; index 6 or more returns null.
    /// </summary>
    internal static unsafe tagCMM_MODE* GetCommMode(clsUIProperty_Def_Upd_Mode* property, ushort index)
    {
        if (6u > index)
            return (tagCMM_MODE*)((nint)property + index * 27 + 219);
        return null;
    }

    internal static unsafe int GetSlotCount(clsUIProperty_Def_Upd_Mode* property)
    {
        byte* data = (byte*)property;
        int count = 4;
        // The default is 4 slots, and it is kept whenever update mode is 1. Type 16 drops to 2 if
        // byte 37 is 1. Other types with byte 37 set to 1 get 2, or 1 when CountExtVoiceChannelsInMode3Or4 is nonzero.
        // Otherwise the count is 4 minus CountExtVoiceChannelsInMode3Or4, e.g. CountExtVoiceChannelsInMode3Or4 = 1 gives 3.
        if (1 != data[15])
        {
            if (16 == data[14])
            {
                if (1 == data[37])
                    count = 2;
            }
            else if (1 == data[37])
            {
                count = 2;
                // Byte 37 is the value GetSecondaryOption returns.
                if (0 != CountExtVoiceChannelsInMode3Or4(property))
                    count = 1;
            }
            else
            {
                count = 4 - CountExtVoiceChannelsInMode3Or4(property);
            }
        }
        return count;
    }

    internal static unsafe byte GetPrimaryOption(clsUIProperty_Def_Upd_Mode* property)
    {
        return *(byte*)((nint)property + 35);
    }

    /// <summary>
    /// The modified flag rises only on an actual change; writing the current value leaves it alone.
    /// </summary>
    internal static unsafe void SetPrimaryOption(clsUIProperty_Def_Upd_Mode* property, byte option)
    {
        byte* data = (byte*)property;
        if (data[35] != option)
        {
            data[35] = option;
            *(int*)(data + 2595) = 1;
        }
    }

    /// <summary>
    /// Always returns 1 without reading property; GetSupportFlagAlt does the same.
    /// </summary>
    internal static unsafe int GetSupportFlag(clsUIProperty_Def_Upd_Mode* property)
    {
        return 1;
    }

    /// <summary>
    /// Update mode 2 gives 0; any other mode, including 0, gives 5.
    /// </summary>
    internal static unsafe int GetUpdateOffset(clsUIProperty_Def_Upd_Mode* property)
    {
        return 2 != *(byte*)((nint)property + 15) ? 5 : 0;
    }

    internal static unsafe byte GetRestrictMode(clsUIProperty_Def_Upd_Mode* property)
    {
        return *(byte*)((nint)property + 36);
    }

    /// <summary>
    /// Nothing happens unless the value changes. Switching to mode 1 also replaces every 2 at byte
    /// 90 and at the six bytes 111+7i with 0, so HasNoPendingEntry then returns 1. Any change
    /// raises the modified flag.
    /// </summary>
    internal static unsafe void SetRestrictMode(clsUIProperty_Def_Upd_Mode* property, byte mode)
    {
        byte* data = (byte*)property;
        if (data[36] != mode)
        {
            data[36] = mode;
            if (1 == mode)
            {
                if (2 == data[90])
                    data[90] = 0;
                for (byte index = 0; index < 6; index++)
                {
                    byte* entry = data + index * 7 + 111;
                    if (2 == *entry)
                        *entry = 0;
                }
            }
            *(int*)(data + 2595) = 1;
        }
    }

    internal static unsafe int GetSupportFlagAlt(clsUIProperty_Def_Upd_Mode* property)
    {
        return 1;
    }

    /// <summary>
    /// Modes 0 and 2 give 0; any other mode gives 5, so mode 1 gives 5, whereas GetUpdateOffset
    /// gives 5 for mode 0.
    /// </summary>
    internal static unsafe int GetModeOffset(clsUIProperty_Def_Upd_Mode* property)
    {
        byte mode = *(byte*)((nint)property + 15);
        if (0 == mode)
            return 0;
        return 2 != mode ? 5 : 0;
    }

    internal static unsafe byte GetSecondaryOption(clsUIProperty_Def_Upd_Mode* property)
    {
        return *(byte*)((nint)property + 37);
    }

    /// <summary>
    /// Returns GetSlotCount unchanged.
    /// </summary>
    internal static unsafe int g7(clsUIProperty_Def_Upd_Mode* property)
    {
        return GetSlotCount(property);
    }

    internal static unsafe void NormalizeSettingsBlock(clsUIProperty_Def_Upd_Mode* property)
    {
        // Forwards to NormalizeSettings with no extra steps.
        NormalizeSettings(property);
    }

    internal static unsafe int CheckNoPendingEntry(clsUIProperty_Def_Upd_Mode* property)
    {
        // Forwards to HasNoPendingEntry, so 1 means no entry is pending.
        return HasNoPendingEntry(property);
    }

    // Defaults after the header: every setting 0, except the fields whose repairing getters or
    // clamps name another default (102 -> 1 by GetButtonTBBroad, 159 -> 1 by GetVolumeResume, 193 -> 1 by bj, 157/168/200+i
    // have minimum 1, 88 minimum 5 by ae, 166 minimum 30 by e); not modified, aux value 0.
    internal static unsafe void ResetSettingsToDefaults(clsUIProperty_Def_Upd_Mode* property)
    {
        byte* data = (byte*)property;
        // The loop stops before 2595, so the header at 14 to 17, the status at 2599 and the text
        // at 2607 keep their values; the flag and the aux value are written separately below.
        for (int offset = 18; offset < 2595; offset++)
        {
            data[offset] = 0;
        }
        data[102] = 1;
        data[159] = 1;
        data[193] = 1;
        data[157] = 1;
        data[168] = 1;
        data[200] = 1;
        data[201] = 1;
        data[202] = 1;
        data[88] = 5;
        data[166] = 30;
        *(int*)(data + 2595) = 0;
        *(int*)(data + 2603) = 0;
    }
}
