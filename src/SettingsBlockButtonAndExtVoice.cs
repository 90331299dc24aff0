/*
 * Reads and writes single bytes and bits of a raw settings block at fixed offsets, with a
 * per-channel stride where a field repeats, for the external voice, button and function row
 * settings. Most fields have a getter, a setter or a Write method that takes a NudCustom box, plus
 * enable and visible queries that answer 1 or 0 and 5 or 0. Each store happens only when the byte
 * actually differs, and then sets the int at offset 2595 to 1. The Write methods skip while the
 * int at 2599 is nonzero, which a sets during box setup, and each undoes the conversion its Setup
 * method gives the box. Several getters repair an out-of-range byte in place as they read it, and
 * visibility often depends on the byte at offset 14 being 16, 17 or 18 and on the byte at offset
 * 15.
 */
using System.Windows.Forms;
using WD_ZS10_FORM;

internal unsafe partial class Module1
{
    /// <summary>
    /// Channel n maps to 67 + 3n, so channel 0 reads 67 and channel 1 reads 70. The value comes
    /// back raw, with no range repair.
    /// </summary>
    internal static byte GetExtVoiceExtRadioGroup(c5* block, byte channel)
    {
        // The stride is 3 bytes per channel; bt reads the next byte of the same entry, at offset
        // 68.
        return *(byte*)((ulong)block + (ulong)(channel * 3 + 67));
    }

    /// <summary>
    /// Unlike the Write methods, this setter does not look at the int at 2599, so it stores even
    /// while a box is being set up.
    /// </summary>
    internal static void SetExtVoiceExtRadioGroup(c5* block, byte channel, byte value)
    {
        c5* field = (c5*)((ulong)block + (ulong)(channel * 3 + 67));
        // A repeated call with the same value leaves 2595 untouched, so choosing the current value
        // again does not mark the block changed.
        if (*(byte*)field != value)
        {
            *(byte*)field = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    /// <summary>
    /// The result does not depend on the block or the channel.
    /// </summary>
    internal static int ExtVoiceExtRadioGroupEnableState(c5* block, byte channel)
    {
        return 1;
    }

    /// <summary>
    /// For channel 1 this is 71, next to that channel's group byte at 70.
    /// </summary>
    internal static byte GetExtVoiceExtRadioControlTermLink(c5* block, byte channel)
    {
        return *(byte*)((ulong)block + (ulong)(channel * 3 + 68));
    }

    internal static void SetExtVoiceExtRadioControlTermLink(c5* block, byte channel, byte value)
    {
        c5* field = (c5*)((ulong)block + (ulong)(channel * 3 + 68));
        if (*(byte*)field != value)
        {
            *(byte*)field = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ExtVoiceExtRadioControlTermLinkEnableState(c5* block, byte channel)
    {
        return 1;
    }

    /// <summary>
    /// Shown only for mode 4, while the broadcast fields below are shown only for mode 3, so for
    /// one channel at most one of the two sets is visible.
    /// </summary>
    internal static int ExtVoiceExtRadioControlTermLinkVisibleState(c5* block, byte channel)
    {
        int state;
        // The mode byte for each channel sits at 56 + 5n. Only value 4 gives 5 here; every other
        // value gives 0.
        if (4UL != (ulong)(*(byte*)((ulong)block + (ulong)(channel * 5 + 56))))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    internal static int ExtVoiceRecordCVisibleState(c5* block, byte channel)
    {
        int state;
        // The same test appears in bn, ExtVoiceBroadStartChimeVisibleState, bh, bf, bc and a9; only mode 3 gives 5.
        if (3UL != (ulong)(*(byte*)((ulong)block + (ulong)(channel * 5 + 56))))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    /// <summary>
    /// For channel 1 the byte is 78, and 79 through 83 then hold that channel's start chime, end
    /// chime, volume, group and term link.
    /// </summary>
    internal static int GetExtVoiceBroadInVoice(c5* block, byte channel)
    {
        // The field sits at (channel + 12) * 6, that is 72 + 6n. It shares the 6-byte stride of
        // the fields at 73 through 77. Any value other than 1 reads as off.
        return 1 == (ulong)(*(byte*)((ulong)block + (ulong)((channel + 12) * 6))) ? 1 : 0;
    }

    internal static void SetExtVoiceBroadInVoice(c5* block, byte channel, int enabled)
    {
        c5* field;
        // Any enabled value other than exactly 1 is stored as 0, so the byte only ever holds 0 or
        // 1.
        byte flag = (byte)(1 == enabled ? 1 : 0);
        // Channel 1 writes 78, the same byte GetExtVoiceBroadInVoice reads.
        field = (c5*)((ulong)block + (ulong)((channel + 12) * 6));
        if (*(byte*)field != flag)
        {
            *(byte*)field = flag;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ExtVoiceBroadInVoiceEnableState(c5* block, byte channel)
    {
        return 1;
    }

    /// <summary>
    /// Same mode-3 test as ExtVoiceRecordCVisibleState; mode 4 hides this field and shows the
    /// ExtRadio term link instead.
    /// </summary>
    internal static int ExtVoiceBroadInVoiceVisibleState(c5* block, byte channel)
    {
        int state;
        if (3UL != (ulong)(*(byte*)((ulong)block + (ulong)(channel * 5 + 56))))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    /// <summary>
    /// A stored byte such as 2 reads as 0 here, and the next SetExtVoiceBroadStartChime call with
    /// either 0 or 1 differs from it and overwrites it.
    /// </summary>
    internal static int GetExtVoiceBroadStartChime(c5* block, byte channel)
    {
        return 1 == (ulong)(*(byte*)((ulong)block + (ulong)(channel * 6 + 73))) ? 1 : 0;
    }

    internal static void SetExtVoiceBroadStartChime(c5* block, byte channel, int enabled)
    {
        c5* field;
        byte flag = (byte)(1 == enabled ? 1 : 0);
        field = (c5*)((ulong)block + (ulong)(channel * 6 + 73));
        if (*(byte*)field != flag)
        {
            *(byte*)field = flag;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ExtVoiceBroadStartChimeEnableState(c5* block, byte channel)
    {
        return 1;
    }

    internal static int ExtVoiceBroadStartChimeVisibleState(c5* block, byte channel)
    {
        int state;
        if (3UL != (ulong)(*(byte*)((ulong)block + (ulong)(channel * 5 + 56))))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    /// <summary>
    /// Same 0-or-1 reading as the start chime flag, one byte further at 74 + 6n.
    /// </summary>
    internal static int GetExtVoiceBroadEndChime(c5* block, byte channel)
    {
        return 1 == (ulong)(*(byte*)((ulong)block + (ulong)(channel * 6 + 74))) ? 1 : 0;
    }

    internal static void SetExtVoiceBroadEndChime(c5* block, byte channel, int enabled)
    {
        c5* field;
        byte flag = (byte)(1 == enabled ? 1 : 0);
        field = (c5*)((ulong)block + (ulong)(channel * 6 + 74));
        if (*(byte*)field != flag)
        {
            *(byte*)field = flag;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ExtVoiceBroadEndChimeEnableState(c5* block, byte channel)
    {
        return 1;
    }

    internal static int ExtVoiceBroadEndChimeVisibleState(c5* block, byte channel)
    {
        int state;
        if (3UL != (ulong)(*(byte*)((ulong)block + (ulong)(channel * 5 + 56))))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    /// <summary>
    /// The box runs 1 to 5: the raw limits 0 and 4 each get the offset 1 added, and scale 1 leaves
    /// step 1 and no decimal places.
    /// </summary>
    internal static void SetupExtVoiceBroadChimeVolumeNud(c5* block, NudCustom nud, byte channel)
    {
        a(block, nud, (short)4, (short)0, (short)1, (short)1, (ushort)1, 0, 0, 0, 0);
    }

    /// <summary>
    /// Pairs with SetupExtVoiceBroadChimeVolumeNud: a box value of 3 gives 3 - 1 = 2, and 2 is
    /// stored at 75 + 6n.
    /// </summary>
    internal static void WriteExtVoiceBroadChimeVolume(c5* block, byte channel, NudCustom nud)
    {
        // The box shows a 1-based number and the block stores it 0-based. A box value of 0 wraps
        // to 65535 in the ushort subtraction, and the clamp then turns it into 4, not 0.
        ushort number = (ushort)((ushort)decimal.ToInt16(nud.Value) - 1u);
        // Only the upper bound needs checking, because the unsigned value cannot go below 0.
        if (4U < (ulong)number)
        {
            number = 4;
        }

        c5* field;
        // After the clamp the number is at most 4, so the byte cast loses nothing.
        byte stored = (byte)(number);
        // Nothing is written while the int at offset 2599 is nonzero, and then the changed flag is
        // not set either.
        if (0UL == (ulong)(*(int*)((ulong)block + 2599UL)))
        {
            // The stride is 6 bytes per channel here, the same as the flags at 73 and 74 and the
            // bytes at 76 and 77.
            field = (c5*)((ulong)block + (ulong)(channel * 6 + 75));
            if (*(byte*)field != stored)
            {
                *(byte*)field = stored;
                *(int*)((ulong)block + 2595UL) = 1;
            }
        }
    }

    /// <summary>
    /// Nothing in the block disables the chime volume; only the mode test below hides it.
    /// </summary>
    internal static int ExtVoiceBroadChimeVolumeEnableState(c5* block, byte channel)
    {
        return 1;
    }

    internal static int ExtVoiceBroadChimeVolumeVisibleState(c5* block, byte channel)
    {
        int state;
        if (3UL != (ulong)(*(byte*)((ulong)block + (ulong)(channel * 5 + 56))))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    /// <summary>
    /// Returned raw; no range repair is applied to the group byte.
    /// </summary>
    internal static byte GetExtVoiceBroadGroup(c5* block, byte channel)
    {
        return *(byte*)((ulong)block + (ulong)(channel * 6 + 76));
    }

    internal static void SetExtVoiceBroadGroup(c5* block, byte channel, byte value)
    {
        c5* field = (c5*)((ulong)block + (ulong)(channel * 6 + 76));
        if (*(byte*)field != value)
        {
            *(byte*)field = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ExtVoiceBroadGroupEnableState(c5* block, byte channel)
    {
        return 1;
    }

    internal static int ExtVoiceBroadGroupVisibleState(c5* block, byte channel)
    {
        int state;
        if (3UL != (ulong)(*(byte*)((ulong)block + (ulong)(channel * 5 + 56))))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    /// <summary>
    /// Reads 77 + 6n, the last of the six per-channel broadcast bytes that start at 72 + 6n.
    /// </summary>
    internal static byte GetExtVoiceBroadControlTermLink(c5* block, byte channel)
    {
        return *(byte*)((ulong)block + (ulong)(channel * 6 + 77));
    }

    internal static void SetExtVoiceBroadControlTermLink(c5* block, byte channel, byte value)
    {
        c5* field = (c5*)((ulong)block + (ulong)(channel * 6 + 77));
        if (*(byte*)field != value)
        {
            *(byte*)field = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ExtVoiceBroadControlTermLinkEnableState(c5* block, byte channel)
    {
        return 1;
    }

    internal static int ExtVoiceBroadControlTermLinkVisibleState(c5* block, byte channel)
    {
        int state;
        if (3UL != (ulong)(*(byte*)((ulong)block + (ulong)(channel * 5 + 56))))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    internal static int ExtVoiceRecordDVisibleState(c5* block, byte channel)
    {
        int state;
        // The check uses the global byte at offset 14, not the channel, so every channel gets the
        // same answer.
        if (18UL != (ulong)(*(byte*)((ulong)block + 14UL)))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    /// <summary>
    /// Channel n uses the pair at 84 + 2n: this byte, and the control time at 85 + 2n that
    /// WriteExtVoiceControlTermControlTime stores.
    /// </summary>
    internal static byte GetExtVoiceExtRadioControlTermAction(c5* block, byte channel)
    {
        return *(byte*)((ulong)block + (ulong)(channel * 2 + 84));
    }

    internal static void SetExtVoiceExtRadioControlTermAction(c5* block, byte channel, byte value)
    {
        c5* field = (c5*)((ulong)block + (ulong)(channel * 2 + 84));
        // Stored raw with no range check; whatever byte the caller passes is kept.
        if (*(byte*)field != value)
        {
            *(byte*)field = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ExtVoiceExtRadioControlTermActionEnableState(c5* block, byte channel)
    {
        return 1;
    }

    /// <summary>
    /// Shown under the same test as ExtVoiceRecordDVisibleState, the byte at 14 equal to 18, for
    /// every channel alike.
    /// </summary>
    internal static int ExtVoiceExtRadioControlTermActionVisibleState(c5* block, byte channel)
    {
        int state;
        if (18UL != (ulong)(*(byte*)((ulong)block + 14UL)))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    /// <summary>
    /// There is no lower clamp: a box value of 40 gives 0.4 + 0.5 = 0.9, which truncates to 0, and
    /// 0 is stored.
    /// </summary>
    internal static void WriteExtVoiceControlTermControlTime(c5* block, byte channel, NudCustom nud)
    {
        double amount = decimal.ToDouble(nud.Value);
        // The box value is scaled down by 100 and rounded half up. Example: 1250 gives 12.5 + 0.5
        // = 13, and 20000 gives 200, which is clamped to 100.
        ushort number = (ushort)((uint)(amount / 100d + 0.5) & 65535u);
        if (100U < (ulong)number)
        {
            number = 100;
        }

        c5* field;
        byte stored = (byte)(number);
        if (0UL == (ulong)(*(int*)((ulong)block + 2599UL)))
        {
            // The stride is 2 bytes per channel; the byte read and written by a7/h sits at offset
            // 84 of the same pair.
            field = (c5*)((ulong)block + (ulong)(channel * 2 + 85));
            if (*(byte*)field != stored)
            {
                *(byte*)field = stored;
                *(int*)((ulong)block + 2595UL) = 1;
            }
        }
    }

    internal static int ExtVoiceControlTermControlTimeEnableState(c5* block, byte channel)
    {
        return 1;
    }

    internal static int ExtVoiceControlTermControlTimeVisibleState(c5* block, byte channel)
    {
        int state;
        if (18UL != (ulong)(*(byte*)((ulong)block + 14UL)))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    internal static void SetupButtonLongPressTimeNud(c5* block, NudCustom nud)
    {
        // Parameters appear to match the clamp in ae: 50 and 5 agree with its upper and lower
        // limits, and 10 with its scale factor.
        a(block, nud, (short)50, (short)5, (short)1, (short)0, (ushort)10, 0, 1, 0, 0);
    }

    /// <summary>
    /// Pairs with SetupButtonLongPressTimeNud, whose box runs 0.5 to 5.0 in steps of 0.1;
    /// multiplying by 10 turns a shown 0.5 back into the raw 5.
    /// </summary>
    internal static void WriteButtonLongPressTime(c5* block, NudCustom nud)
    {
        double amount = decimal.ToDouble(nud.Value);
        // Tenths are stored as an integer. Example: 2.34 gives 23.4 + 0.5 = 23, and the result is
        // then held between 5 and 50.
        ushort number = (ushort)((uint)(amount * 10d + 0.5) & 65535u);
        if (50U < (ulong)number)
        {
            number = 50;
        }
        else if (5U > (ulong)number)
        {
            // The lower clamp catches small shown values: 0.4 gives 4 + 0.5 = 4.5, truncated to 4,
            // and is raised to 5.
            number = 5;
        }

        byte stored = (byte)(number);
        if (0UL == (ulong)(*(int*)((ulong)block + 2599UL)) && *(byte*)((ulong)block + 88UL) != stored)
        {
            *(byte*)((ulong)block + 88UL) = stored;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonLongPressTimeEnableState(c5* block)
    {
        return 1;
    }

    /// <summary>
    /// The long press time is shown for every block.
    /// </summary>
    internal static int ButtonLongPressTimeVisibleState(c5* block)
    {
        return 5;
    }

    /// <summary>
    /// Any byte at 89 other than 1 reads as 0.
    /// </summary>
    internal static int GetButtonTalkButton(c5* block)
    {
        return 1 == (ulong)(*(byte*)((ulong)block + 89UL)) ? 1 : 0;
    }

    internal static void SetButtonTalkButton(c5* block, int enabled)
    {
        byte flag = (byte)(1 == enabled ? 1 : 0);
        if (*(byte*)((ulong)block + 89UL) != flag)
        {
            *(byte*)((ulong)block + 89UL) = flag;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTalkButtonEnableState(c5* block)
    {
        return 1;
    }

    internal static int ButtonTalkButtonVisibleState(c5* block)
    {
        return 5;
    }

    /// <summary>
    /// ez returns 1 for every block.
    /// </summary>
    internal static int ez(c5* block)
    {
        return 1;
    }

    /// <summary>
    /// ey returns 5 for every block.
    /// </summary>
    internal static int ey(c5* block)
    {
        return 5;
    }

    /// <summary>
    /// Returned raw, without the range repair some later getters apply.
    /// </summary>
    internal static byte GetButtonTBTalkButtonAction(c5* block)
    {
        return *(byte*)((ulong)block + 90UL);
    }

    /// <summary>
    /// The byte is stored first, so NormalizeSettingsBlock runs on a block that already holds 2 at
    /// offset 90, and the changed flag is set after it returns.
    /// </summary>
    internal static void SetButtonTBTalkButtonAction(c5* block, byte value)
    {
        if (*(byte*)((ulong)block + 90UL) != value)
        {
            *(byte*)((ulong)block + 90UL) = value;
            // Selecting value 2 also calls NormalizeSettingsBlock before the block is marked changed.
            if (2 == value)
            {
                NormalizeSettingsBlock(block);
            }

            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTBTalkButtonActionEnableState(c5* block)
    {
        return 1;
    }

    internal static int ButtonTBTalkButtonActionVisibleState(c5* block)
    {
        return 5;
    }

    internal static int GetButtonTBHoldAnnounceTone(c5* block)
    {
        return 1 == (ulong)(*(byte*)((ulong)block + 91UL)) ? 1 : 0;
    }

    internal static void SetButtonTBHoldAnnounceTone(c5* block, int enabled)
    {
        byte flag = (byte)(1 == enabled ? 1 : 0);
        if (*(byte*)((ulong)block + 91UL) != flag)
        {
            *(byte*)((ulong)block + 91UL) = flag;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTBHoldAnnounceToneEnableState(c5* block)
    {
        return 1;
    }

    internal static int ButtonTBHoldAnnounceToneVisibleState(c5* block)
    {
        return 5;
    }

    internal static int er(c5* block)
    {
        return 1;
    }

    internal static int eq(c5* block)
    {
        return 5;
    }

    /// <summary>
    /// Box range 1 to 5, the same parameters as SetupExtVoiceBroadChimeVolumeNud and
    /// SetupButtonTBVoxDelayTimeNud.
    /// </summary>
    internal static void SetupButtonTBVoxSenseAdjustNud(c5* block, NudCustom nud)
    {
        a(block, nud, (short)4, (short)0, (short)1, (short)1, (ushort)1, 0, 0, 0, 0);
    }

    internal static void WriteButtonTBVoxSenseAdjust(c5* block, NudCustom nud)
    {
        // 1-based box value stored 0-based; a 0 in the box wraps and is clamped to 4, as in the
        // per-channel version.
        ushort number = (ushort)((ushort)decimal.ToInt16(nud.Value) - 1u);
        if (4U < (ulong)number)
        {
            number = 4;
        }

        byte stored = (byte)(number);
        if (0UL == (ulong)(*(int*)((ulong)block + 2599UL)) && *(byte*)((ulong)block + 94UL) != stored)
        {
            *(byte*)((ulong)block + 94UL) = stored;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTBVoxSenseAdjustEnableState(c5* block)
    {
        int state;
        // The result is inverted relative to most checks here: 1 when the byte at offset 36 is not
        // 1, otherwise 0.
        if (1UL != (ulong)(*(byte*)((ulong)block + 36UL)))
        {
            state = 1;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    internal static int ButtonTBVoxSenseAdjustVisibleState(c5* block)
    {
        return 5;
    }

    /// <summary>
    /// en reads the byte at 94 that WriteButtonTBVoxSenseAdjust writes, raw and 0-based, so a box
    /// showing 3 leaves 2 here.
    /// </summary>
    internal static byte en(c5* block)
    {
        return *(byte*)((ulong)block + 94UL);
    }

    /// <summary>
    /// a1 stores at 94 directly, without the 2599 gate or the minus-one conversion that
    /// WriteButtonTBVoxSenseAdjust applies.
    /// </summary>
    internal static void a1(c5* block, byte value)
    {
        if (*(byte*)((ulong)block + 94UL) != value)
        {
            *(byte*)((ulong)block + 94UL) = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    /// <summary>
    /// em gives the same answer as ButtonTBVoxSenseAdjustEnableState: 0 only when the byte at 36 is
    /// exactly 1.
    /// </summary>
    internal static int em(c5* block)
    {
        int state;
        if (1UL != (ulong)(*(byte*)((ulong)block + 36UL)))
        {
            state = 1;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    /// <summary>
    /// el is shown only when the byte at 14 is 18, the same test as
    /// ButtonTBVoxDelayTimeVisibleState.
    /// </summary>
    internal static int el(c5* block)
    {
        int state;
        if (18UL != (ulong)(*(byte*)((ulong)block + 14UL)))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    /// <summary>
    /// Scale 10 with multiply 0 multiplies: raw 0 to 100 become a box of 0 to 1000 stepping by 10,
    /// with no decimal places.
    /// </summary>
    internal static void SetupButtonTBHoldOffTimeNud(c5* block, NudCustom nud)
    {
        a(block, nud, (short)100, (short)0, (short)1, (short)0, (ushort)10, 0, 0, 0, 0);
    }

    /// <summary>
    /// A box value of 1000 gives 100 + 0.5 = 100.5, truncated to 100, which matches the top of the
    /// box.
    /// </summary>
    internal static void WriteButtonTBHoldOffTime(c5* block, NudCustom nud)
    {
        double amount = decimal.ToDouble(nud.Value);
        // Example: 456 / 10 = 45.6, plus 0.5 gives 46. Inputs of 1005 and above end up as 100.
        ushort number = (ushort)((uint)(amount / 10d + 0.5) & 65535u);
        if (100U < (ulong)number)
        {
            number = 100;
        }

        byte stored = (byte)(number);
        if (0UL == (ulong)(*(int*)((ulong)block + 2599UL)) && *(byte*)((ulong)block + 95UL) != stored)
        {
            *(byte*)((ulong)block + 95UL) = stored;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTBHoldOffTimeEnableState(c5* block)
    {
        return 1;
    }

    /// <summary>
    /// The visible query gives 0 for every block.
    /// </summary>
    internal static int ButtonTBHoldOffTimeVisibleState(c5* block)
    {
        return 0;
    }

    /// <summary>
    /// No offset and scale 1 leave the raw limits as they are, so the box runs 0 to 10 in steps of
    /// 1.
    /// </summary>
    internal static void SetupButtonTBVoxJudgeTimeNud(c5* block, NudCustom nud)
    {
        a(block, nud, (short)10, (short)0, (short)1, (short)0, (ushort)1, 0, 0, 0, 0);
    }

    internal static void WriteButtonTBVoxJudgeTime(c5* block, NudCustom nud)
    {
        // No offset is subtracted, so the box value is stored as is, from 0 to 10. Negative input
        // becomes a large ushort and is clamped to 10.
        ushort number = (ushort)(decimal.ToInt16(nud.Value));
        // A value of 12 would clamp to 10; the box from SetupButtonTBVoxJudgeTimeNud already tops
        // out at 10.
        if (10U < (ulong)number)
        {
            number = 10;
        }

        byte stored = (byte)(number);
        if (0UL == (ulong)(*(int*)((ulong)block + 2599UL)) && *(byte*)((ulong)block + 96UL) != stored)
        {
            *(byte*)((ulong)block + 96UL) = stored;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTBVoxJudgeTimeEnableState(c5* block)
    {
        int state;
        if (1UL != (ulong)(*(byte*)((ulong)block + 36UL)))
        {
            state = 1;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    internal static int ButtonTBVoxJudgeTimeVisibleState(c5* block)
    {
        return 5;
    }

    internal static void SetupButtonTBVoxDelayTimeNud(c5* block, NudCustom nud)
    {
        a(block, nud, (short)4, (short)0, (short)1, (short)1, (ushort)1, 0, 0, 0, 0);
    }

    internal static void WriteButtonTBVoxDelayTime(c5* block, NudCustom nud)
    {
        // The box is read only when the byte at offset 14 is 18; otherwise the call leaves the
        // block untouched. The field at offset 96 is the same one w writes.
        if (18 == (ulong)(*(byte*)((ulong)block + 14UL)))
        {
            // decimal.ToInt16 truncates toward zero, so a fractional 2.9 would become 2 before the
            // minus one.
            ushort number = (ushort)((ushort)decimal.ToInt16(nud.Value) - 1u);
            if (4U < (ulong)number)
            {
                number = 4;
            }

            byte stored = (byte)(number);
            if (0UL == (ulong)(*(int*)((ulong)block + 2599UL)) && *(byte*)((ulong)block + 96UL) != stored)
            {
                *(byte*)((ulong)block + 96UL) = stored;
                *(int*)((ulong)block + 2595UL) = 1;
            }
        }
    }

    internal static int ButtonTBVoxDelayTimeEnableState(c5* block)
    {
        int state;
        if (1UL != (ulong)(*(byte*)((ulong)block + 36UL)))
        {
            state = 1;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    /// <summary>
    /// Visible only when the byte at 14 is 18, which is also the only case in which
    /// WriteButtonTBVoxDelayTime reads its box.
    /// </summary>
    internal static int ButtonTBVoxDelayTimeVisibleState(c5* block)
    {
        int state;
        if (18UL != (ulong)(*(byte*)((ulong)block + 14UL)))
        {
            state = 0;
        }
        else
        {
            state = 5;
        }

        return state;
    }

    internal static int ee(c5* block)
    {
        return 1;
    }

    internal static int ed(c5* block)
    {
        return 5;
    }

    /// <summary>
    /// Bit 0 of offset 97; the other low bits of that byte hold Button1 (bit 1), Button2 (bit 2)
    /// and Emergency (bit 3).
    /// </summary>
    internal static int GetButtonKLKeyLockFunction(c5* block)
    {
        return 1 == (*(byte*)((ulong)block + 97UL) & 1) ? 1 : 0;
    }

    /// <summary>
    /// Enabled 1 sets bit 0 and anything else clears it.
    /// </summary>
    internal static void SetButtonKLKeyLockFunction(c5* block, int enabled)
    {
        byte bits;
        byte flag = (byte)(1 == enabled ? 1 : 0);
        bits = *(byte*)((ulong)block + 97UL);
        // The XOR-mask-XOR expression changes only bit 0 and keeps the rest. Example: bits 6 with
        // flag 1 gives (6 ^ 1) & 1 = 1, then 1 ^ 6 = 7.
        if ((bits & 1) != flag)
        {
            *(byte*)((ulong)block + 97UL) = (byte)((bits ^ flag) & 1 ^ bits);
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonKLKeyLockFunctionEnableState(c5* block)
    {
        return 1;
    }

    internal static int ButtonKLKeyLockFunctionVisibleState(c5* block)
    {
        int state;
        // Any nonzero byte at offset 15 counts; elsewhere that byte is compared with exactly 1.
        if (0UL != (ulong)(*(byte*)((ulong)block + 15UL)))
        {
            state = 5;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    internal static int GetButtonKLButton1(c5* block)
    {
        return 2 == (*(byte*)((ulong)block + 97UL) & 2) ? 1 : 0;
    }

    /// <summary>
    /// Clearing bit 1, for example: bits 7 with enabled 0 gives (0 ^ 7) &amp; 2 = 2, then 2 ^ 7 =
    /// 5, so bits 0 and 2 stay set.
    /// </summary>
    internal static void SetButtonKLButton1(c5* block, int enabled)
    {
        byte bits;
        byte flag = (byte)(1 == enabled ? 1 : 0);
        bits = *(byte*)((ulong)block + 97UL);
        if (((bits & 2) >> 1) != flag)
        {
            *(byte*)((ulong)block + 97UL) = (byte)((flag << 1 ^ bits) & 2 ^ bits);
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonKLButton1EnableState(c5* block)
    {
        return 1;
    }

    internal static int ButtonKLButton1VisibleState(c5* block)
    {
        return 5;
    }

    internal static int GetButtonKLButton2(c5* block)
    {
        return 4 == (*(byte*)((ulong)block + 97UL) & 4) ? 1 : 0;
    }

    /// <summary>
    /// Same masked update on bit 2: bits 1 with enabled 1 gives (4 ^ 1) &amp; 4 = 4, then 4 ^ 1 =
    /// 5.
    /// </summary>
    internal static void SetButtonKLButton2(c5* block, int enabled)
    {
        byte bits;
        byte flag = (byte)(1 == enabled ? 1 : 0);
        bits = *(byte*)((ulong)block + 97UL);
        if (((bits & 4) >> 2) != flag)
        {
            *(byte*)((ulong)block + 97UL) = (byte)((flag << 2 ^ bits) & 4 ^ bits);
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    /// <summary>
    /// Of the key lock bits, only Button2 depends on the byte at 36; it is disabled when that byte
    /// is exactly 1.
    /// </summary>
    internal static int ButtonKLButton2EnableState(c5* block)
    {
        int state;
        if (1UL != (ulong)(*(byte*)((ulong)block + 36UL)))
        {
            state = 1;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    internal static int ButtonKLButton2VisibleState(c5* block)
    {
        return 5;
    }

    internal static int GetButtonKLButtonEmergency(c5* block)
    {
        return 8 == (*(byte*)((ulong)block + 97UL) & 8) ? 1 : 0;
    }

    internal static void SetButtonKLButtonEmergency(c5* block, int enabled)
    {
        byte bits;
        byte flag = (byte)(1 == enabled ? 1 : 0);
        bits = *(byte*)((ulong)block + 97UL);
        // The bit is shifted down to 0 or 1 before comparing, so it matches the normalized flag.
        if (((bits & 8) >> 3) != flag)
        {
            *(byte*)((ulong)block + 97UL) = (byte)((flag << 3 ^ bits) & 8 ^ bits);
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonKLButtonEmergencyEnableState(c5* block)
    {
        return 1;
    }

    internal static int ButtonKLButtonEmergencyVisibleState(c5* block)
    {
        return 5;
    }

    /// <summary>
    /// d0 returns 1 for every block.
    /// </summary>
    internal static int d0(c5* block)
    {
        return 1;
    }

    /// <summary>
    /// dz returns 5 for every block.
    /// </summary>
    internal static int dz(c5* block)
    {
        return 5;
    }

    /// <summary>
    /// Offset 98 decides the enable state of the three MA bit fields stored in offset 99.
    /// </summary>
    internal static int GetButtonMABaseSelect(c5* block)
    {
        return 1 == (ulong)(*(byte*)((ulong)block + 98UL)) ? 1 : 0;
    }

    internal static void SetButtonMABaseSelect(c5* block, int enabled)
    {
        // Same normalisation as the other flag setters: enabled 5 stores 0, not 1.
        byte flag = (byte)(1 == enabled ? 1 : 0);
        if (*(byte*)((ulong)block + 98UL) != flag)
        {
            *(byte*)((ulong)block + 98UL) = flag;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonMABaseSelectEnableState(c5* block)
    {
        return 1;
    }

    internal static int ButtonMABaseSelectVisibleState(c5* block)
    {
        return 5;
    }

    /// <summary>
    /// dv tests the same byte as GetButtonMABaseSelect and returns the same 0 or 1.
    /// </summary>
    internal static int dv(c5* block)
    {
        return 1 == (ulong)(*(byte*)((ulong)block + 98UL)) ? 1 : 0;
    }

    /// <summary>
    /// Bit 0 of offset 99; bits 1 and 2 hold the vox sense adjust and mic gain flags.
    /// </summary>
    internal static int GetButtonMATalkButtonAction(c5* block)
    {
        return 1 == (*(byte*)((ulong)block + 99UL) & 1) ? 1 : 0;
    }

    internal static void SetButtonMATalkButtonAction(c5* block, int enabled)
    {
        byte bits;
        byte flag = (byte)(1 == enabled ? 1 : 0);
        bits = *(byte*)((ulong)block + 99UL);
        if ((bits & 1) != flag)
        {
            *(byte*)((ulong)block + 99UL) = (byte)((bits ^ flag) & 1 ^ bits);
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    /// <summary>
    /// Enabled only while the byte at 98 is exactly 1, the case in which GetButtonMABaseSelect
    /// returns 1.
    /// </summary>
    internal static int ButtonMATalkButtonActionEnableState(c5* block)
    {
        return 1 == (ulong)(*(byte*)((ulong)block + 98UL)) ? 1 : 0;
    }

    internal static int ButtonMATalkButtonActionVisibleState(c5* block)
    {
        return 5;
    }

    internal static int GetButtonMAVoxSenseAdjust(c5* block)
    {
        return 2 == (*(byte*)((ulong)block + 99UL) & 2) ? 1 : 0;
    }

    internal static void SetButtonMAVoxSenseAdjust(c5* block, int enabled)
    {
        byte bits;
        byte flag = (byte)(1 == enabled ? 1 : 0);
        bits = *(byte*)((ulong)block + 99UL);
        if (((bits & 2) >> 1) != flag)
        {
            *(byte*)((ulong)block + 99UL) = (byte)((flag << 1 ^ bits) & 2 ^ bits);
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonMAVoxSenseAdjustEnableState(c5* block)
    {
        return 1 == (ulong)(*(byte*)((ulong)block + 98UL)) ? 1 : 0;
    }

    internal static int ButtonMAVoxSenseAdjustVisibleState(c5* block)
    {
        return 5;
    }

    internal static int GetButtonMAMicGain(c5* block)
    {
        return 4 == (*(byte*)((ulong)block + 99UL) & 4) ? 1 : 0;
    }

    internal static void SetButtonMAMicGain(c5* block, int enabled)
    {
        byte bits;
        byte flag = (byte)(1 == enabled ? 1 : 0);
        bits = *(byte*)((ulong)block + 99UL);
        if (((bits & 4) >> 2) != flag)
        {
            *(byte*)((ulong)block + 99UL) = (byte)((flag << 2 ^ bits) & 4 ^ bits);
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    /// <summary>
    /// Same base select condition as the other two MA fields.
    /// </summary>
    internal static int ButtonMAMicGainEnableState(c5* block)
    {
        return 1 == (ulong)(*(byte*)((ulong)block + 98UL)) ? 1 : 0;
    }

    internal static int ButtonMAMicGainVisibleState(c5* block)
    {
        return 5;
    }

    /// <summary>
    /// Reading also repairs: an out-of-range mode is written back as 0 without setting the changed
    /// flag at offset 2595. Values 0 and 1 are always kept; 2 is kept only when the byte at offset
    /// 14 is 17, or it is 16 and the byte at offset 15 is 1.
    /// </summary>
    internal static byte GetButtonTBFunctionLinkage(c5* block)
    {
        int mode = *(byte*)((ulong)block + 100UL);
        // Modes 3 to 255 are invalid because neither this test nor the value-2 test below can hold
        // for them.
        bool valid = mode <= 1;
        if (2 == mode)
        {
            byte kind = *(byte*)((ulong)block + 14UL);
            // Example: mode 2 with 16 at offset 14 and 0 at offset 15 fails both tests and is
            // reset to 0.
            valid = 17 == kind || 16 == kind && 1 == (ulong)(*(byte*)((ulong)block + 15UL));
        }

        if (!valid)
        {
            *(byte*)((ulong)block + 100UL) = 0;
        }

        // Re-read after the repair so callers see the corrected value; they can rely on it being
        // 0, 1 or 2.
        return *(byte*)((ulong)block + 100UL);
    }

    /// <summary>
    /// The setter does not apply the getter's range rule, so a 2 stored on a block that does not
    /// allow it is cleared again on the next read.
    /// </summary>
    internal static void SetButtonTBFunctionLinkage(c5* block, byte value)
    {
        if (*(byte*)((ulong)block + 100UL) != value)
        {
            *(byte*)((ulong)block + 100UL) = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTBFunctionLinkageEnableState(c5* block)
    {
        return 1;
    }

    /// <summary>
    /// Besides the kind test, visibility needs CheckNoPendingEntry to return nonzero; any nonzero
    /// value counts.
    /// </summary>
    internal static int ButtonTBFunctionLinkageVisibleState(c5* block)
    {
        // When the byte at offset 14 is 18, the result is 0 without calling CheckNoPendingEntry.
        if (18 == (ulong)(*(byte*)((ulong)block + 14UL)))
        {
            return 0;
        }

        int state;
        if (0L != CheckNoPendingEntry(block))
        {
            state = 5;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    /// <summary>
    /// Same read-and-repair rule: anything above 1 becomes 0, silently, without marking the block
    /// changed.
    /// </summary>
    internal static byte GetButtonTBExtRadio(c5* block)
    {
        if ((uint)(*(byte*)((ulong)block + 101UL)) > 1U)
        {
            *(byte*)((ulong)block + 101UL) = 0;
        }

        return *(byte*)((ulong)block + 101UL);
    }

    /// <summary>
    /// No range check on store; GetButtonTBExtRadio turns anything above 1 back into 0 on the next
    /// read.
    /// </summary>
    internal static void SetButtonTBExtRadio(c5* block, byte value)
    {
        if (*(byte*)((ulong)block + 101UL) != value)
        {
            *(byte*)((ulong)block + 101UL) = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTBExtRadioEnableState(c5* block)
    {
        return 1;
    }

    /// <summary>
    /// The ExtRadio field appears only when the linkage reads 1, while Broad and BroadRecept need
    /// 2, and the start and end links need any nonzero mode.
    /// </summary>
    internal static int ButtonTBExtRadioVisibleState(c5* block)
    {
        byte kind = *(byte*)((ulong)block + 14UL);
        // This passes the same kind test as the value-2 case in GetButtonTBFunctionLinkage: 17, or 16 together with the
        // byte at offset 15 being 1.
        if (17 != kind)
        {
            if (16 != kind || 1 != (ulong)(*(byte*)((ulong)block + 15UL)))
            {
                return 0;
            }
        }

        // Checked after the kind test and before GetButtonTBFunctionLinkage, so a block that fails
        // either earlier test is not repaired by this call.
        if (0L == CheckNoPendingEntry(block))
        {
            return 0;
        }

        int state;
        // Calling GetButtonTBFunctionLinkage here may also rewrite an invalid mode to 0.
        if (1UL == (ulong)GetButtonTBFunctionLinkage(block))
        {
            state = 5;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    /// <summary>
    /// Unlike its neighbours, this field falls back to 1, not 0, when it holds more than 2, so the
    /// range kept is 0 to 2.
    /// </summary>
    internal static byte GetButtonTBBroad(c5* block)
    {
        if ((uint)(*(byte*)((ulong)block + 102UL)) > 2U)
        {
            *(byte*)((ulong)block + 102UL) = 1;
        }

        return *(byte*)((ulong)block + 102UL);
    }

    /// <summary>
    /// Stored raw; a value above 2 is changed to 1 only when GetButtonTBBroad next reads it.
    /// </summary>
    internal static void SetButtonTBBroad(c5* block, byte value)
    {
        if (*(byte*)((ulong)block + 102UL) != value)
        {
            *(byte*)((ulong)block + 102UL) = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTBBroadEnableState(c5* block)
    {
        return 1;
    }

    /// <summary>
    /// Linkage 2 survives GetButtonTBFunctionLinkage only for kind 17, or kind 16 with the byte at
    /// 15 equal to 1, so this field is visible only on those blocks even though it tests just for
    /// 18 itself.
    /// </summary>
    internal static int ButtonTBBroadVisibleState(c5* block)
    {
        if (18 == (ulong)(*(byte*)((ulong)block + 14UL)))
        {
            return 0;
        }

        if (0L == CheckNoPendingEntry(block))
        {
            return 0;
        }

        int state;
        if (2UL == (ulong)GetButtonTBFunctionLinkage(block))
        {
            state = 5;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    /// <summary>
    /// Range 0 to 1, repaired to 0 on read like the ExtRadio and link fields.
    /// </summary>
    internal static byte GetButtonTBBroadRecept(c5* block)
    {
        if ((uint)(*(byte*)((ulong)block + 103UL)) > 1U)
        {
            *(byte*)((ulong)block + 103UL) = 0;
        }

        return *(byte*)((ulong)block + 103UL);
    }

    internal static void SetButtonTBBroadRecept(c5* block, byte value)
    {
        if (*(byte*)((ulong)block + 103UL) != value)
        {
            *(byte*)((ulong)block + 103UL) = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTBBroadReceptEnableState(c5* block)
    {
        int state;
        // This tests the raw byte without the range repair that GetButtonTBStartLink applies, so a stored 2 or more
        // still gives 1.
        if (0UL != (ulong)(*(byte*)((ulong)block + 104UL)))
        {
            state = 1;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    internal static int ButtonTBBroadReceptVisibleState(c5* block)
    {
        if (18 == (ulong)(*(byte*)((ulong)block + 14UL)))
        {
            return 0;
        }

        if (0L == CheckNoPendingEntry(block))
        {
            return 0;
        }

        int state;
        // Calling GetButtonTBFunctionLinkage here may reset offset 100 to 0, as in the other TB
        // visible queries.
        if (2UL == (ulong)GetButtonTBFunctionLinkage(block))
        {
            state = 5;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    /// <summary>
    /// The byte at 104 also decides ButtonTBBroadReceptEnableState, which reads it unrepaired.
    /// </summary>
    internal static byte GetButtonTBStartLink(c5* block)
    {
        if ((uint)(*(byte*)((ulong)block + 104UL)) > 1U)
        {
            *(byte*)((ulong)block + 104UL) = 0;
        }

        return *(byte*)((ulong)block + 104UL);
    }

    internal static void SetButtonTBStartLink(c5* block, byte value)
    {
        if (*(byte*)((ulong)block + 104UL) != value)
        {
            *(byte*)((ulong)block + 104UL) = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTBStartLinkEnableState(c5* block)
    {
        return 1;
    }

    /// <summary>
    /// Visible for linkage 1 or 2 when the kind is not 18 and CheckNoPendingEntry returns nonzero;
    /// linkage 0 hides it.
    /// </summary>
    internal static int ButtonTBStartLinkVisibleState(c5* block)
    {
        if (18 == (ulong)(*(byte*)((ulong)block + 14UL)))
        {
            return 0;
        }

        if (0L == CheckNoPendingEntry(block))
        {
            return 0;
        }

        int state;
        if (0UL != (ulong)GetButtonTBFunctionLinkage(block))
        {
            state = 5;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    /// <summary>
    /// Range 0 to 1 like the start link one byte earlier; a larger byte reads back as 0.
    /// </summary>
    internal static byte GetButtonTBEndLink(c5* block)
    {
        if ((uint)(*(byte*)((ulong)block + 105UL)) > 1U)
        {
            *(byte*)((ulong)block + 105UL) = 0;
        }

        return *(byte*)((ulong)block + 105UL);
    }

    internal static void SetButtonTBEndLink(c5* block, byte value)
    {
        if (*(byte*)((ulong)block + 105UL) != value)
        {
            *(byte*)((ulong)block + 105UL) = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int ButtonTBEndLinkEnableState(c5* block)
    {
        return 1;
    }

    internal static int ButtonTBEndLinkVisibleState(c5* block)
    {
        if (18 == (ulong)(*(byte*)((ulong)block + 14UL)))
        {
            return 0;
        }

        if (0L == CheckNoPendingEntry(block))
        {
            return 0;
        }

        int state;
        if (0UL != (ulong)GetButtonTBFunctionLinkage(block))
        {
            state = 5;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    /// <summary>
    /// The store comes before NormalizeSettingsBlock, which therefore sees the new type, and the
    /// changed flag is set afterwards whether it ran or not.
    /// </summary>
    internal static void SetFunctionRowType(c5* block, byte channel, byte value)
    {
        // Entries are 7 bytes apart, so channel n's byte at 106 sits at 106 + 7n. The same layout
        // is used by ar, f and aq.
        c5* entry = (c5*)((ulong)block + (ulong)(channel * 7));
        // For channel 2 the entry starts at 14, so the type byte is 120 and the byte tested next
        // is 125.
        if (*(byte*)((ulong)entry + 106UL) != value)
        {
            *(byte*)((ulong)entry + 106UL) = value;
            // NormalizeSettingsBlock runs only when the new value is 5 and this entry's byte at offset 111 is 2.
            if (5UL == (ulong)value && 2 == (ulong)(*(byte*)((ulong)entry + 111UL)))
            {
                NormalizeSettingsBlock(block);
            }

            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    internal static int FunctionRowTypeEnableState(c5* block, byte channel)
    {
        return 1;
    }

    internal static int @as(c5* block, byte channel)
    {
        return 5;
    }

    /// <summary>
    /// ar reads 107 + 7n raw, the byte that SetFunctionRowControlPoint writes.
    /// </summary>
    internal static byte ar(c5* block, byte channel)
    {
        return *(byte*)((ulong)block + (ulong)(channel * 7 + 107));
    }

    internal static void SetFunctionRowControlPoint(c5* block, byte channel, byte value)
    {
        // Stored for any channel and value; whether the field is enabled is decided separately by
        // FunctionRowControlPointEnableState.
        c5* field = (c5*)((ulong)block + (ulong)(channel * 7 + 107));
        if (*(byte*)field != value)
        {
            *(byte*)field = value;
            *(int*)((ulong)block + 2595UL) = 1;
        }
    }

    /// <summary>
    /// Example: with 1 at offset 15 and 1 in channel 1's byte at 113, the field is enabled; any
    /// other value in either, such as 2, disables it.
    /// </summary>
    internal static int FunctionRowControlPointEnableState(c5* block, byte channel)
    {
        // Both the global byte at offset 15 and the channel's byte at 106 + 7n must be exactly 1.
        if (1UL == (ulong)(*(byte*)((ulong)block + 15UL)) && 1UL == (ulong)(*(byte*)((ulong)block + (ulong)(channel * 7 + 106))))
        {
            return 1;
        }

        return 0;
    }
}
