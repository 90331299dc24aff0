/*
 * Ties each control of the System Set form to code that reads and writes one field of an unmanaged
 * c5* settings block. Three delegate shapes carry the accessors: an int getter, an int setter, and
 * a NudCustom accessor used for a spin box's range setup and its write-back. The Flag, Choice and
 * Spin helpers fill a SettingBinding with the members that fit their kind of control. A check box
 * or combo box gets Get and Set, while a spin box gets Setup and Write and leaves Set null.
 * BuildSettingBindings walks the form tab by tab and returns one list with every binding; each
 * block offset is fixed inside a lambda when the list is built. Fields without their own accessors
 * are reached through Raw and SetRaw, which address the block by byte offset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WD_ZS10_FORM;

/// <summary>
/// Reads one setting from the block as an int. The enable and visibility rules share this shape, so
/// one delegate type covers a control's value, its enabled state and its shown state.
/// </summary>
internal unsafe delegate int SettingGetter(c5* block);
/// <summary>
/// Stores an int from a control into the block. Choice bindings narrow it with a byte cast before
/// the field setter, so a value above 255 wraps: 256 becomes 0.
/// </summary>
internal unsafe delegate void SettingSetter(c5* block, int value);
/// <summary>
/// Receives the box itself. Setup can then set its limits, its step and the conversion it keeps in
/// Tag, and the writer can take the box's value back to the block.
/// </summary>
internal unsafe delegate void NudAccessor(c5* block, NudCustom box);

/// <summary>
/// One System Set control and the settings-block quartet it shows: getter and setter (or, for a
/// NudCustom, its range setup and writer), enable state (1 = enabled) and visibility (5 = shown).
/// </summary>
internal sealed class SettingBinding
{
    /// <summary>
    /// The bound control: a CheckBox for Flag, a ComboBox for Choice, a NudCustom for Spin.
    /// </summary>
    internal Control Control;
    /// <summary>
    /// One of the Page constants in Module1. The four RF unit rows use PageRfMain + row, which
    /// gives pages 11 to 14.
    /// </summary>
    internal int Page;
    /// <summary>
    /// The block value for the control. The inline check-box getters map a stored 1 to 1 and every
    /// other byte to 0.
    /// </summary>
    internal SettingGetter Get;
    /// <summary>
    /// Null for Spin bindings, whose changes reach the block through Write instead.
    /// </summary>
    internal SettingSetter Set;
    /// <summary>
    /// Enabled is the constant rule for controls that can always be used.
    /// </summary>
    internal SettingGetter Enable;
    /// <summary>
    /// Shown is the constant rule for controls that never hide.
    /// </summary>
    internal SettingGetter Visible;
    /// <summary>
    /// Spin only; null for Flag and Choice bindings.
    /// </summary>
    internal NudAccessor Setup;
    /// <summary>
    /// Spin only; takes the box's value back into the block.
    /// </summary>
    internal NudAccessor Write;
    /// <summary>
    /// Number of combo items, set only by Choice and left at 0 for the other kinds. In
    /// BuildSettingBindings the counts run from 2 to 19.
    /// </summary>
    internal int ItemCount;
}

internal unsafe partial struct ja
{
    internal sealed partial class DelegateProxy
    {
        // Settings block of this dialog (2624 bytes), allocated and freed by the opener.
        internal c5* Settings;

        /// <summary>
        /// Control bindings of the element type that BuildSettingBindings returns. Their delegates
        /// take a c5* block of the kind held in Settings.
        /// </summary>
        internal List<SettingBinding> Bindings;
    }
}

internal unsafe partial class Module1
{
    // Tab page numbers of the bindings, in the form's page order.
    internal const int PageSystemGroup = 1, PageSystem = 2, PageButton = 3, PageExt = 4, PageVolume = 5, PageOther = 6,
        PageVg = 7, PageTn = 8, PageRf = 9, PageRfComn = 10, PageRfMain = 11, PageRfSub1 = 12, PageRfSub2 = 13, PageRfSub3 = 14;

    /// <summary>
    /// Builds a check-box binding; Setup, Write and ItemCount keep their default values.
    /// </summary>
    private static SettingBinding Flag(int page, CheckBox box, SettingGetter get, SettingSetter set, SettingGetter enable, SettingGetter visible)
    {
        return new SettingBinding { Control = box, Page = page, Get = get, Set = set, Enable = enable, Visible = visible };
    }

    /// <summary>
    /// Builds a combo-box binding that also records how many items the box offers.
    /// </summary>
    private static SettingBinding Choice(int page, ComboBox box, int itemCount, SettingGetter get, SettingSetter set, SettingGetter enable, SettingGetter visible)
    {
        return new SettingBinding { Control = box, Page = page, ItemCount = itemCount, Get = get, Set = set, Enable = enable, Visible = visible };
    }

    // get returns the raw value; the box shows it through the conversion its setup recorded.
    private static SettingBinding Spin(int page, NudCustom box, NudAccessor setup, NudAccessor write, SettingGetter get, SettingGetter enable, SettingGetter visible)
    {
        // No Set and no ItemCount here: a Spin binding changes the block only through its write
        // accessor.
        return new SettingBinding { Control = box, Page = page, Setup = setup, Write = write, Get = get, Enable = enable, Visible = visible };
    }

    /// <summary>
    /// Reads the byte that lies offset bytes from the start of the block, with no range check. The
    /// Raw offsets used in this file run from 39 to 215, inside the 2624-byte block named on
    /// Settings.
    /// </summary>
    private static byte Raw(c5* block, int offset)
    {
        return *((byte*)block + offset);
    }

    // Byte setter by offset: the modified flag is raised only on a real change.
    private static void SetRaw(c5* block, int offset, byte value)
    {
        // Writing an equal byte leaves the int at 2595 as it was, so choosing the current item
        // again does not count as a change. This method only ever sets that flag and never clears
        // it.
        if (*((byte*)block + offset) != value)
        {
            *((byte*)block + offset) = value;
            *(int*)((byte*)block + 2595) = 1;
        }
    }

    /// <summary>
    /// Visibility rule for controls that never hide: it returns 5 whatever the block holds.
    /// </summary>
    private static int Shown(c5* block)
    {
        return 5;
    }

    /// <summary>
    /// Enable rule for controls that are always usable: it returns 1 whatever the block holds.
    /// </summary>
    private static int Enabled(c5* block)
    {
        return 1;
    }

    /// <summary>Every control of the form bound to its block field.</summary>
    internal static List<SettingBinding> BuildSettingBindings(FormSystemSet form)
    {
        // A new list on each call, filled in tab order: system group, System, Button, external
        // voice, Volume, Other, voice guide, tone, then the RF pages.
        List<SettingBinding> list = new List<SettingBinding>();
        // System group: slot k (bytes 52..55) holds the channel bits of group A..D.
        CheckBox[] groups =
        {
            form.ChkSystemGroup_GrpA_Ch1, form.ChkSystemGroup_GrpA_Ch2, form.ChkSystemGroup_GrpA_Ch3, form.ChkSystemGroup_GrpA_Ch4,
            form.ChkSystemGroup_GrpB_Ch1, form.ChkSystemGroup_GrpB_Ch2, form.ChkSystemGroup_GrpB_Ch3, form.ChkSystemGroup_GrpB_Ch4,
            form.ChkSystemGroup_GrpC_Ch1, form.ChkSystemGroup_GrpC_Ch2, form.ChkSystemGroup_GrpC_Ch3, form.ChkSystemGroup_GrpC_Ch4,
            form.ChkSystemGroup_GrpD_Ch1, form.ChkSystemGroup_GrpD_Ch2, form.ChkSystemGroup_GrpD_Ch3, form.ChkSystemGroup_GrpD_Ch4
        };
        // Index k is ordered by group first, then channel: k = 4 * group + (channel - 1), so k = 6
        // is group B, channel 3. The getter, setter and enable arrays keep the same order as the
        // boxes.
        SettingGetter[] groupGet = { blk => GetSystemGroupAChannel1(blk), blk => GetSystemGroupAChannel2(blk), blk => GetSystemGroupAChannel3(blk), blk => GetSystemGroupAChannel4(blk), blk => GetSystemGroupBChannel1(blk), blk => GetSystemGroupBChannel2(blk), blk => GetSystemGroupBChannel3(blk), blk => GetSystemGroupBChannel4(blk), blk => GetSystemGroupCChannel1(blk), blk => GetSystemGroupCChannel2(blk), blk => GetSystemGroupCChannel3(blk), blk => GetSystemGroupCChannel4(blk), blk => GetSystemGroupDChannel1(blk), blk => GetSystemGroupDChannel2(blk), blk => GetSystemGroupDChannel3(blk), blk => GetSystemGroupDChannel4(blk) };
        SettingSetter[] groupSet = { (blk, value) => SetSystemGroupAChannel1(blk, value), (blk, value) => SetSystemGroupAChannel2(blk, value), (blk, value) => SetSystemGroupAChannel3(blk, value), (blk, value) => SetSystemGroupAChannel4(blk, value), (blk, value) => SetSystemGroupBChannel1(blk, value), (blk, value) => SetSystemGroupBChannel2(blk, value), (blk, value) => SetSystemGroupBChannel3(blk, value), (blk, value) => SetSystemGroupBChannel4(blk, value), (blk, value) => SetSystemGroupCChannel1(blk, value), (blk, value) => SetSystemGroupCChannel2(blk, value), (blk, value) => SetSystemGroupCChannel3(blk, value), (blk, value) => SetSystemGroupCChannel4(blk, value), (blk, value) => SetSystemGroupDChannel1(blk, value), (blk, value) => SetSystemGroupDChannel2(blk, value), (blk, value) => SetSystemGroupDChannel3(blk, value), (blk, value) => SetSystemGroupDChannel4(blk, value) };
        // Each channel has its own enable rule, while visibility is Shown for all sixteen boxes.
        SettingGetter[] groupEnable = { blk => SystemGroupAChannel1EnableState(blk), blk => SystemGroupAChannel2EnableState(blk), blk => SystemGroupAChannel3EnableState(blk), blk => SystemGroupAChannel4EnableState(blk), blk => SystemGroupBChannel1EnableState(blk), blk => SystemGroupBChannel2EnableState(blk), blk => SystemGroupBChannel3EnableState(blk), blk => SystemGroupBChannel4EnableState(blk), blk => SystemGroupCChannel1EnableState(blk), blk => SystemGroupCChannel2EnableState(blk), blk => SystemGroupCChannel3EnableState(blk), blk => SystemGroupCChannel4EnableState(blk), blk => SystemGroupDChannel1EnableState(blk), blk => SystemGroupDChannel2EnableState(blk), blk => SystemGroupDChannel3EnableState(blk), blk => SystemGroupDChannel4EnableState(blk) };
        // The loop reads the arrays by index while the list is built, so each binding gets its own
        // elements and no lambda captures k.
        for (int k = 0; k < 16; k++)
        {
            list.Add(Flag(PageSystemGroup, groups[k], groupGet[k], groupSet[k], groupEnable[k], Shown));
        }

        // System tab.
        list.Add(Choice(PageSystem, form.CbRepTerm, 19, blk => GetDeviceType(blk), (blk, value) => SetDeviceTypeAndMark(blk, (byte)value), Enabled, Shown));
        // The enable and visibility rules of the operation mode are plain block reads,
        // GetSupportFlag and GetUpdateOffset, and their int results serve as the rule values
        // unchanged.
        list.Add(Choice(PageSystem, form.CbOperationMode, 5, blk => GetPrimaryOption(blk), (blk, value) => SetPrimaryOption(blk, (byte)value), blk => GetSupportFlag(blk), blk => GetUpdateOffset(blk)));
        // Same pattern with the alternate support flag and the mode offset read; this choice has
        // two items.
        list.Add(Choice(PageSystem, form.CbEmergencyLink, 2, blk => GetRestrictMode(blk), (blk, value) => SetRestrictMode(blk, (byte)value), blk => GetSupportFlagAlt(blk), blk => GetModeOffset(blk)));
        list.Add(Choice(PageSystem, form.CbBaseSelect, 2, blk => GetSecondaryOption(blk), (blk, value) => SetBaseSelect(blk, (byte)value), blk => BaseSelectEnableState(blk), blk => BaseSelectVisibleState(blk)));
        // Visibility is constant here; only the enabled state depends on the block.
        list.Add(Choice(PageSystem, form.CbVoiceQuality, 4, blk => GetVoiceQuality(blk), (blk, value) => SetVoiceQuality(blk, (byte)value), blk => VoiceQualityEnableState(blk), Shown));
        list.Add(Choice(PageSystem, form.CbTermOwnVoiceInput, 4, blk => GetTermOwnVoiceInput(blk), (blk, value) => SetTermOwnVoiceInput(blk, (byte)value), blk => TermOwnVoiceInputEnableState(blk), blk => TermOwnVoiceInputVisibleState(blk)));
        list.Add(Choice(PageSystem, form.CbPowerOnGroup, 5, blk => GetPowerOnGroup(blk), (blk, value) => SetPowerOnGroup(blk, (byte)value), blk => PowerOnGroupEnableState(blk), blk => PowerOnGroupVisibleState(blk)));
        list.Add(Choice(PageSystem, form.CbVoxSense, 4, blk => GetVoxSense(blk), (blk, value) => SetVoxSense(blk, (byte)value), blk => VoxSenseEnableState(blk), blk => VoxSenseVisibleState(blk)));
        // The four listening-transmission flags A to D share one layout. Only A has its own
        // visibility rule; B to D use Shown.
        list.Add(Flag(PageSystem, form.ChkListningTransA, blk => GetListeningTransA(blk), (blk, value) => SetListeningTransA(blk, value), blk => ListeningTransAEnableState(blk), blk => ListeningTransAVisibleState(blk)));
        list.Add(Flag(PageSystem, form.ChkListningTransB, blk => GetListeningTransB(blk), (blk, value) => SetListeningTransB(blk, value), blk => ListeningTransBEnableState(blk), Shown));
        list.Add(Flag(PageSystem, form.ChkListningTransC, blk => GetListeningTransC(blk), (blk, value) => SetListeningTransC(blk, value), blk => ListeningTransCEnableState(blk), Shown));
        list.Add(Flag(PageSystem, form.ChkListningTransD, blk => GetListeningTransD(blk), (blk, value) => SetListeningTransD(blk, value), blk => ListeningTransDEnableState(blk), Shown));
        // Spin getters read the raw byte, here byte 51. The box shows it through the offset, scale
        // and sign that SetupVoiceGuideVolumeNud records.
        list.Add(Spin(PageSystem, form.NudVoiceGuideVolume, (blk, box) => SetupVoiceGuideVolumeNud(blk, box), (blk, box) => WriteVoiceGuideVolumeNud(blk, box), blk => Raw(blk, 51), blk => VoiceGuideVolumeEnableState(blk), blk => VoiceGuideVolumeVisibleState(blk)));
        list.Add(Spin(PageSystem, form.NudVoxEndDelayTime, (blk, box) => SetupVoxEndDelayTimeNud(blk, box), (blk, box) => WriteVoxEndDelayTimeNud(blk, box), blk => Raw(blk, 39), blk => VoxEndDelayTimeEnableState(blk), blk => VoxEndDelayTimeVisibleState(blk)));
        list.Add(Spin(PageSystem, form.NudListningReleaseTime, (blk, box) => SetupListeningReleaseTimeNud(blk, box), (blk, box) => WriteListeningReleaseTimeNud(blk, box), blk => Raw(blk, 40), blk => ListeningReleaseTimeEnableState(blk), blk => ListeningReleaseTimeVisibleState(blk)));
        // The three release times share one setup, one writer and one enable rule and differ only
        // in the index 0, 1 or 2. The index matches bytes 200, 201 and 202, so the emergency box
        // with index 1 reads byte 201.
        list.Add(Spin(PageSystem, form.NudBroadReleaseTime, (blk, box) => SetupReleaseTimeNud(blk, (byte)0, box), (blk, box) => WriteReleaseTimeNud(blk, (byte)0, box), blk => Raw(blk, 200), blk => ReleaseTimeEnableState(blk, (byte)0), Shown));
        list.Add(Spin(PageSystem, form.NudEmergencyReleaseTime, (blk, box) => SetupReleaseTimeNud(blk, (byte)1, box), (blk, box) => WriteReleaseTimeNud(blk, (byte)1, box), blk => Raw(blk, 201), blk => ReleaseTimeEnableState(blk, (byte)1), Shown));
        list.Add(Spin(PageSystem, form.NudExtControlReleaseTime, (blk, box) => SetupReleaseTimeNud(blk, (byte)2, box), (blk, box) => WriteReleaseTimeNud(blk, (byte)2, box), blk => Raw(blk, 202), blk => ReleaseTimeEnableState(blk, (byte)2), Shown));
        // The external radio release time sits apart from those three, at byte 166, with its own
        // setup and writer.
        list.Add(Spin(PageSystem, form.NudExtRadioReleaseTime, (blk, box) => SetupExtRadioReleaseTime(blk, box), (blk, box) => WriteExtRadioReleaseTimeNud(blk, box), blk => Raw(blk, 166), blk => ExtRadioReleaseTimeEnableState(blk), blk => ExtRadioReleaseTimeVisibleState(blk)));
        list.Add(Spin(PageSystem, form.NudToneVolume, (blk, box) => SetupToneVolumeNud(blk, box), (blk, box) => WriteToneVolumeNud(blk, box), blk => Raw(blk, 168), blk => ToneVolumeEnableState(blk), Shown));

        // Button tab.
        list.Add(Flag(PageButton, form.ChkButtonTalkButtun, blk => GetButtonTalkButton(blk), (blk, value) => SetButtonTalkButton(blk, value), blk => ButtonTalkButtonEnableState(blk), blk => ButtonTalkButtonVisibleState(blk)));
        list.Add(Flag(PageButton, form.ChkButtonTBHoldAnnounceTone, blk => GetButtonTBHoldAnnounceTone(blk), (blk, value) => SetButtonTBHoldAnnounceTone(blk, value), blk => ButtonTBHoldAnnounceToneEnableState(blk), blk => ButtonTBHoldAnnounceToneVisibleState(blk)));
        list.Add(Flag(PageButton, form.ChkButtonKLKeyLockFunc, blk => GetButtonKLKeyLockFunction(blk), (blk, value) => SetButtonKLKeyLockFunction(blk, value), blk => ButtonKLKeyLockFunctionEnableState(blk), blk => ButtonKLKeyLockFunctionVisibleState(blk)));
        list.Add(Flag(PageButton, form.ChkButtonKLButton1, blk => GetButtonKLButton1(blk), (blk, value) => SetButtonKLButton1(blk, value), blk => ButtonKLButton1EnableState(blk), blk => ButtonKLButton1VisibleState(blk)));
        list.Add(Flag(PageButton, form.ChkButtonKLButton2, blk => GetButtonKLButton2(blk), (blk, value) => SetButtonKLButton2(blk, value), blk => ButtonKLButton2EnableState(blk), blk => ButtonKLButton2VisibleState(blk)));
        list.Add(Flag(PageButton, form.ChkButtonKLButtonEmer, blk => GetButtonKLButtonEmergency(blk), (blk, value) => SetButtonKLButtonEmergency(blk, value), blk => ButtonKLButtonEmergencyEnableState(blk), blk => ButtonKLButtonEmergencyVisibleState(blk)));
        list.Add(Flag(PageButton, form.ChkButtonMABaseSelect, blk => GetButtonMABaseSelect(blk), (blk, value) => SetButtonMABaseSelect(blk, value), blk => ButtonMABaseSelectEnableState(blk), blk => ButtonMABaseSelectVisibleState(blk)));
        list.Add(Flag(PageButton, form.ChkButtonMATalkButtonAction, blk => GetButtonMATalkButtonAction(blk), (blk, value) => SetButtonMATalkButtonAction(blk, value), blk => ButtonMATalkButtonActionEnableState(blk), blk => ButtonMATalkButtonActionVisibleState(blk)));
        list.Add(Flag(PageButton, form.ChkButtonMAVoxSenseAdjust, blk => GetButtonMAVoxSenseAdjust(blk), (blk, value) => SetButtonMAVoxSenseAdjust(blk, value), blk => ButtonMAVoxSenseAdjustEnableState(blk), blk => ButtonMAVoxSenseAdjustVisibleState(blk)));
        list.Add(Flag(PageButton, form.ChkButtonMAMicGain, blk => GetButtonMAMicGain(blk), (blk, value) => SetButtonMAMicGain(blk, value), blk => ButtonMAMicGainEnableState(blk), blk => ButtonMAMicGainVisibleState(blk)));
        // Button-tab combo boxes hold two or three items, and the int from the box is cut to a
        // byte before the setter.
        list.Add(Choice(PageButton, form.CbButtonTBTalkButtonAction, 3, blk => GetButtonTBTalkButtonAction(blk), (blk, value) => SetButtonTBTalkButtonAction(blk, (byte)value), blk => ButtonTBTalkButtonActionEnableState(blk), blk => ButtonTBTalkButtonActionVisibleState(blk)));
        list.Add(Choice(PageButton, form.CbButtonTBFuncLinkage, 3, blk => GetButtonTBFunctionLinkage(blk), (blk, value) => SetButtonTBFunctionLinkage(blk, (byte)value), blk => ButtonTBFunctionLinkageEnableState(blk), blk => ButtonTBFunctionLinkageVisibleState(blk)));
        list.Add(Choice(PageButton, form.CbButtonTBExtRadio, 2, blk => GetButtonTBExtRadio(blk), (blk, value) => SetButtonTBExtRadio(blk, (byte)value), blk => ButtonTBExtRadioEnableState(blk), blk => ButtonTBExtRadioVisibleState(blk)));
        list.Add(Choice(PageButton, form.CbButtonTBBroad, 3, blk => GetButtonTBBroad(blk), (blk, value) => SetButtonTBBroad(blk, (byte)value), blk => ButtonTBBroadEnableState(blk), blk => ButtonTBBroadVisibleState(blk)));
        list.Add(Choice(PageButton, form.CbButtonTBBroadRecept, 2, blk => GetButtonTBBroadRecept(blk), (blk, value) => SetButtonTBBroadRecept(blk, (byte)value), blk => ButtonTBBroadReceptEnableState(blk), blk => ButtonTBBroadReceptVisibleState(blk)));
        list.Add(Choice(PageButton, form.CbButtonTBStartLink, 2, blk => GetButtonTBStartLink(blk), (blk, value) => SetButtonTBStartLink(blk, (byte)value), blk => ButtonTBStartLinkEnableState(blk), blk => ButtonTBStartLinkVisibleState(blk)));
        list.Add(Choice(PageButton, form.CbButtonTBEndLink, 2, blk => GetButtonTBEndLink(blk), (blk, value) => SetButtonTBEndLink(blk, (byte)value), blk => ButtonTBEndLinkEnableState(blk), blk => ButtonTBEndLinkVisibleState(blk)));
        // The button spins read raw bytes 88, 95, 94 and 96, the same way as the System tab spins.
        list.Add(Spin(PageButton, form.NudButtonLongPressTime, (blk, box) => SetupButtonLongPressTimeNud(blk, box), (blk, box) => WriteButtonLongPressTime(blk, box), blk => Raw(blk, 88), blk => ButtonLongPressTimeEnableState(blk), blk => ButtonLongPressTimeVisibleState(blk)));
        list.Add(Spin(PageButton, form.NudButtonTBHoldOffTime, (blk, box) => SetupButtonTBHoldOffTimeNud(blk, box), (blk, box) => WriteButtonTBHoldOffTime(blk, box), blk => Raw(blk, 95), blk => ButtonTBHoldOffTimeEnableState(blk), blk => ButtonTBHoldOffTimeVisibleState(blk)));
        list.Add(Spin(PageButton, form.NudButtonTBVoxSenseAdjust, (blk, box) => SetupButtonTBVoxSenseAdjustNud(blk, box), (blk, box) => WriteButtonTBVoxSenseAdjust(blk, box), blk => Raw(blk, 94), blk => ButtonTBVoxSenseAdjustEnableState(blk), blk => ButtonTBVoxSenseAdjustVisibleState(blk)));
        list.Add(Spin(PageButton, form.NudButtonTBVoxJudgeTime, (blk, box) => SetupButtonTBVoxJudgeTimeNud(blk, box), (blk, box) => WriteButtonTBVoxJudgeTime(blk, box), blk => Raw(blk, 96), blk => ButtonTBVoxJudgeTimeEnableState(blk), blk => ButtonTBVoxJudgeTimeVisibleState(blk)));
        list.Add(Spin(PageButton, form.NudButtonTBVoxDelayTime, (blk, box) => SetupButtonTBVoxDelayTimeNud(blk, box), (blk, box) => WriteButtonTBVoxDelayTime(blk, box), blk => Raw(blk, 96), blk => ButtonTBVoxDelayTimeEnableState(blk), blk => ButtonTBVoxDelayTimeVisibleState(blk)));

        // External voice: channel n uses records A (56+5n), B (66+3n), C (72+6n) and D (84+2n).
        for (byte n = 0; n < 2; n++)
        {
            // The loop byte is copied and passed to BuildExtVoiceBindings. Each lambda there
            // captures that call's channel parameter, so each call has its own channel.
            byte ch = n;
            // Channel 0 yields the first set of external-voice controls and channel 1 the second;
            // each call adds 16 bindings.
            foreach (SettingBinding binding in BuildExtVoiceBindings(form, ch))
            {
                list.Add(binding);
            }
        }

        // Volume tab.
        list.Add(Spin(PageVolume, form.NudVolumeMicGain, (blk, box) => SetupMicGainNud(blk, box), (blk, box) => WriteMicGainNud(blk, box), blk => Raw(blk, 148), blk => MicGainEnableState(blk), blk => MicGainVisibleState(blk)));
        // Like the mic gain above, the volume spins read raw bytes: 149 here, then 150, 152, 156
        // and 157. Bytes 151, 153, 154 and 158 are read by the choices and flags further down.
        list.Add(Spin(PageVolume, form.NudVolumeSidetoneGain, (blk, box) => SetupSidetoneGain(blk, box), (blk, box) => WriteSidetoneGainNud(blk, box), blk => Raw(blk, 149), blk => SidetoneGainEnableState(blk), blk => SidetoneGainVisibleState(blk)));
        list.Add(Spin(PageVolume, form.NudVolumeVolumeLevel, (blk, box) => SetupVolumeLevelNud(blk, box), (blk, box) => WriteVolumeLevelNud(blk, box), blk => Raw(blk, 150), blk => VolumeLevelEnableState(blk), blk => VolumeLevelVisibleState(blk)));
        list.Add(Spin(PageVolume, form.NudVolumeVolumeAttenuator, (blk, box) => SetupVolumeAttenuatorNud(blk, box), (blk, box) => WriteVolumeAttenuatorNud(blk, box), blk => Raw(blk, 152), blk => VolumeAttenuatorEnableState(blk), blk => VolumeAttenuatorVisibleState(blk)));
        list.Add(Spin(PageVolume, form.NudVolumeBNSenseAdjust, (blk, box) => SetupBNSenseAdjustNud(blk, box), (blk, box) => WriteBNSenseAdjustNud(blk, box), blk => Raw(blk, 156), blk => BNSenseAdjustEnableState(blk), blk => BNSenseAdjustVisibleState(blk)));
        list.Add(Spin(PageVolume, form.NudVolumeBNJudgeTime, (blk, box) => SetupBNJudgeTimeNud(blk, box), (blk, box) => WriteBNJudgeTimeNud(blk, box), blk => Raw(blk, 157), blk => BNJudgeTimeEnableState(blk), blk => BNJudgeTimeVisibleState(blk)));
        // The voice delay combo reads byte 151 directly, with no getter function in between, but
        // writes still go through SetVoiceDelay.
        list.Add(Choice(PageVolume, form.CbVolumeVoiceDelay, 4, blk => Raw(blk, 151), (blk, value) => SetVoiceDelay(blk, (byte)value), blk => VoiceDelayEnableState(blk), blk => VoiceDelayVisibleState(blk)));
        list.Add(Choice(PageVolume, form.CbVolumeReceptVolume, 2, blk => Raw(blk, 158), (blk, value) => SetReceptVolume(blk, (byte)value), blk => ReceptVolumeEnableState(blk), blk => ReceptVolumeVisibleState(blk)));
        list.Add(Choice(PageVolume, form.CbVolumeVolumeResume, 3, blk => GetVolumeResume(blk), (blk, value) => SetVolumeResume(blk, (byte)value), blk => VolumeResumeEnableState(blk), Shown));
        // Only a stored 1 shows as checked; a byte of 0, 2 or 255 all read as unchecked.
        list.Add(Flag(PageVolume, form.ChkVolumeNoiseCancel, blk => Raw(blk, 153) == 1 ? 1 : 0, (blk, value) => SetNoiseCancel(blk, value), blk => NoiseCancelEnableState(blk), Shown));
        list.Add(Flag(PageVolume, form.ChkVolumeEchoCancel, blk => Raw(blk, 154) == 1 ? 1 : 0, (blk, value) => SetEchoCancel(blk, value), blk => EchoCancelEnableState(blk), blk => EchoCancelVisibleState(blk)));
        list.Add(Flag(PageVolume, form.ChkVolumeBNFunction, blk => GetBNFunction(blk), (blk, value) => SetBNFunction(blk, value), blk => BNFunctionEnableState(blk), blk => BNFunctionVisibleState(blk)));

        // Other tab.
        list.Add(Choice(PageOther, form.CbOtherChargeMountAction, 4, blk => GetChargeMountAction(blk), (blk, value) => SetChargeMountAction(blk, (byte)value), blk => ChargeMountActionEnableState(blk), blk => ChargeMountActionVisibleState(blk)));
        list.Add(Choice(PageOther, form.CbOtherDataTermAction, 4, blk => GetDataTermAction(blk), (blk, value) => SetDataTermAction(blk, (byte)value), blk => DataTermActionEnableState(blk), Shown));
        list.Add(Choice(PageOther, form.CbOtherEarphoneType, 4, blk => GetEarphoneType(blk), (blk, value) => SetEarphoneType(blk, (byte)value), blk => EarphoneTypeEnableState(blk), blk => EarphoneTypeVisibleState(blk)));
        // In a's parameter order the arguments are maximum 255, minimum 0, increment 1, offset 0
        // and scale 1, with every flag at 0. With scale 1 no conversion applies, so the box spans
        // 0 to 255 in steps of 1 with no decimal places. The value is written back to byte 170.
        list.Add(Spin(PageOther, form.CbOtherOutsideAnnounce, (blk, box) => a(blk, box, 255, 0, 1, 0, 1, 0, 0, 0, 0), (blk, box) => WriteRawNud(blk, box, 170), blk => GetOutsideAnnounce(blk), Enabled, Shown));

        // Voice guide tab: flags 172..179.
        CheckBox[] guides = { form.ChkOtherVGConnectFpNum, form.ChkOtherVGConnectGroupNum, form.ChkOtherVGListningModeStart, form.ChkOtherVGTestModeStart, form.ChkOtherVGTermRegistModeStart, form.ChkOtherVGModelCheck, form.ChkOtherVGBatteryRemain, form.ChkOtherVGErrorContent };
        // Index k pairs each box with the getter, setter, enable rule and visibility rule at the
        // same position in the arrays below.
        SettingGetter[] guideGet = { blk => GetVoiceGuideConnectFpNumber(blk), blk => GetVoiceGuideConnectGroupNumber(blk), blk => GetVoiceGuideListeningModeStart(blk), blk => GetVoiceGuideTestModeStart(blk), blk => GetVoiceGuideTermRegistModeStart(blk), blk => GetVoiceGuideModelCheck(blk), blk => GetVoiceGuideBatteryRemain(blk), blk => GetVoiceGuideErrorContent(blk) };
        SettingSetter[] guideSet = { (blk, value) => SetVoiceGuideConnectFpNumber(blk, value), (blk, value) => SetVoiceGuideConnectGroupNumber(blk, value), (blk, value) => SetVoiceGuideListeningModeStart(blk, value), (blk, value) => SetVoiceGuideTestModeStart(blk, value), (blk, value) => SetVoiceGuideTermRegistModeStart(blk, value), (blk, value) => SetVoiceGuideModelCheck(blk, value), (blk, value) => SetVoiceGuideBatteryRemain(blk, value), (blk, value) => SetVoiceGuideErrorContent(blk, value) };
        SettingGetter[] guideEnable = { blk => VoiceGuideConnectFpNumberEnableState(blk), blk => VoiceGuideConnectGroupNumberEnableState(blk), blk => VoiceGuideListeningModeStartEnableState(blk), blk => VoiceGuideTestModeStartEnableState(blk), blk => VoiceGuideTermRegistModeStartEnableState(blk), blk => VoiceGuideModelCheckEnableState(blk), blk => VoiceGuideBatteryRemainEnableState(blk), blk => VoiceGuideErrorContentEnableState(blk) };
        SettingGetter[] guideVisible = { blk => VoiceGuideConnectFpNumberVisibleState(blk), blk => VoiceGuideConnectGroupNumberVisibleState(blk), blk => VoiceGuideListeningModeStartVisibleState(blk), blk => VoiceGuideTestModeStartVisibleState(blk), blk => VoiceGuideTermRegistModeStartVisibleState(blk), blk => VoiceGuideModelCheckVisibleState(blk), blk => VoiceGuideBatteryRemainVisibleState(blk), blk => VoiceGuideErrorContentVisibleState(blk) };
        for (int k = 0; k < guides.Length; k++)
        {
            // Voice-guide flags take their visibility from a rule for each flag, unlike the system
            // group loop, which uses Shown for all.
            list.Add(Flag(PageVg, guides[k], guideGet[k], guideSet[k], guideEnable[k], guideVisible[k]));
        }

        // Tone tab: flags 180..192.
        CheckBox[] tones = { form.ChkOtherTNInvalidTone, form.ChkOtherTNPfpBatteryAlermTone, form.ChkOtherTNPpBatteryAlermTone, form.ChkOtherTNPTerminalErrorTone, form.ChkOtherTNKeyTone, form.ChkOtherTNListningTalk, form.ChkOtherTNEmergencyStartTone, form.ChkOtherTNExtControlTone, form.ChkOtherTNKeyLockTone, form.ChkOtherTNNoiseCancelTone, form.ChkOtherTNModeChangeTone, form.ChkOtherTNVolumeChangeTone, form.ChkOtherTNEndTone };
        // Positions 1 and 5 read bytes 181 and 185 inline and map only a 1 to checked; the other
        // positions go through getter functions.
        SettingGetter[] toneGet = { blk => GetInvalidTone(blk), blk => Raw(blk, 181) == 1 ? 1 : 0, blk => GetPpBatteryAlarmTone(blk), blk => GetPTerminalErrorTone(blk), blk => GetKeyTone(blk), blk => Raw(blk, 185) == 1 ? 1 : 0, blk => GetEmergencyStartTone(blk), blk => GetExtControlTone(blk), blk => GetKeyLockTone(blk), blk => GetNoiseCancelTone(blk), blk => GetModeChangeTone(blk), blk => GetVolumeChangeTone(blk), blk => GetEndTone(blk) };
        // Every tone has a setter function, including the two whose getters are inline.
        SettingSetter[] toneSet = { (blk, value) => SetInvalidTone(blk, value), (blk, value) => SetPfpBatteryAlarmTone(blk, value), (blk, value) => SetPpBatteryAlarmTone(blk, value), (blk, value) => SetPTerminalErrorTone(blk, value), (blk, value) => SetKeyTone(blk, value), (blk, value) => SetListeningTalkTone(blk, value), (blk, value) => SetEmergencyStartTone(blk, value), (blk, value) => SetExtControlTone(blk, value), (blk, value) => SetKeyLockTone(blk, value), (blk, value) => SetNoiseCancelTone(blk, value), (blk, value) => SetModeChangeTone(blk, value), (blk, value) => SetVolumeChangeTone(blk, value), (blk, value) => SetEndTone(blk, value) };
        SettingGetter[] toneEnable = { blk => InvalidToneEnableState(blk), blk => PfpBatteryAlarmToneEnableState(blk), blk => PpBatteryAlarmToneEnableState(blk), blk => PTerminalErrorToneEnableState(blk), blk => KeyToneEnableState(blk), blk => ListeningTalkToneEnableState(blk), blk => EmergencyStartToneEnableState(blk), blk => ExtControlToneEnableState(blk), blk => KeyLockToneEnableState(blk), blk => NoiseCancelToneEnableState(blk), blk => ModeChangeToneEnableState(blk), blk => VolumeChangeToneEnableState(blk), blk => EndToneEnableState(blk) };
        // Position 5, the listening-talk tone, uses Shown in place of its own visibility rule.
        SettingGetter[] toneVisible = { blk => InvalidToneVisibleState(blk), blk => PfpBatteryAlarmToneVisibleState(blk), blk => PpBatteryAlarmToneVisibleState(blk), blk => PTerminalErrorToneVisibleState(blk), blk => KeyToneVisibleState(blk), Shown, blk => EmergencyStartToneVisibleState(blk), blk => ExtControlToneVisibleState(blk), blk => KeyLockToneVisibleState(blk), blk => NoiseCancelToneVisibleState(blk), blk => ModeChangeToneVisibleState(blk), blk => VolumeChangeToneVisibleState(blk), blk => EndToneVisibleState(blk) };
        for (int k = 0; k < tones.Length; k++)
        {
            list.Add(Flag(PageTn, tones[k], toneGet[k], toneSet[k], toneEnable[k], toneVisible[k]));
        }

        // RF tabs: sub-mode 16 and level 17, the PIN code at 162, fields 42..49 and 194..196, and
        // the four units' rows (enable rule h(c5*, row)) at 204 + 3 * row.
        list.Add(Choice(PageRf, form.CbRfDectMode, 4, blk => GetSubMode(blk), (blk, value) => SetSubModeAndMark(blk, (byte)value), Enabled, Shown));
        // Transmit power is enabled only while IsSubModeActive returns nonzero, and any nonzero
        // result becomes 1, the enabled code.
        list.Add(Choice(PageRf, form.CbRfTransmitPower, 4, blk => GetLevel(blk), (blk, value) => SetLevelAndMark(blk, (byte)value), blk => IsSubModeActive(blk) != 0 ? 1 : 0, blk => GetTypeOffsetAlt(blk)));
        // The PIN code is read as a 16-bit value from bytes 162 and 163 in the machine's byte
        // order, so unlike the byte fields it can exceed 255.
        list.Add(Spin(PageRf, form.NudRfPinCode, (blk, box) => SetupRfPinCodeNud(blk, box), (blk, box) => WriteRfPinCode(blk, box), blk => *(ushort*)((byte*)blk + 162), blk => RfPinCodeEnableState(blk), blk => RfPinCodeVisibleState(blk)));
        // These RF spins get the full byte range through the same a call as the outside announce
        // box. Each writes back through WriteRawNud to the byte it reads, 42 here.
        list.Add(Spin(PageRf, form.NudRfIdleZoneLevel, (blk, box) => a(blk, box, 255, 0, 1, 0, 1, 0, 0, 0, 0), (blk, box) => WriteRawNud(blk, box, 42), blk => Raw(blk, 42), blk => RfIdleZoneLevelEnableState(blk), blk => RfIdleZoneLevelVisibleState(blk)));
        list.Add(Spin(PageRf, form.NudRfDiscZoneLevel, (blk, box) => a(blk, box, 255, 0, 1, 0, 1, 0, 0, 0, 0), (blk, box) => WriteRawNud(blk, box, 44), blk => Raw(blk, 44), blk => RfDiscZoneLevelEnableState(blk), Shown));
        list.Add(Spin(PageRf, form.NudRfDiscJudgeTime, (blk, box) => a(blk, box, 255, 0, 1, 0, 1, 0, 0, 0, 0), (blk, box) => WriteRawNud(blk, box, 46), blk => Raw(blk, 46), blk => RfDiscJudgeTimeEnableState(blk), blk => RfDiscJudgeTimeVisibleState(blk)));
        // The common DECT mode passes index 0 to accessors that take an index, for its value and
        // for both state rules.
        list.Add(Choice(PageRfComn, form.CbRfComnDectMode, 4, blk => GetRfComnDectMode(blk, (byte)0), (blk, value) => SetRfComnDectMode(blk, (byte)0, (byte)value), blk => RfComnDectModeEnableState(blk, (byte)0), blk => RfComnDectModeVisibleState(blk, (byte)0)));
        list.Add(Spin(PageRfComn, form.NudRfComnPinCode, (blk, box) => a(blk, box, 255, 0, 1, 0, 1, 0, 0, 0, 0), (blk, box) => WriteRawNud(blk, box, 48), blk => Raw(blk, 48), blk => RfCommonPinCodeEnableState(blk), blk => RfCommonPinCodeVisibleState(blk)));
        // Position in these three arrays is the unit row: 0 for main, then 1 to 3 for sub 1 to sub
        // 3.
        ComboBox[] powers = { form.CbRfMainTransmitPower, form.CbRfSub1TransmitPower, form.CbRfSub2TransmitPower, form.CbRfSub3TransmitPower };
        NudCustom[] zones = { form.NudRfMainDiscZoneLevel, form.NudRfSub1DiscZoneLevel, form.NudRfSub2DiscZoneLevel, form.NudRfSub3DiscZoneLevel };
        NudCustom[] judges = { form.NudRfMainDiscJudgeTime, form.NudRfSub1DiscJudgeTime, form.NudRfSub2DiscJudgeTime, form.NudRfSub3DiscJudgeTime };
        for (byte row = 0; row < 4; row++)
        {
            // unit and offset are declared inside the loop body, so each pass's lambdas capture
            // their own copies. Capturing row itself would leave every binding with the final row
            // value 4 and offset 216.
            byte unit = row;
            // Row 0 uses bytes 204, 205 and 206, and row 3 uses bytes 213, 214 and 215, in the
            // order power, zone level, judge time.
            int offset = 204 + 3 * unit;
            // Power goes through SetRaw, so choosing the same item again does not raise the
            // modified flag. The byte cast drops any bits above 255.
            list.Add(Choice(PageRfMain + unit, powers[unit], 4, blk => Raw(blk, offset), (blk, value) => SetRaw(blk, offset, (byte)value), blk => RfUnitEnableState(blk, unit), Shown));
            // Zone level and judge time use offset + 1 and offset + 2 with the full byte range.
            // All three bindings of a row share RfUnitEnableState for that unit.
            list.Add(Spin(PageRfMain + unit, zones[unit], (blk, box) => a(blk, box, 255, 0, 1, 0, 1, 0, 0, 0, 0), (blk, box) => WriteRawNud(blk, box, offset + 1), blk => Raw(blk, offset + 1), blk => RfUnitEnableState(blk, unit), Shown));
            list.Add(Spin(PageRfMain + unit, judges[unit], (blk, box) => a(blk, box, 255, 0, 1, 0, 1, 0, 0, 0, 0), (blk, box) => WriteRawNud(blk, box, offset + 2), blk => Raw(blk, offset + 2), blk => RfUnitEnableState(blk, unit), Shown));
        }
        return list;
    }

    /// <summary>
    /// Builds the 16 bindings of one external-voice channel. Channel 0 takes the controls ending in
    /// 1, any other value takes those ending in 2, and the channel is passed on to each accessor.
    /// </summary>
    private static List<SettingBinding> BuildExtVoiceBindings(FormSystemSet form, byte channel)
    {
        List<SettingBinding> list = new List<SettingBinding>();
        bool first = channel == 0;
        // The mode choice has five items and the other choices four; every setter cuts the value
        // to a byte.
        list.Add(Choice(PageExt, first ? form.CbExtVoiceMode1 : form.CbExtVoiceMode2, 5, blk => GetChannelMode(blk, channel), (blk, value) => SetChannelMode(blk, channel, (byte)value), blk => ExtVoiceModeEnableState(blk, channel), blk => ExtVoiceModeVisibleState(blk, channel)));
        list.Add(Choice(PageExt, first ? form.CbExtVoiceGroup1 : form.CbExtVoiceGroup2, 4, blk => GetExtVoiceGroup(blk, channel), (blk, value) => SetExtVoiceGroup(blk, channel, (byte)value), blk => ExtVoiceGroupEnableState(blk, channel), blk => ExtVoiceGroupVisibleState(blk, channel)));
        list.Add(Choice(PageExt, first ? form.CbExtVoiceControlTermPoint1 : form.CbExtVoiceControlTermPoint2, 4, blk => GetExtVoiceControlTermPoint(blk, channel), (blk, value) => SetExtVoiceControlTermPoint(blk, channel, (byte)value), blk => ExtVoiceControlTermPointEnableState(blk, channel), Shown));
        list.Add(Choice(PageExt, first ? form.CbExtVoiceExtRadioGroup1 : form.CbExtVoiceExtRadioGroup2, 4, blk => GetExtVoiceExtRadioGroup(blk, channel), (blk, value) => SetExtVoiceExtRadioGroup(blk, channel, (byte)value), blk => ExtVoiceExtRadioGroupEnableState(blk, channel), Shown));
        list.Add(Choice(PageExt, first ? form.CbExtVoiceExtRadioControlTermLink1 : form.CbExtVoiceExtRadioControlTermLink2, 4, blk => GetExtVoiceExtRadioControlTermLink(blk, channel), (blk, value) => SetExtVoiceExtRadioControlTermLink(blk, channel, (byte)value), blk => ExtVoiceExtRadioControlTermLinkEnableState(blk, channel), blk => ExtVoiceExtRadioControlTermLinkVisibleState(blk, channel)));
        list.Add(Choice(PageExt, first ? form.CbExtVoiceBroadGroup1 : form.CbExtVoiceBroadGroup2, 4, blk => GetExtVoiceBroadGroup(blk, channel), (blk, value) => SetExtVoiceBroadGroup(blk, channel, (byte)value), blk => ExtVoiceBroadGroupEnableState(blk, channel), blk => ExtVoiceBroadGroupVisibleState(blk, channel)));
        list.Add(Choice(PageExt, first ? form.CbExtVoiceBroadControlTermLink1 : form.CbExtVoiceBroadControlTermLink2, 4, blk => GetExtVoiceBroadControlTermLink(blk, channel), (blk, value) => SetExtVoiceBroadControlTermLink(blk, channel, (byte)value), blk => ExtVoiceBroadControlTermLinkEnableState(blk, channel), blk => ExtVoiceBroadControlTermLinkVisibleState(blk, channel)));
        list.Add(Choice(PageExt, first ? form.CbExtVoiceExtRadioControlTermAction1 : form.CbExtVoiceExtRadioControlTermAction2, 4, blk => GetExtVoiceExtRadioControlTermAction(blk, channel), (blk, value) => SetExtVoiceExtRadioControlTermAction(blk, channel, (byte)value), blk => ExtVoiceExtRadioControlTermActionEnableState(blk, channel), blk => ExtVoiceExtRadioControlTermActionVisibleState(blk, channel)));
        // Input and output volume sit in record A at 57 + 5 * channel and 58 + 5 * channel, so
        // channel 1 reads bytes 62 and 63.
        list.Add(Spin(PageExt, first ? form.NudExtVoiceInputVolume1 : form.NudExtVoiceInputVolume2, (blk, box) => SetupExtVoiceInputVolumeNud(blk, box, channel), (blk, box) => WriteExtVoiceInputVolumeNud(blk, channel, box), blk => Raw(blk, 57 + 5 * channel), blk => ExtVoiceInputVolumeEnableState(blk, channel), Shown));
        list.Add(Spin(PageExt, first ? form.NudExtVoiceOutputVolume1 : form.NudExtVoiceOutputVolume2, (blk, box) => SetupExtVoiceOutputVolumeNud(blk, box, channel), (blk, box) => WriteExtVoiceOutputVolumeNud(blk, channel, box), blk => Raw(blk, 58 + 5 * channel), blk => ExtVoiceOutputVolumeEnableState(blk, channel), Shown));
        // Chime volume is record C plus 3 (75 + 6 * channel) and control time is record D plus 1
        // (85 + 2 * channel); for channel 1 they are bytes 81 and 87.
        list.Add(Spin(PageExt, first ? form.NudExtVoiceBroadChimeVolume1 : form.NudExtVoiceBroadChimeVolume2, (blk, box) => SetupExtVoiceBroadChimeVolumeNud(blk, box, channel), (blk, box) => WriteExtVoiceBroadChimeVolume(blk, channel, box), blk => Raw(blk, 75 + 6 * channel), blk => ExtVoiceBroadChimeVolumeEnableState(blk, channel), blk => ExtVoiceBroadChimeVolumeVisibleState(blk, channel)));
        list.Add(Spin(PageExt, first ? form.NudExtVoiceControlTermControlTime1 : form.NudExtVoiceControlTermControlTime2, (blk, box) => SetupExtVoiceControlTermControlTime(blk, box, channel), (blk, box) => WriteExtVoiceControlTermControlTime(blk, channel, box), blk => Raw(blk, 85 + 2 * channel), blk => ExtVoiceControlTermControlTimeEnableState(blk, channel), blk => ExtVoiceControlTermControlTimeVisibleState(blk, channel)));
        // The channel's four flags use getters, setters and state rules that take the channel
        // index; each of the four has its own visibility rule.
        list.Add(Flag(PageExt, first ? form.ChkExtVoiceOwnVoiceInput1 : form.ChkExtVoiceOwnVoiceInput2, blk => GetExtVoiceOwnVoiceInput(blk, channel), (blk, value) => SetExtVoiceOwnVoiceInput(blk, channel, value), blk => ExtVoiceOwnVoiceInputEnableState(blk, channel), blk => ExtVoiceOwnVoiceInputVisibleState(blk, channel)));
        list.Add(Flag(PageExt, first ? form.ChkExtVoiceBroadInVoice1 : form.ChkExtVoiceBroadInVoice2, blk => GetExtVoiceBroadInVoice(blk, channel), (blk, value) => SetExtVoiceBroadInVoice(blk, channel, value), blk => ExtVoiceBroadInVoiceEnableState(blk, channel), blk => ExtVoiceBroadInVoiceVisibleState(blk, channel)));
        list.Add(Flag(PageExt, first ? form.ChkExtVoiceBroadStartChime1 : form.ChkExtVoiceBroadStartChime2, blk => GetExtVoiceBroadStartChime(blk, channel), (blk, value) => SetExtVoiceBroadStartChime(blk, channel, value), blk => ExtVoiceBroadStartChimeEnableState(blk, channel), blk => ExtVoiceBroadStartChimeVisibleState(blk, channel)));
        list.Add(Flag(PageExt, first ? form.ChkExtVoiceBroadEndChime1 : form.ChkExtVoiceBroadEndChime2, blk => GetExtVoiceBroadEndChime(blk, channel), (blk, value) => SetExtVoiceBroadEndChime(blk, channel, value), blk => ExtVoiceBroadEndChimeEnableState(blk, channel), blk => ExtVoiceBroadEndChimeVisibleState(blk, channel)));
        return list;
    }
}
