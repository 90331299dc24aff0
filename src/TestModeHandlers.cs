/*
 * Drives a test-mode dialog that sends settings and commands to a connected unit through
 * RequestDevice and shows the results in its controls. The Init* methods fill the combos, set the
 * number boxes' ranges and subscribe each control to a handler that captures the TestMode.
 * InitializeSettings or a model read supplies the stored values, which SelectComboValues and the
 * Update* methods then put on the controls. For a device command a handler greys the dialog with
 * DisableControls and runs the exchange. It records a new RF or MM test status only when
 * RequestDevice returns 1, then rebuilds the enabled states with UpdateControlGroups. Those states
 * follow RfTestStatus, MmTestStatus and RfTestFunction, and most controls are addressed by their
 * GetControl index.
 */
using System;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    /// <summary>
    /// Static, so one value is shared by every TestMode; in this file only SetStoredValue writes
    /// it.
    /// </summary>
    private static int storedValue;

    internal static void BtnRfTestStart_Click(TestMode testMode, object sender, EventArgs e)
    {
        // Function 17 uses the special start, whose reply also carries the unit's current tuning
        // value; every other function uses the plain start command.
        if (17 == testMode.RfTestFunction)
        {
            ExecuteSpecialRfTest(testMode);
        }
        else
        {
            ExecuteRfTest(testMode);
        }
        // After a successful start, Stop is the enabled RF button, so focus lands on it. If the
        // start failed, Stop stays disabled, and a disabled control does not take focus.
        testMode.Form.BtnRfTestStop.Focus();
    }

    /// <summary>
    /// Same steps as the Start button's handler, for callers that have no click event.
    /// </summary>
    internal static void StartRfTest(TestMode testMode)
    {
        if (17 == testMode.RfTestFunction)
        {
            ExecuteSpecialRfTest(testMode);
        }
        else
        {
            ExecuteRfTest(testMode);
        }
        testMode.Form.BtnRfTestStop.Focus();
    }

    internal static void BtnRfTestStop_Click(TestMode testMode, object sender, EventArgs e)
    {
        StopRfTest(testMode);
    }

    internal static void BtnRfTestApply_Click(TestMode testMode, object sender, EventArgs e)
    {
        ApplyRfTest(testMode);
    }

    internal static void BtnModelRead_Click(TestMode testMode, object sender, EventArgs e)
    {
        ReadModel(testMode);
    }

    internal static void BtnModelWrite_Click(TestMode testMode, object sender, EventArgs e)
    {
        WriteModel(testMode);
    }

    internal static void BtnMmTestStart_Click(TestMode testMode, object sender, EventArgs e)
    {
        StartMmTest(testMode);
    }

    internal static void BtnMmTestStop_Click(TestMode testMode, object sender, EventArgs e)
    {
        StopMmTest(testMode);
    }

    internal static void BtnMemTestRead_Click(TestMode testMode, object sender, EventArgs e)
    {
        ReadMemTest(testMode);
    }

    /// <summary>
    /// Maps a fixed index to a control: 0-1 mode, 2-11 the slot label/combo pairs, 12-16 the RF
    /// current and tuning labels and box, 17-19 RF Start, Stop and Apply, 20-21 model read/write,
    /// 22-23 MM start/stop, 24-25 memory read/write, and 26 init/reset. The Update*Group ranges
    /// rely on this numbering, so moving a case changes what they enable. Any other index gives
    /// null, which SetControlsEnabled skips.
    /// </summary>
    internal static Control GetControl(TestMode testMode, int index)
    {
        FormTestMode form = testMode.Form;
        Control control;
        switch (index)
        {
            case 0:
            {
                control = form.LblModeDectMode;
                break;
            }
            case 1:
            {
                control = form.CbModeDectMode;
                break;
            }
            case 2:
            {
                control = form.LblSlotChNum;
                break;
            }
            case 3:
            {
                control = form.CbSlotChNum;
                break;
            }
            case 4:
            {
                control = form.LblSlotOutputControl;
                break;
            }
            case 5:
            {
                control = form.CbSlotOutputControl;
                break;
            }
            case 6:
            {
                control = form.LblSlotAnntena;
                break;
            }
            case 7:
            {
                control = form.CbSlotAnntena;
                break;
            }
            case 8:
            {
                control = form.LblSlotTransmitData;
                break;
            }
            case 9:
            {
                control = form.CbSlotTransmitData;
                break;
            }
            case 10:
            {
                control = form.LblSlotSlotLen;
                break;
            }
            case 11:
            {
                control = form.CbSlotSlotLen;
                break;
            }
            case 12:
            {
                control = form.LblRfTestCurrentValue;
                break;
            }
            case 13:
            {
                control = form.LblRfTestCurrentValueDisp;
                break;
            }
            case 14:
            {
                control = form.LblRfTestTuningValue;
                break;
            }
            case 15:
            {
                control = form.NudRfTestTuningValueDisp;
                break;
            }
            case 16:
            {
                control = form.LblRfTestTuningValueDisp;
                break;
            }
            case 17:
            {
                control = form.BtnRfTestStart;
                break;
            }
            case 18:
            {
                control = form.BtnRfTestStop;
                break;
            }
            case 19:
            {
                control = form.BtnRfTestApply;
                break;
            }
            case 20:
            {
                control = form.BtnModelRead;
                break;
            }
            case 21:
            {
                control = form.BtnModelWrite;
                break;
            }
            case 22:
            {
                control = form.BtnMmTestStart;
                break;
            }
            case 23:
            {
                control = form.BtnMmTestStop;
                break;
            }
            case 24:
            {
                control = form.BtnMemTestRead;
                break;
            }
            case 25:
            {
                control = form.BtnMemTestWrite;
                break;
            }
            case 26:
            {
                control = form.BtnInitResetExecute;
                break;
            }
            default:
            {
                control = null;
                break;
            }
        }
        return control;
    }

    internal static void DisableControls(TestMode testMode)
    {
        // With bRevert false the call returns the window's current system menu, so the greyed
        // Close item stays greyed until UpdateRemainingControls reverts the menu while idle.
        NativeMethods.EnableMenuItem(NativeMethods.GetSystemMenu(testMode.WindowHandle, false), NativeMethods.SC_CLOSE, NativeMethods.MF_GRAYED);
        FormTestMode form = testMode.Form;
        // Every button, combo, identity box and number box is switched off, but the labels are
        // left as they are; UpdateControlGroups later turns back on whatever the new state allows.
        form.BtnModelRead.Enabled = false;
        form.BtnModelWrite.Enabled = false;
        form.BtnRfTestStart.Enabled = false;
        form.BtnRfTestStop.Enabled = false;
        form.BtnRfTestApply.Enabled = false;
        form.BtnMmTestStart.Enabled = false;
        form.BtnMmTestStop.Enabled = false;
        form.BtnMemTestRead.Enabled = false;
        form.BtnMemTestWrite.Enabled = false;
        form.BtnInitResetExecute.Enabled = false;
        form.BtnClose.Enabled = false;
        form.CbModeDectMode.Enabled = false;
        form.CbSlotChNum.Enabled = false;
        form.CbSlotSlotLen.Enabled = false;
        form.CbSlotOutputControl.Enabled = false;
        form.CbSlotAnntena.Enabled = false;
        form.CbSlotTransmitData.Enabled = false;
        form.CbRfTestFunction.Enabled = false;
        form.CbMmTestFunction.Enabled = false;
        form.CbMemTestDevice.Enabled = false;
        form.CbInitResetFunction.Enabled = false;
        form.TxtRfpiDisp.Enabled = false;
        form.TxtIpeiDisp.Enabled = false;
        form.NudMemTestAddress.Enabled = false;
        form.NudMemTestData.Enabled = false;
        // Refresh repaints these inputs at once instead of waiting for the next paint message, so
        // they look greyed before the exchange that follows; the buttons are not refreshed here.
        form.CbModeDectMode.Refresh();
        form.CbSlotChNum.Refresh();
        form.CbSlotSlotLen.Refresh();
        form.CbSlotOutputControl.Refresh();
        form.CbSlotAnntena.Refresh();
        form.CbSlotTransmitData.Refresh();
        form.CbRfTestFunction.Refresh();
        form.CbMmTestFunction.Refresh();
        form.CbMemTestDevice.Refresh();
        form.CbInitResetFunction.Refresh();
        form.TxtRfpiDisp.Refresh();
        form.TxtIpeiDisp.Refresh();
        form.NudMemTestAddress.Refresh();
        form.NudMemTestData.Refresh();
    }

    internal static void InitializeSettings(TestMode testMode)
    {
        // Model type 0 pairs mode 1 with channel 1, and any other model pairs mode 3 with channel
        // 4. These pairs match DectModeValues and SlotChNumValuesByDectMode, so
        // UpdateSlotChNumItems finds the stored channel in the list for its mode.
        if (0 == testMode.ModelType)
        {
            testMode.DectMode = 1;
            testMode.SlotChNum = 1;
        }
        else
        {
            testMode.DectMode = 3;
            testMode.SlotChNum = 4;
        }
        testMode.SlotLen = 0;
        testMode.SlotOutputControl = 2;
        testMode.SlotAntenna = 0;
        testMode.SlotTransmitData = 0;
        testMode.SlotOption = 0;
        testMode.RfTestFunction = 0;
        testMode.RfTestCurrentValue = 0;
        testMode.RfTestTuningValue = 0;
        // Both test statuses go back to 0, so the Update* methods lay out the idle dialog.
        testMode.RfTestStatus = 0;
        testMode.MmTestFunction = 2;
        testMode.MmTestStatus = 0;
        testMode.MemTestAddress = 0;
        testMode.MemTestData = 0;
        testMode.MemTestDevice = 1;
        // Device type 18 starts with init/reset function 2; every other device type starts with
        // function 1.
        if (18 != testMode.DeviceType)
        {
            testMode.InitResetFunction = 1;
        }
        else
        {
            testMode.InitResetFunction = 2;
        }
    }

    /// <summary>
    /// The stored settings must be in place first, because InitSlotChNum reads DectMode and
    /// SlotChNum to build and select its channel items. InitForm runs first, so the combos are
    /// DropDownList before they get items. Each Init* subscribes handlers, so a second run would
    /// call every handler twice.
    /// </summary>
    internal static void InitializeControls(TestMode testMode)
    {
        InitForm(testMode);
        InitButtons(testMode);
        InitDectMode(testMode);
        InitSlotChNum(testMode);
        InitSlotLen(testMode);
        InitSlotOutputControl(testMode);
        InitSlotAntenna(testMode);
        InitSlotTransmitData(testMode);
        InitRfTestFunction(testMode);
        InitMmTestFunction(testMode);
        InitMemTestDevice(testMode);
        InitInitResetFunction(testMode);
        InitRfpi(testMode);
        InitIpei(testMode);
        InitRfTestTuningValue(testMode);
        InitMemTestAddress(testMode);
        InitMemTestData(testMode);
    }

    /// <summary>
    /// The combos must already hold their items. A stored value with no matching item leaves that
    /// combo's selection as it was.
    /// </summary>
    internal static void SelectComboValues(TestMode testMode)
    {
        FormTestMode form = testMode.Form;
        SelectComboItem(testMode, form.CbModeDectMode, testMode.DectMode);
        SelectComboItem(testMode, form.CbSlotChNum, testMode.SlotChNum);
        SelectComboItem(testMode, form.CbSlotSlotLen, testMode.SlotLen);
        SelectComboItem(testMode, form.CbSlotOutputControl, testMode.SlotOutputControl);
        SelectComboItem(testMode, form.CbSlotAnntena, testMode.SlotAntenna);
        SelectComboItem(testMode, form.CbSlotTransmitData, testMode.SlotTransmitData);
        SelectComboItem(testMode, form.CbRfTestFunction, testMode.RfTestFunction);
        SelectComboItem(testMode, form.CbMmTestFunction, testMode.MmTestFunction);
        SelectComboItem(testMode, form.CbMemTestDevice, testMode.MemTestDevice);
        SelectComboItem(testMode, form.CbInitResetFunction, testMode.InitResetFunction);
    }

    internal static void SelectComboItem(TestMode testMode, ComboBox comboBox, byte value)
    {
        // A linear search, with the byte widened to ulong for the comparison with each item's
        // GetValue. With an empty combo or no match nothing changes; for example, DectMode 2
        // against items 1 and 3 keeps the previous selection.
        int count = comboBox.Items.Count;
        ulong expected = value;
        for (int index = 0; index < count; index++)
        {
            if (((CbDataValue)comboBox.Items[index]).GetValue == expected)
            {
                comboBox.SelectedIndex = index;
                break;
            }
        }
    }

    internal static byte GetComboValue(TestMode testMode, ComboBox comboBox)
    {
        // Needs a selected item, because with SelectedIndex -1 the Items lookup throws. Every
        // value these combos are filled with fits the byte cast.
        return (byte)((CbDataValue)comboBox.Items[comboBox.SelectedIndex]).GetValue;
    }

    /// <summary>
    ///  [変更] モード設定コンボの変更処理
    /// </summary>
    internal static void CbModeDectMode_SelectedValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        testMode.DectMode = GetComboValue(testMode, testMode.Form.CbModeDectMode);
        // The channel items depend on the mode, so they are rebuilt before a running test is sent
        // the new settings.
        UpdateSlotChNumItems(testMode);
        // RfTestStatus 1 marks a running RF test. In that case the changed setting is sent at once
        // through ExecuteRfTest, without greying the dialog; while idle the value is only stored
        // for the next Start.
        if (1 == testMode.RfTestStatus)
        {
            ExecuteRfTest(testMode);
        }
    }

    internal static void InitSlotChNum(TestMode testMode)
    {
        // Unlike the InitCombo combos, this one is filled and selected through
        // UpdateSlotChNumItems, so its items follow the stored DectMode and SlotChNum.
        testMode.Form.CbSlotChNum.SelectedValueChanged += (sender, e) => CbSlotChNum_SelectedValueChanged(testMode, sender, e);
        UpdateSlotChNumItems(testMode);
    }

    internal static void CbSlotChNum_SelectedValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        // Stores the channel; like the other slot handlers, it resends the settings only while the
        // RF test runs.
        testMode.SlotChNum = GetComboValue(testMode, testMode.Form.CbSlotChNum);
        if (1 == testMode.RfTestStatus)
        {
            ExecuteRfTest(testMode);
        }
    }

    internal static void CbSlotSlotLen_SelectedValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        testMode.SlotLen = GetComboValue(testMode, testMode.Form.CbSlotSlotLen);
        if (1 == testMode.RfTestStatus)
        {
            ExecuteRfTest(testMode);
        }
    }

    /// <summary>
    /// [変更] 出力制御コンボボックスの変更処理
    /// </summary>
    internal static void CbSlotOutputControl_SelectedValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        testMode.SlotOutputControl = GetComboValue(testMode, testMode.Form.CbSlotOutputControl);
        if (1 == testMode.RfTestStatus)
        {
            ExecuteRfTest(testMode);
        }
    }

    /// <summary>
    ///  [変更] アンテナ制御コンボボックスの変更処理
    /// </summary>
    internal static void CbSlotAnntena_SelectedValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        testMode.SlotAntenna = GetComboValue(testMode, testMode.Form.CbSlotAnntena);
        if (1 == testMode.RfTestStatus)
        {
            ExecuteRfTest(testMode);
        }
    }

    /// <summary>
    ///  [変更] データ制御コンボボックスの変更処理
    /// </summary>
    internal static void CbSlotTransmitData_SelectedValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        testMode.SlotTransmitData = GetComboValue(testMode, testMode.Form.CbSlotTransmitData);
        if (1 == testMode.RfTestStatus)
        {
            ExecuteRfTest(testMode);
        }
    }

    /// <summary>
    ///  [変更] RF送信テスト変更処理
    /// </summary>
    internal static void ChangeRfTestFunction(TestMode testMode)
    {
        testMode.RfTestFunction = GetComboValue(testMode, testMode.Form.CbRfTestFunction);
        // State 0 first enables all 27 indexed controls. The group updates that follow then switch
        // off what the new function and the test statuses exclude, so this call must come before
        // them.
        SetControlState(testMode, 0);
        // Reselecting the stored values puts each combo back on its setting. UpdateRfTestGroup
        // then enables the current and tuning group (12-16) only for function 17.
        SelectComboValues(testMode);
        UpdateModeGroup(testMode);
        UpdateSlotGroup(testMode);
        UpdateRfTestGroup(testMode);
        UpdateMmTestGroup(testMode);
        UpdateModelGroup(testMode);
        UpdateMemTestGroup(testMode);
        UpdateMemTestAddress(testMode);
        UpdateMemTestData(testMode);
    }

    /// <summary>
    ///  [変更] RF送信テストの機能の変更処理
    /// </summary>
    internal static void CbRfTestFunction_SelectedValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        ChangeRfTestFunction(testMode);
    }

    internal static void CbMmTestFunction_SelectedValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        // Only stored here; StartMmTest sends it as its single request byte.
        testMode.MmTestFunction = GetComboValue(testMode, testMode.Form.CbMmTestFunction);
    }

    /// <summary>
    ///  [変更] メモリテストのデバイスの変更処理
    /// </summary>
    internal static void CbMemTestDevice_SelectedValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        // Used by the next memory read or write as the first byte of GetMemTestLocation.
        testMode.MemTestDevice = GetComboValue(testMode, testMode.Form.CbMemTestDevice);
    }

    /// <summary>
    ///  [変更] 初期化／リセットテスト機能の変更処理
    /// </summary>
    internal static void CbInitResetFunction_SelectedValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        // Sent as the single request byte of ExecuteInitReset.
        testMode.InitResetFunction = GetComboValue(testMode, testMode.Form.CbInitResetFunction);
    }

    internal static void InitRfpi(TestMode testMode)
    {
        // The entry is applied when the box loses focus rather than on each keystroke, so nothing
        // is sent while typing.
        testMode.Form.TxtRfpiDisp.LostFocus += (sender, e) => TxtRfpiDisp_LostFocus(testMode, sender, e);
    }

    /// <summary>
    ///  [変更] RFPIのテキスト入力処理
    /// </summary>
    internal static void TxtRfpiDisp_LostFocus(TestMode testMode, object sender, EventArgs e)
    {
        ApplyRfpi(testMode);
    }

    internal static void InitIpei(TestMode testMode)
    {
        testMode.Form.TxtIpeiDisp.LostFocus += (sender, e) => TxtIpeiDisp_LostFocus(testMode, sender, e);
    }

    /// <summary>
    ///  [変更] IPEIのテキスト入力処理
    /// </summary>
    internal static void TxtIpeiDisp_LostFocus(TestMode testMode, object sender, EventArgs e)
    {
        ApplyIpei(testMode);
    }

    /// <summary>
    ///  [変更] RF送信テストモードのTX周波数チューニング値の変更処理
    /// </summary>
    internal static void NudRfTestTuningValueDisp_ValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        // Tuning changes reach the unit only while the RF test runs; while idle this handler
        // ignores them.
        if (1 == testMode.RfTestStatus)
        {
            ApplyTuningValue(testMode);
        }
    }

    /// <summary>
    ///  [変更] メモリテストテキストボックス（アドレス）の入力処理
    /// </summary>
    internal static void NudMemTestAddress_ValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        decimal value = testMode.Form.NudMemTestAddress.Value;
        // ToInt64 followed by the int cast cannot overflow, since InitMemTestAddress keeps the box
        // between 0 and int.MaxValue. The value is then written back to the box through
        // UpdateMemTestAddress.
        testMode.MemTestAddress = (int)decimal.ToInt64(value);
        UpdateMemTestAddress(testMode);
    }

    /// <summary>
    /// [変更] メモリテストテキストボックス（データ）の入力処理
    /// </summary>
    internal static void NudMemTestData_ValueChanged(TestMode testMode, object sender, EventArgs e)
    {
        decimal value = testMode.Form.NudMemTestData.Value;
        // The box holds 0-255, but the value is stored as a signed byte. For example, 200 passes
        // ToInt16 as 200 and wraps to -56 in the unchecked cast, while 100 stays 100.
        testMode.MemTestData = unchecked((sbyte)decimal.ToInt16(value));
        UpdateMemTestData(testMode);
    }

    internal static FormTestMode GetForm(TestModeDialog dialog)
    {
        return dialog.Form;
    }

    internal static TestApplication GetApplication(TestModeDialog dialog)
    {
        return GetTestApplication();
    }

    /// <summary>
    /// Cuts a null-terminated path in place after its last '\', '/' or ':', keeping the folder and
    /// its separator. For example, C:\dir\a.txt becomes C:\dir\. For a.txt there is no separator,
    /// so end stays at the start and the string becomes empty. C:\dir\ already ends at a separator,
    /// so end meets the terminator and nothing is written.
    /// </summary>
    internal static unsafe void RemoveFileName(char* path)
    {
        char* end = path;
        while (*path != '\0')
        {
            // A character whose low byte is a lead byte in the current ANSI code page is not taken
            // as a separator.
            if (IsLeadByte((byte)*path) == 0 && (*path == '\\' || *path == '/' || *path == ':'))
            {
                end = path + 1;
            }
            path = NextChar(path);
        }
        if (end != path)
        {
            *end = '\0';
        }
    }

    internal static void SetStoredValue(int value)
    {
        storedValue = value;
    }

    // Item values of the test mode combos: the start values of InitializeSettings, function 17
    // of the Start handler and init/reset function 2 of type 18. Each item shows its value's
    // number.
    private static readonly byte[] DectModeValues = { 1, 3 };
    // The channels of each mode, in DectModeValues order: the channel InitializeSettings pairs
    // with that mode.
    private static readonly byte[][] SlotChNumValuesByDectMode = { new byte[] { 1 }, new byte[] { 4 } };
    private static readonly byte[] SlotLenValues = { 0 };
    private static readonly byte[] SlotOutputControlValues = { 2 };
    private static readonly byte[] SlotAntennaValues = { 0 };
    private static readonly byte[] SlotTransmitDataValues = { 0 };
    /// <summary>
    /// Function 17 is the one that enables the current and tuning group in UpdateRfTestGroup.
    /// </summary>
    private static readonly byte[] RfTestFunctionValues = { 0, 17 };
    private static readonly byte[] MmTestFunctionValues = { 2 };
    private static readonly byte[] MemTestDeviceValues = { 1 };
    private static readonly byte[] InitResetFunctionValues = { 1, 2 };

    /// <summary>RFPI and IPEI are 5 bytes each, typed as 10 hex digits.</summary>
    private const int IdentityLength = 5;

    /// <summary>
    /// Replaces the combo's items with one CbDataValue per value, shown as its number.
    /// </summary>
    internal static void FillComboItems(ComboBox comboBox, byte[] values)
    {
        // Clearing first keeps a refill from adding duplicates. Items keep the array order, so
        // item i holds values[i]; UpdateSlotChNumItems relies on this when it turns Array.IndexOf
        // into SelectedIndex.
        comboBox.Items.Clear();
        foreach (byte value in values)
        {
            comboBox.Items.Add(new CbDataValue(value.ToString(), value));
        }
    }

    /// <summary>Fills the combo with the values and subscribes its SelectedValueChanged handler.</summary>
    internal static void InitCombo(ComboBox comboBox, byte[] values, EventHandler selectedValueChanged)
    {
        FillComboItems(comboBox, values);
        // The items are filled before the handler is subscribed, so filling cannot reach it;
        // SelectComboValues makes the first selection.
        comboBox.SelectedValueChanged += selectedValueChanged;
    }

    /// <summary>
    /// The combos only take their items (typed text would leave no selection for GetComboValue);
    /// the identity boxes take 10 hex digits.
    /// </summary>
    internal static void InitForm(TestMode testMode)
    {
        FormTestMode form = testMode.Form;
        foreach (ComboBox comboBox in new[] { form.CbModeDectMode, form.CbSlotChNum, form.CbSlotSlotLen, form.CbSlotOutputControl, form.CbSlotAnntena, form.CbSlotTransmitData, form.CbRfTestFunction, form.CbMmTestFunction, form.CbMemTestDevice, form.CbInitResetFunction })
        {
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        // MaxLength 10 stops typing past the length ParseIdentity accepts. Shorter entries can
        // still be typed, and ParseIdentity refuses them.
        form.TxtRfpiDisp.MaxLength = IdentityLength * 2;
        form.TxtIpeiDisp.MaxLength = IdentityLength * 2;
    }

    internal static unsafe void BtnClose_Click(TestMode testMode, object sender, EventArgs e)
    {
        CloseTestMode(testMode.Dialog, sender, e);
    }

    internal static void BtnMemTestWrite_Click(TestMode testMode, object sender, EventArgs e)
    {
        WriteMemTest(testMode);
    }

    internal static void BtnInitResetExecute_Click(TestMode testMode, object sender, EventArgs e)
    {
        ExecuteInitReset(testMode);
    }

    internal static void InitButtons(TestMode testMode)
    {
        FormTestMode form = testMode.Form;
        // Each lambda captures testMode, so every handler works on this dialog's state; in this
        // file these buttons are subscribed only here.
        form.BtnRfTestStart.Click += (sender, e) => BtnRfTestStart_Click(testMode, sender, e);
        form.BtnRfTestStop.Click += (sender, e) => BtnRfTestStop_Click(testMode, sender, e);
        form.BtnRfTestApply.Click += (sender, e) => BtnRfTestApply_Click(testMode, sender, e);
        form.BtnModelRead.Click += (sender, e) => BtnModelRead_Click(testMode, sender, e);
        form.BtnModelWrite.Click += (sender, e) => BtnModelWrite_Click(testMode, sender, e);
        form.BtnMmTestStart.Click += (sender, e) => BtnMmTestStart_Click(testMode, sender, e);
        form.BtnMmTestStop.Click += (sender, e) => BtnMmTestStop_Click(testMode, sender, e);
        form.BtnMemTestRead.Click += (sender, e) => BtnMemTestRead_Click(testMode, sender, e);
        form.BtnMemTestWrite.Click += (sender, e) => BtnMemTestWrite_Click(testMode, sender, e);
        form.BtnInitResetExecute.Click += (sender, e) => BtnInitResetExecute_Click(testMode, sender, e);
        form.BtnClose.Click += (sender, e) => BtnClose_Click(testMode, sender, e);
    }

    internal static void InitDectMode(TestMode testMode)
    {
        InitCombo(testMode.Form.CbModeDectMode, DectModeValues, (sender, e) => CbModeDectMode_SelectedValueChanged(testMode, sender, e));
    }

    /// <summary>
    /// Rebuilds the channel items for the current DectMode and selects SlotChNum again; with no
    /// such channel the first one is selected.
    /// </summary>
    internal static void UpdateSlotChNumItems(TestMode testMode)
    {
        ComboBox comboBox = testMode.Form.CbSlotChNum;
        // An unknown mode falls back to the first channel list. For example, DectMode 3 gives
        // index 1 and channels {4}, while DectMode 2 gives -1 and channels {1}.
        int mode = Array.IndexOf(DectModeValues, testMode.DectMode);
        byte[] channels = SlotChNumValuesByDectMode[mode < 0 ? 0 : mode];
        FillComboItems(comboBox, channels);
        int index = Array.IndexOf(channels, testMode.SlotChNum);
        // A stored channel that is not in the list selects the first item instead; for example,
        // SlotChNum 4 under mode 1 selects channel 1.
        comboBox.SelectedIndex = (index < 0) ? 0 : index;
    }

    internal static void InitSlotLen(TestMode testMode)
    {
        InitCombo(testMode.Form.CbSlotSlotLen, SlotLenValues, (sender, e) => CbSlotSlotLen_SelectedValueChanged(testMode, sender, e));
    }

    internal static void InitSlotOutputControl(TestMode testMode)
    {
        InitCombo(testMode.Form.CbSlotOutputControl, SlotOutputControlValues, (sender, e) => CbSlotOutputControl_SelectedValueChanged(testMode, sender, e));
    }

    internal static void InitSlotAntenna(TestMode testMode)
    {
        InitCombo(testMode.Form.CbSlotAnntena, SlotAntennaValues, (sender, e) => CbSlotAnntena_SelectedValueChanged(testMode, sender, e));
    }

    internal static void InitSlotTransmitData(TestMode testMode)
    {
        InitCombo(testMode.Form.CbSlotTransmitData, SlotTransmitDataValues, (sender, e) => CbSlotTransmitData_SelectedValueChanged(testMode, sender, e));
    }

    internal static void InitRfTestFunction(TestMode testMode)
    {
        InitCombo(testMode.Form.CbRfTestFunction, RfTestFunctionValues, (sender, e) => CbRfTestFunction_SelectedValueChanged(testMode, sender, e));
    }

    internal static void InitMmTestFunction(TestMode testMode)
    {
        InitCombo(testMode.Form.CbMmTestFunction, MmTestFunctionValues, (sender, e) => CbMmTestFunction_SelectedValueChanged(testMode, sender, e));
    }

    internal static void InitMemTestDevice(TestMode testMode)
    {
        InitCombo(testMode.Form.CbMemTestDevice, MemTestDeviceValues, (sender, e) => CbMemTestDevice_SelectedValueChanged(testMode, sender, e));
    }

    internal static void InitInitResetFunction(TestMode testMode)
    {
        InitCombo(testMode.Form.CbInitResetFunction, InitResetFunctionValues, (sender, e) => CbInitResetFunction_SelectedValueChanged(testMode, sender, e));
    }

    internal static void InitRfTestTuningValue(TestMode testMode)
    {
        NudCustom nud = testMode.Form.NudRfTestTuningValueDisp;
        // The range -128 to 127 keeps the box inside the sbyte that ApplyTuningValue sends.
        nud.Minimum = sbyte.MinValue;
        nud.Maximum = sbyte.MaxValue;
        nud.AddSign = true;
        nud.ValueChanged += (sender, e) => NudRfTestTuningValueDisp_ValueChanged(testMode, sender, e);
    }

    internal static void InitMemTestAddress(TestMode testMode)
    {
        NudCustom nud = testMode.Form.NudMemTestAddress;
        nud.Minimum = 0;
        // The upper bound int.MaxValue keeps every address within the int that
        // NudMemTestAddress_ValueChanged casts to; Hexadecimal shows the address in hex.
        nud.Maximum = int.MaxValue;
        nud.Hexadecimal = true;
        nud.ValueChanged += (sender, e) => NudMemTestAddress_ValueChanged(testMode, sender, e);
    }

    internal static void InitMemTestData(TestMode testMode)
    {
        NudCustom nud = testMode.Form.NudMemTestData;
        nud.Minimum = 0;
        // One byte, 0 to FF in hex, matching the single data byte that WriteMemTest sends.
        nud.Maximum = byte.MaxValue;
        nud.Hexadecimal = true;
        nud.ValueChanged += (sender, e) => NudMemTestData_ValueChanged(testMode, sender, e);
    }

    /// <summary>
    /// State 0 enables the controls of GetControl (indices 0-26); any other state disables them.
    /// </summary>
    internal static void SetControlState(TestMode testMode, int state)
    {
        SetControlsEnabled(testMode, 0, 26, 0 == state);
    }

    /// <summary>Enables or disables the controls of GetControl from first to last.</summary>
    internal static void SetControlsEnabled(TestMode testMode, int first, int last, bool enabled)
    {
        // Both ends are inclusive, so (12, 16) covers the five RF current and tuning controls;
        // null indices are skipped.
        for (int index = first; index <= last; index++)
        {
            Control control = GetControl(testMode, index);
            if (control != null)
            {
                control.Enabled = enabled;
            }
        }
    }

    /// <summary>No RF test and no MM test runs.</summary>
    internal static bool IsTestIdle(TestMode testMode)
    {
        return 0 == testMode.RfTestStatus && 0 == testMode.MmTestStatus;
    }

    // The Update*Group routines set each group's controls for the running test: idle, every group
    // can be used; while the RF test runs only its settings, Stop, Apply and the tuning; while the
    // MM test runs only its Stop. They undo DisableControls after a device exchange.

    internal static void UpdateModeGroup(TestMode testMode)
    {
        // Mode and slot controls stay usable during the RF test, since their handlers resend the
        // settings then; only a running MM test locks them.
        SetControlsEnabled(testMode, 0, 1, 0 == testMode.MmTestStatus);
    }

    internal static void UpdateSlotGroup(TestMode testMode)
    {
        SetControlsEnabled(testMode, 2, 11, 0 == testMode.MmTestStatus);
    }

    /// <summary>
    /// The current and tuning values belong to function 17, the test that reports the unit's
    /// tuning value.
    /// </summary>
    internal static void UpdateRfTestGroup(TestMode testMode)
    {
        FormTestMode form = testMode.Form;
        form.LblRfTestCurrentValueDisp.Text = testMode.RfTestCurrentValue.ToString();
        form.LblRfTestTuningValueDisp.Text = testMode.RfTestTuningValue.ToString();
        form.CbRfTestFunction.Enabled = IsTestIdle(testMode);
        // Worked case: with function 17, the RF test running and MM idle, 12-16 are on, Start (17)
        // is off, Stop (18) is on and Apply (19) is on. With function 0 the 12-16 group is off,
        // and when both tests are idle Start is on and Stop is off.
        SetControlsEnabled(testMode, 12, 16, 17 == testMode.RfTestFunction && 0 == testMode.MmTestStatus);
        SetControlsEnabled(testMode, 17, 17, IsTestIdle(testMode));
        SetControlsEnabled(testMode, 18, 18, 1 == testMode.RfTestStatus);
        SetControlsEnabled(testMode, 19, 19, 0 == testMode.MmTestStatus);
    }

    internal static void UpdateMmTestGroup(TestMode testMode)
    {
        testMode.Form.CbMmTestFunction.Enabled = IsTestIdle(testMode);
        // Start needs MmTestStatus 0 and Stop needs 1, so the two MM buttons are never enabled
        // together.
        SetControlsEnabled(testMode, 22, 22, IsTestIdle(testMode));
        SetControlsEnabled(testMode, 23, 23, 1 == testMode.MmTestStatus);
    }

    internal static void UpdateModelGroup(TestMode testMode)
    {
        // Model read and write (20-21) are allowed only while idle, since a user read resets all
        // settings.
        SetControlsEnabled(testMode, 20, 21, IsTestIdle(testMode));
    }

    internal static void UpdateMemTestGroup(TestMode testMode)
    {
        FormTestMode form = testMode.Form;
        bool idle = IsTestIdle(testMode);
        form.CbMemTestDevice.Enabled = idle;
        form.NudMemTestAddress.Enabled = idle;
        form.NudMemTestData.Enabled = idle;
        SetControlsEnabled(testMode, 24, 25, idle);
    }

    /// <summary>
    /// Init/reset, RFPI, IPEI and Close: usable only while no test runs; the system-menu Close
    /// that DisableControls greys is restored (GetSystemMenu with revert) when idle. The boxes
    /// show the unit's RFPI and IPEI.
    /// </summary>
    internal static void UpdateRemainingControls(TestMode testMode)
    {
        FormTestMode form = testMode.Form;
        bool idle = IsTestIdle(testMode);
        form.CbInitResetFunction.Enabled = idle;
        SetControlsEnabled(testMode, 26, 26, idle);
        form.TxtRfpiDisp.Enabled = idle;
        form.TxtIpeiDisp.Enabled = idle;
        form.BtnClose.Enabled = idle;
        if (idle)
        {
            NativeMethods.GetSystemMenu(testMode.WindowHandle, true);
        }
        else
        {
            NativeMethods.EnableMenuItem(NativeMethods.GetSystemMenu(testMode.WindowHandle, false), NativeMethods.SC_CLOSE, NativeMethods.MF_GRAYED);
        }
        // FormatIdentity turns a null identity, as before any model read, into an empty box.
        form.TxtRfpiDisp.Text = FormatIdentity(testMode.Rfpi);
        form.TxtIpeiDisp.Text = FormatIdentity(testMode.Ipei);
    }

    /// <summary>Selects the stored values and updates every group, as the dialog's opening does.</summary>
    internal static void ShowSettings(TestMode testMode)
    {
        SelectComboValues(testMode);
        UpdateModeGroup(testMode);
        UpdateSlotGroup(testMode);
        UpdateRfTestGroup(testMode);
        UpdateMmTestGroup(testMode);
        UpdateModelGroup(testMode);
        UpdateMemTestGroup(testMode);
        UpdateMemTestAddress(testMode);
        UpdateMemTestData(testMode);
        UpdateRemainingControls(testMode);
    }

    /// <summary>The group updates that follow a device exchange.</summary>
    internal static void UpdateControlGroups(TestMode testMode)
    {
        // Unlike ShowSettings, this changes no combo selection or number-box value; it only
        // updates enabled states and the identity texts.
        UpdateModeGroup(testMode);
        UpdateSlotGroup(testMode);
        UpdateRfTestGroup(testMode);
        UpdateMmTestGroup(testMode);
        UpdateModelGroup(testMode);
        UpdateMemTestGroup(testMode);
        UpdateRemainingControls(testMode);
        // Repaints every control, so each button shows its new state at once.
        testMode.Form.Invalidate(true);
    }

    internal static void UpdateMemTestAddress(TestMode testMode)
    {
        testMode.Form.NudMemTestAddress.Value = testMode.MemTestAddress;
    }

    /// <summary>
    /// Shows the stored data as its byte, e.g. -56 as 200.
    /// </summary>
    internal static void UpdateMemTestData(TestMode testMode)
    {
        testMode.Form.NudMemTestData.Value = unchecked((byte)testMode.MemTestData);
    }

    /// <summary>
    /// The RF test settings as the unit gets them: function, mode, channel, slot length, output,
    /// antenna, data, option.
    /// </summary>
    internal static byte[] GetRfTestSettings(TestMode testMode)
    {
        // Eight bytes in a fixed order. In this file only InitializeSettings sets SlotOption, to
        // 0.
        return new byte[] { testMode.RfTestFunction, testMode.DectMode, testMode.SlotChNum, testMode.SlotLen, testMode.SlotOutputControl, testMode.SlotAntenna, testMode.SlotTransmitData, testMode.SlotOption };
    }

    /// <summary>
    /// Sends the settings with the given start command; the test runs once the unit accepts
    /// them. Starting greys the dialog during the exchange; a resend while the test runs does not.
    /// Returns the unit's answer, null when it refused or did not answer.
    /// </summary>
    internal static byte[] SendRfTestStart(TestMode testMode, byte command)
    {
        // Status 0 means this call is a start. Status 1 means a resend from a setting handler,
        // which leaves the dialog's enabled states as they are.
        bool starting = 0 == testMode.RfTestStatus;
        if (starting)
        {
            DisableControls(testMode);
        }
        byte[] reply = null;
        if (1 == RequestDevice(command, GetRfTestSettings(testMode), out reply))
        {
            // The status changes only when RequestDevice returns 1. A failed start leaves it at 0,
            // so UpdateControlGroups restores the idle layout.
            testMode.RfTestStatus = 1;
        }
        if (starting)
        {
            UpdateControlGroups(testMode);
        }
        return reply;
    }

    /// <summary>
    /// Runs the exchange with the dialog greyed, then sets the groups for the new state.
    /// Returns the unit's answer, null when it refused or did not answer.
    /// </summary>
    internal static byte[] SendWithControlsDisabled(TestMode testMode, byte command, byte[] request)
    {
        DisableControls(testMode);
        byte[] reply;
        if (1 != RequestDevice(command, request, out reply))
        {
            // Any result but 1 from RequestDevice becomes null, so callers test the reply only for
            // null and length.
            reply = null;
        }
        UpdateControlGroups(testMode);
        return reply;
    }

    internal static void ExecuteRfTest(TestMode testMode)
    {
        SendRfTestStart(testMode, DeviceCommand.TestModeRfTestStart);
    }

    /// <summary>
    /// Function 17: the unit also answers its current tuning value.
    /// </summary>
    internal static void ExecuteSpecialRfTest(TestMode testMode)
    {
        byte[] reply = SendRfTestStart(testMode, DeviceCommand.TestModeSpecialRfTestStart);
        if (reply != null && reply.Length == 1)
        {
            // The single reply byte is read as signed, so 0xFE becomes -2, which UpdateRfTestGroup
            // then shows.
            testMode.RfTestCurrentValue = unchecked((sbyte)reply[0]);
            UpdateRfTestGroup(testMode);
        }
    }

    internal static void StopRfTest(TestMode testMode)
    {
        DisableControls(testMode);
        if (1 == RequestDevice(DeviceCommand.TestModeRfTestStop, new byte[0], out byte[] reply))
        {
            // After a failed stop the status stays 1, so Stop remains enabled for another try.
            testMode.RfTestStatus = 0;
        }
        UpdateControlGroups(testMode);
    }

    /// <summary>Sends the settings without starting or stopping the test.</summary>
    internal static void ApplyRfTest(TestMode testMode)
    {
        // RfTestStatus is not touched, so Apply leaves a running or idle test as it was.
        SendWithControlsDisabled(testMode, DeviceCommand.TestModeRfTestApply, GetRfTestSettings(testMode));
    }

    /// <summary>
    /// Sends the tuning box's value; the unit answers the value it now uses.
    /// </summary>
    internal static void ApplyTuningValue(TestMode testMode)
    {
        // An unchecked round trip: -3 is sent as 0xFD, and a 0xFD reply is stored and shown as -3.
        // Unlike most commands, this one runs without DisableControls.
        sbyte value = (sbyte)decimal.ToInt32(testMode.Form.NudRfTestTuningValueDisp.Value);
        if (1 == RequestDevice(DeviceCommand.TestModeTuningValue, new[] { unchecked((byte)value) }, out byte[] reply) && reply.Length == 1)
        {
            testMode.RfTestTuningValue = unchecked((sbyte)reply[0]);
            UpdateRfTestGroup(testMode);
        }
    }

    /// <summary>
    /// Model read asked for by the user (BtnModelRead); same as d(dialog, 1).
    /// </summary>
    internal static void ReadModel(TestMode testMode)
    {
        ReadModel(testMode, 1);
    }

    /// <summary>
    /// Reads the model from the device: model type, device type, RFPI, IPEI. userRequest is 0
    /// while the dialog opens (the combos are not filled yet, so only the values are kept) and 1
    /// when the user asks for it: the settings then start again from the model read.
    /// </summary>
    internal static void ReadModel(TestMode testMode, int userRequest)
    {
        byte[] reply;
        if (0 == userRequest)
        {
            // While the dialog opens, the result code is not checked; only the reply's length
            // below decides.
            RequestDevice(DeviceCommand.TestModeModelRead, new byte[0], out reply);
        }
        else
        {
            reply = SendWithControlsDisabled(testMode, DeviceCommand.TestModeModelRead, new byte[0]);
        }
        // The reply must be exactly 12 bytes: model type, device type, then 5 RFPI and 5 IPEI
        // bytes. Any other length leaves every stored value unchanged.
        if (reply == null || reply.Length != 2 + IdentityLength * 2)
        {
            return;
        }
        testMode.ModelType = reply[0];
        testMode.DeviceType = reply[1];
        testMode.Rfpi = new byte[IdentityLength];
        testMode.Ipei = new byte[IdentityLength];
        Array.Copy(reply, 2, testMode.Rfpi, 0, IdentityLength);
        Array.Copy(reply, 2 + IdentityLength, testMode.Ipei, 0, IdentityLength);
        if (0 != userRequest)
        {
            // InitializeSettings rebuilds the settings from the new model and device type, and
            // ShowSettings then puts them on the controls.
            InitializeSettings(testMode);
            ShowSettings(testMode);
        }
    }

    internal static void WriteModel(TestMode testMode)
    {
        // The stored model and device type are sent back as two bytes. The reply is not used, so
        // nothing stored changes.
        SendWithControlsDisabled(testMode, DeviceCommand.TestModeModelWrite, new[] { (byte)testMode.ModelType, (byte)testMode.DeviceType });
    }

    internal static void StartMmTest(TestMode testMode)
    {
        DisableControls(testMode);
        if (1 == RequestDevice(DeviceCommand.TestModeMmTestStart, new[] { testMode.MmTestFunction }, out byte[] reply))
        {
            testMode.MmTestStatus = 1;
        }
        // The layout follows the recorded status, so after a refused start MM Stop stays disabled.
        UpdateControlGroups(testMode);
    }

    internal static void StopMmTest(TestMode testMode)
    {
        DisableControls(testMode);
        if (1 == RequestDevice(DeviceCommand.TestModeMmTestStop, new byte[0], out byte[] reply))
        {
            testMode.MmTestStatus = 0;
        }
        UpdateControlGroups(testMode);
    }

    /// <summary>Device, then the address with its low byte first.</summary>
    internal static byte[] GetMemTestLocation(TestMode testMode)
    {
        byte[] location = new byte[5];
        location[0] = testMode.MemTestDevice;
        // BitConverter writes the int's four bytes in machine order, low byte first on
        // little-endian machines. For example, device 1 and address 0x12345 give {01, 45, 23, 01,
        // 00}.
        BitConverter.GetBytes(testMode.MemTestAddress).CopyTo(location, 1);
        return location;
    }

    internal static void ReadMemTest(TestMode testMode)
    {
        byte[] reply = SendWithControlsDisabled(testMode, DeviceCommand.TestModeMemRead, GetMemTestLocation(testMode));
        if (reply != null && reply.Length == 1)
        {
            // A one-byte reply is stored as signed, so 0xC8 becomes -56; UpdateMemTestData shows
            // it as 200 again.
            testMode.MemTestData = unchecked((sbyte)reply[0]);
            UpdateMemTestData(testMode);
        }
    }

    internal static void WriteMemTest(TestMode testMode)
    {
        // Six bytes: the five from GetMemTestLocation, then the data byte; for example, a stored
        // -56 goes out as 0xC8.
        byte[] request = new byte[6];
        GetMemTestLocation(testMode).CopyTo(request, 0);
        request[5] = unchecked((byte)testMode.MemTestData);
        SendWithControlsDisabled(testMode, DeviceCommand.TestModeMemWrite, request);
    }

    internal static void ExecuteInitReset(TestMode testMode)
    {
        SendWithControlsDisabled(testMode, DeviceCommand.TestModeInitReset, new[] { testMode.InitResetFunction });
    }

    internal static void ApplyRfpi(TestMode testMode)
    {
        // The stored RFPI changes only when the unit accepts the typed one; otherwise
        // ApplyIdentity returns the old value.
        testMode.Rfpi = ApplyIdentity(testMode, testMode.Form.TxtRfpiDisp, testMode.Rfpi, DeviceCommand.TestModeRfpi);
    }

    internal static void ApplyIpei(TestMode testMode)
    {
        testMode.Ipei = ApplyIdentity(testMode, testMode.Form.TxtIpeiDisp, testMode.Ipei, DeviceCommand.TestModeIpei);
    }

    /// <summary>
    /// Sends the box's identity when it is 10 hex digits that differ from the current one.
    /// Returns the identity the unit now holds; the box shows it again, so a refused entry is
    /// undone.
    /// </summary>
    internal static byte[] ApplyIdentity(TestMode testMode, TextBox textBox, byte[] current, byte command)
    {
        byte[] typed = ParseIdentity(textBox.Text);
        // Nothing is sent for an invalid entry or for one equal to the stored identity. With no
        // stored identity yet, any valid entry is sent.
        if (typed != null && (current == null || !System.Linq.Enumerable.SequenceEqual(typed, current)) && 1 == RequestDevice(command, typed, out byte[] reply))
        {
            current = typed;
        }
        // Rewriting the box also normalises it. An accepted "0a1b2c3d4e" is shown as "0A1B2C3D4E",
        // and an invalid "12345" is replaced by the stored identity.
        textBox.Text = FormatIdentity(current);
        return current;
    }

    /// <summary>10 hex digits as 5 bytes, first digits first; null for anything else.</summary>
    internal static byte[] ParseIdentity(string text)
    {
        // Spaces around the digits are dropped before the length check. AllowHexSpecifier takes
        // digits only, so a "0x" prefix or a sign fails the parse.
        text = text.Trim();
        if (text.Length != IdentityLength * 2 || !ulong.TryParse(text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out ulong value))
        {
            return null;
        }
        byte[] identity = new byte[IdentityLength];
        // Ten hex digits are 40 bits and fit a ulong. The loop fills from the last byte with the
        // low byte, then shifts, so "0102030405" gives {01, 02, 03, 04, 05}.
        for (int index = IdentityLength - 1; index >= 0; index--)
        {
            identity[index] = (byte)value;
            value >>= 8;
        }
        return identity;
    }

    internal static string FormatIdentity(byte[] identity)
    {
        // BitConverter.ToString gives uppercase pairs joined by '-', and the dashes are removed,
        // so {0x0A, 0xFF} becomes "0AFF".
        return identity == null ? "" : BitConverter.ToString(identity).Replace("-", "");
    }

    internal static TestApplication GetTestApplication()
    {
        return TestApplication.Current;
    }

    /// <summary>
    /// Nonzero when the byte starts a double-byte character in the ANSI code page of the current
    /// culture (932, 936, 949, 950); always 0 for single-byte and other code pages.
    /// </summary>
    internal static int IsLeadByte(byte value)
    {
        switch (System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage)
        {
            case 932:
                // In code page 932, 0x82 is a lead byte, but 0xA0 is not, since it lies between
                // the two ranges.
                return ((0x81 <= value && value <= 0x9F) || (0xE0 <= value && value <= 0xFC)) ? 1 : 0;
            case 936:
            case 949:
            case 950:
                return (0x81 <= value && value <= 0xFE) ? 1 : 0;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Steps over one character (a surrogate pair counts as one); at the terminator the pointer
    /// stays where it is.
    /// </summary>
    internal static unsafe char* NextChar(char* text)
    {
        if (*text == '\0')
        {
            return text;
        }
        // A high surrogate with no low one after it counts as a single character. Since the
        // current char is not the terminator, reading text[1] reaches at most the terminator.
        if (char.IsHighSurrogate(*text) && char.IsLowSurrogate(text[1]))
        {
            return text + 2;
        }
        return text + 1;
    }
}
