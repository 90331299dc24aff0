/*
 * Ties the settings dialog's controls to a raw settings block addressed by byte offset, and moves
 * that block to and from the device. Every block access goes through SettingsOf, which reaches the
 * block through the dialog's event object. A refresh copies block values into controls while the
 * int at 2599 is raised, so the edit path (OnSettingEdited and the writers) ignores the change
 * events that the refresh itself fires. A real edit writes the block, then refreshes every
 * display. Changed values set the int at 2595 to 1, and a successful device read or write calls
 * ClearModified.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal static partial class DeviceCommand
{
    // Answer: the settings image (bytes 0..2594 of the settings block).
    internal const byte ReadSettings = 0x20;
    // Request: the settings image; the device keeps it.
    internal const byte WriteSettings = 0x21;
}

/// <summary>The conversion a NudCustom setup recorded: display = (±raw + offset), scaled.</summary>
internal sealed class NudConversion
{
    /// <summary>
    /// ToDisplay reads these from the box's Tag and passes them to ConvertRawLimitToDisplay in this
    /// order.
    /// </summary>
    internal short Offset;
    internal ushort Scale;
    internal int Negate;
    internal int Multiply;
}

internal partial class Module1
{
    // The image sent and read: the block up to its dirty flag.
    internal const int SettingsImageLength = 2595;

    /// <summary>
    /// The block is not stored in the dialog itself. It is always taken from the event object that
    /// EventsOf returns.
    /// </summary>
    internal static unsafe c5* SettingsOf(ja* dialog)
    {
        return EventsOf(dialog).Settings;
    }

    internal static unsafe ja.DelegateProxy EventsOf(ja* dialog)
    {
        return GetOrCreateDialogEvents((SystemSetProxyFactory*)((byte*)dialog + 358), dialog);
    }

    // ---- block getters and setters by offset ----

    // Getter of the record-A mode 56+5n.
    internal static unsafe byte GetChannelMode(c5* block, byte channel)
    {
        // Channel records lie 5 bytes apart from byte 56: channel 0 reads byte 56, channel 1 byte
        // 61, channel 2 byte 66.
        return *((byte*)block + 56 + 5 * channel);
    }

    internal static unsafe void SetChannelMode(c5* block, byte channel, byte value)
    {
        SetRaw(block, 56 + 5 * channel, value);
    }

    // Dialog edits of the header fields: their block setters leave the dirty flag, so it is set here.
    internal static unsafe void SetDeviceTypeAndMark(c5* block, byte value)
    {
        // Only a real change raises the flag, so storing the value already there leaves the block
        // unmarked.
        if (GetDeviceType(block) != value)
        {
            SetDeviceType(block, value);
            *(int*)((byte*)block + 2595) = 1;
        }
    }

    internal static unsafe void SetSubModeAndMark(c5* block, byte value)
    {
        if (GetSubMode(block) != value)
        {
            SetSubMode(block, value);
            *(int*)((byte*)block + 2595) = 1;
        }
    }

    internal static unsafe void SetLevelAndMark(c5* block, byte value)
    {
        if (GetLevel(block) != value)
        {
            SetLevel(block, value);
            *(int*)((byte*)block + 2595) = 1;
        }
    }

    // Setup of 149: 0..5.
    internal static unsafe void SetupSidetoneGain(c5* block, NudCustom box)
    {
        a(block, box, 5, 0, 1, 0, 1, 0, 0, 0, 0);
    }

    // Setup of 166: the box shows the negated value, -100..-30; the writer e negates back.
    internal static unsafe void SetupExtRadioReleaseTime(c5* block, NudCustom box)
    {
        a(block, box, 100, 30, 1, 0, 1, 1, 0, 0, 0);
    }

    // Setup of 85+2n (end of the (U*, NudCustom, byte) series): the writer e divides by 100.
    internal static unsafe void SetupExtVoiceControlTermControlTime(c5* block, NudCustom box, byte channel)
    {
        a(block, box, 100, 0, 1, 0, 100, 0, 0, 0, 0);
    }

    // Writer of the 0..9999 field at 162, same rule as the other writers.
    internal static unsafe void WriteRfPinCode(c5* block, NudCustom box)
    {
        // The int at 2599 is nonzero while RefreshSettingBinding fills controls, so value changes
        // caused by that refresh never reach the block.
        if (*(int*)((byte*)block + 2599) != 0)
        {
            return;
        }
        // Clamped before the cast, so 12000 becomes 9999 and -5 becomes 0. A fraction is dropped
        // by the cast, so 12.7 becomes 12.
        ushort value = (ushort)Math.Min(9999m, Math.Max(0m, box.Value));
        if (*(ushort*)((byte*)block + 162) != value)
        {
            *(ushort*)((byte*)block + 162) = value;
            *(int*)((byte*)block + 2595) = 1;
        }
    }

    // Writer for byte fields without one of their own: the box's value is the raw byte.
    internal static unsafe void WriteRawNud(c5* block, NudCustom box, int offset)
    {
        // The decimal-to-byte cast throws OverflowException for values outside 0..255, so the
        // box's range must stay inside a byte.
        if (*(int*)((byte*)block + 2599) == 0)
        {
            SetRaw(block, offset, (byte)box.Value);
        }
    }

    // ---- showing and editing ----

    private static decimal ToDisplay(NudCustom box, int raw)
    {
        NudConversion conversion = box.Tag as NudConversion;
        // Without a NudConversion in Tag, the raw number is shown as it is.
        decimal value = conversion == null ? raw : ConvertRawLimitToDisplay((short)raw, conversion.Offset, conversion.Scale, conversion.Negate, conversion.Multiply);
        // Assigning a NumericUpDown a Value outside Minimum..Maximum throws, so the result is
        // clamped into the box's range first.
        return Math.Min(box.Maximum, Math.Max(box.Minimum, value));
    }

    internal static void FillSettingItems(SettingBinding binding)
    {
        ComboBox box = binding.Control as ComboBox;
        // Non-combo bindings, and combos that already hold ItemCount items, are left alone, so
        // repeated refreshes don't rebuild the list.
        if (box == null || box.Items.Count == binding.ItemCount)
        {
            return;
        }
        // DropDownList blocks typed text, so a selection is always one of the CbDataValue items
        // added below.
        box.DropDownStyle = ComboBoxStyle.DropDownList;
        box.Items.Clear();
        for (uint value = 0; value < binding.ItemCount; value++)
        {
            // Items run from 0 to ItemCount-1, each shown as its own number: an ItemCount of 3
            // gives "0", "1", "2".
            box.Items.Add(new CbDataValue(value.ToString(), value));
        }
    }

    internal static unsafe void SetupSettingNud(ja* dialog, SettingBinding binding)
    {
        // A binding without Setup keeps the range the box already has.
        if (binding.Setup != null)
        {
            binding.Setup(SettingsOf(dialog), (NudCustom)binding.Control);
        }
    }

    /// <summary>Shows the block's value and enable/visible state in the binding's control.</summary>
    internal static unsafe void RefreshSettingBinding(ja* dialog, SettingBinding binding)
    {
        c5* block = SettingsOf(dialog);
        int* status = (int*)((byte*)block + 2599);
        // Restored in finally, so a refresh nested inside an edit returns to the caller's state
        // even if a getter throws.
        int savedStatus = *status;
        *status = 1;
        try
        {
            Control control = binding.Control;
            // Only exactly 5 shows the control and only exactly 1 enables it; any other return
            // hides or disables it.
            control.Visible = 5 == binding.Visible(block);
            control.Enabled = 1 == binding.Enable(block);
            int value = binding.Get(block);
            if (control is CheckBox check)
            {
                // A value of 1 checks the box; 0 or any other value clears it.
                check.Checked = 1 == value;
            }
            else if (control is ComboBox combo)
            {
                FillSettingItems(binding);
                // Only a real change fires SelectedIndexChanged, whose handlers move the remembered focus.
                SelectComboBoxValue(dialog, combo, (ushort)value);
                // If no item carries the value, for example 7 against items 0..4, the box is
                // cleared instead of showing an old item.
                if (!(combo.SelectedItem is CbDataValue item) || item.GetValue != (ushort)value)
                {
                    combo.SelectedIndex = -1;
                }
            }
            else if (control is NudCustom box)
            {
                box.Value = ToDisplay(box, value);
            }
        }
        finally
        {
            *status = savedStatus;
        }
    }

    internal static unsafe void RefreshSettingPage(ja* dialog, int page)
    {
        // Each call scans the whole binding list and keeps only that page's bindings.
        ForEachSettingBinding(dialog, binding => binding.Page == page, binding => RefreshSettingBinding(dialog, binding));
    }

    /// <summary>An edit of a bound control: through the block's setter or writer, then every display.</summary>
    internal static unsafe void OnSettingEdited(ja* dialog, SettingBinding binding)
    {
        c5* block = SettingsOf(dialog);
        // A raised refresh flag or a nonzero int at 350 in the dialog drops the edit: the control
        // keeps its new value, but the block doesn't change.
        if (*(int*)((byte*)block + 2599) != 0 || *(int*)((byte*)dialog + 350) != 0)
        {
            return;
        }
        if (binding.Control is NudCustom box)
        {
            // Spin boxes go through the binding's own writer, which applies its own conversion and
            // limits. Check and combo boxes pass a plain int to Set.
            binding.Write(block, box);
        }
        else if (binding.Control is CheckBox check)
        {
            binding.Set(block, check.Checked ? 1 : 0);
        }
        else if (((ComboBox)binding.Control).SelectedItem is CbDataValue item)
        {
            // A combo with nothing selected writes nothing, but the displays are still refreshed.
            binding.Set(block, (int)item.GetValue);
        }
        // Every edit refreshes all displays, so visible and enabled states that depend on the new
        // value follow at once.
        RefreshSettingDisplays(dialog, 1);
    }

    internal static unsafe void WireSettingBinding(ja* dialog, SettingBinding binding)
    {
        // The handler captures this dialog and binding. Wiring the same binding twice would run
        // OnSettingEdited twice for each change.
        EventHandler edited = (sender, e) => OnSettingEdited(dialog, binding);
        // Any control that isn't a check box or combo box is cast to NumericUpDown, so another
        // control type throws here.
        if (binding.Control is CheckBox check)
        {
            check.CheckedChanged += edited;
        }
        else if (binding.Control is ComboBox combo)
        {
            combo.SelectedIndexChanged += edited;
        }
        else
        {
            ((NumericUpDown)binding.Control).ValueChanged += edited;
        }
    }

    internal static unsafe void ForEachSettingBinding(ja* dialog, Func<SettingBinding, bool> filter, Action<SettingBinding> action)
    {
        // Bindings are visited in list order. The action must not add or remove bindings, because
        // changing a List during foreach throws.
        foreach (SettingBinding binding in EventsOf(dialog).Bindings)
        {
            if (filter(binding))
            {
                action(binding);
            }
        }
    }

    // ---- device ----

    internal static unsafe int ReadSettingsFromDevice(c5* block)
    {
        // The reply must be exactly SettingsImageLength bytes. Otherwise the block is left
        // untouched and 0 is returned.
        if (RequestDevice(DeviceCommand.ReadSettings, new byte[0], out byte[] reply) != 1 || reply.Length != SettingsImageLength)
        {
            return 0;
        }
        // Only bytes 0..2594 are copied, so the ints at 2595 and 2599 keep their values.
        for (int offset = 0; offset < SettingsImageLength; offset++)
        {
            *((byte*)block + offset) = reply[offset];
        }
        ClearModified(block);
        return 1;
    }

    internal static unsafe int WriteSettingsToDevice(c5* block)
    {
        // The image stops just before the dirty flag, so that flag is never sent.
        byte[] image = new byte[SettingsImageLength];
        for (int offset = 0; offset < SettingsImageLength; offset++)
        {
            image[offset] = *((byte*)block + offset);
        }
        // Only RequestDevice's result is checked. On failure the block stays marked as changed.
        if (RequestDevice(DeviceCommand.WriteSettings, image, out byte[] reply) != 1)
        {
            return 0;
        }
        ClearModified(block);
        return 1;
    }

    // ---- dialog steps (InitSystemSetDialog and b(ja*, int)) ----

    internal static unsafe void WireSystemSetButtons(ja* dialog)
    {
        FormSystemSet form = cue((jh*)((byte*)dialog + 264));
        form.BtnRead.Click += (sender, e) => OnReadButtonClick(dialog, sender, e);
        form.BtnExecute.Click += (sender, e) => OnExecuteButtonClick(dialog, sender, e);
        form.BtnSave.Click += (sender, e) => ShowSettingsPreview(dialog);
        // PostMessage queues the message and returns at once, so the window handles it after this
        // click handler ends.
        form.BtnClose.Click += (sender, e) => PostMessage(*(int*)((byte*)dialog + 32), 16u, 0u, 0);
    }

    // The group data labels show slot k's channel bits (byte 52 + k).
    internal static unsafe void ShowGroupData(ja* dialog)
    {
        FormSystemSet form = cue((jh*)((byte*)dialog + 264));
        Label[] data = { form.LblSystemGroup_GrpA_Data, form.LblSystemGroup_GrpB_Data, form.LblSystemGroup_GrpC_Data, form.LblSystemGroup_GrpD_Data };
        for (int slot = 0; slot < data.Length; slot++)
        {
            // Slot 0 shows byte 52 and slot 3 shows byte 55, each as a decimal number.
            data[slot].Text = Raw(SettingsOf(dialog), 52 + slot).ToString();
        }
    }

    internal static unsafe void ApplyChannelGroupRules(ja* dialog)
    {
        SystemSetWindow window = EventsOf(dialog).Window;
        // The four block setups run for channels 0 and 1 only.
        for (byte channel = 0; channel < 2; channel++)
        {
            SetupChannelBlockC17(window, channel);
            SetupChannelBlockC18(window, channel);
            SetupChannelBlockC19(window, channel);
            SetupChannelBlockC20(window, channel);
        }
    }

    internal static unsafe void RestoreRememberedFocus(ja* dialog)
    {
        Control remembered = ctg((jc*)((byte*)dialog + 276));
        // Focus is restored only while the remembered control exists and can take focus. Otherwise
        // the form keeps its current focus.
        if (remembered != null && remembered.CanFocus)
        {
            cue((jh*)((byte*)dialog + 264)).ActiveControl = remembered;
        }
    }

    // ---- the named view's setup steps (SystemSetFocusAndChannelSetup.cs) ----

    private static bool OutsideExt(SettingBinding binding)
    {
        return binding.Page != PageExt;
    }

    // The 16 controls of one external voice channel, in BuildExtVoiceBindings order: 8 combo
    // boxes, 4 spin boxes, 4 check boxes.
    internal static unsafe SettingBinding ExtVoiceBinding(SystemSetWindow self, byte channel, int index)
    {
        List<SettingBinding> bindings = EventsOf(self.Dialog).Bindings;
        // The position math relies on the external bindings sitting together, 16 per channel:
        // channel 1, index 9 is first + 25.
        int first = bindings.FindIndex(binding => binding.Page == PageExt);
        return bindings[first + 16 * channel + index];
    }

    internal static unsafe void SetupExtVoiceControl(SystemSetWindow self, byte channel, int index)
    {
        SettingBinding binding = ExtVoiceBinding(self, channel, index);
        FillSettingItems(binding);
        SetupSettingNud(self.Dialog, binding);
    }

    internal static unsafe void WireExtVoiceControl(SystemSetWindow self, byte channel, int index)
    {
        WireSettingBinding(self.Dialog, ExtVoiceBinding(self, channel, index));
    }

    internal static unsafe void RefreshExtVoiceControl(SystemSetWindow self, byte channel, int index)
    {
        RefreshSettingBinding(self.Dialog, ExtVoiceBinding(self, channel, index));
    }

    // A record's group rule hides the channel's controls of that record (first..last in the list).
    internal static unsafe void ApplyExtVoiceGroupRule(SystemSetWindow self, byte channel, int visible, params int[] indexes)
    {
        // As in RefreshSettingBinding, 5 means shown; any other value hides the listed controls.
        // Nothing here shows them again, so a later refresh decides visibility anew.
        if (5 == visible)
        {
            return;
        }
        foreach (int index in indexes)
        {
            ExtVoiceBinding(self, channel, index).Control.Visible = false;
        }
    }
}
