/*
 * Reads and writes settings in a byte-addressed block reached through a c5 pointer, with each
 * setting kept at a fixed offset, a bit of a flag byte, or a per-index record. Each setter
 * compares before writing and sets the int at 2595 only when something changes, while the Nud
 * writers also skip the write while the int at 2599 is non-zero. The visible-state queries return
 * 0 or 5, mostly from byte 15. The enable queries return a constant or compare g7 with a
 * threshold. SetBaseSelect also clears dependent bytes and calls the function-row setters when it
 * stores 1.
 */
using System;
using WD_ZS10_FORM;

internal partial class Module1
{
    /// <summary>
    /// Sets byte 37. Choosing 1 also turns off several dependent settings. Nothing happens, and the
    /// dirty flag stays clear, when the value is unchanged.
    /// </summary>
    internal static unsafe void SetBaseSelect(c5* state, byte value)
    {
        // Returning early on an equal value keeps the block from being marked for rebuilding when
        // nothing changed.
        if (((byte*)state)[37] == value)
        {
        }
        else
        {
            ((byte*)state)[37] = value;
            // This cleanup runs only when the value changes to 1. Changing it to any other value
            // just stores it and sets the dirty flag.
            if (1 == value)
            {
                // The count is declared here but reset to 0 just below, so only the two mode tests
                // below decide its value.
                Int32 acquisitionCount = default;
                // Counts how many of the two 5-byte records (modes at 56 and 61) are in mode 3 or
                // 4. The result is 0, 1 or 2, the same count CountExtVoiceChannelsInMode3Or4 computes.
                acquisitionCount = 0;

                // Each of these locals holds one byte before it is tested, so every test sees the
                // value as it was when read, not after a later write.
                byte secondAlarm = default;
                byte firstAlarm = default;
                byte secondHeat = default;
                byte firstHeat = default;
                byte firstControl = default;
                byte secondControl = default;
                byte firstMode = default;
                byte linkMode = default;
                byte secondMode = default;
                // Record 0's mode byte sits at 56. A 3 or a 4 sets the count to 1, and any other
                // value leaves it at 0.
                firstMode = ((byte*)state)[56];
                if (3 == firstMode)
                {
                    acquisitionCount = 1;
                }
                else if (4 == firstMode)
                {
                    acquisitionCount = 1;
                }
                // Record 1's mode byte at 61 adds one more. For example, modes 4 and 3 give 2, and
                // modes 0 and 4 give 1.
                secondMode = ((byte*)state)[61];
                if (3 == secondMode)
                {
                    acquisitionCount = acquisitionCount + 1;
                }
                else if (4 == secondMode)
                {
                    acquisitionCount = acquisitionCount + 1;
                }
                // If either record is in mode 3 or 4, the control bytes at 59 and 64 are cleared
                // when they hold 1. Offset 2595 is the dirty flag that marks the block for
                // rebuilding.
                if (1 <= acquisitionCount)
                {
                    // Example: with mode 3 at 56 and mode 0 at 61 the count is 1, so a 1 at byte
                    // 59 is cleared here. When neither mode is 3 or 4, a 1 in either control byte
                    // survives.
                    if (1 == ((byte*)state)[59])
                    {
                        ((byte*)state)[59] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                    // This is the same test for record 1's control byte at 64, run independently
                    // of the result for 59.
                    if (1 == ((byte*)state)[64])
                    {
                        ((byte*)state)[64] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                // Byte 35 is reset to 0 when it holds 3 or 4. The inner non-zero test is always
                // true inside these branches.
                linkMode = ((byte*)state)[35];
                // Only 3 and 4 are cleared. Byte 35 holding 0, 1, 2 or 5 and above is left exactly
                // as it was.
                if (3 == linkMode)
                {
                    if (linkMode != 0)
                    {
                        ((byte*)state)[35] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                else if (4 == linkMode)
                {
                    if (linkMode != 0)
                    {
                        ((byte*)state)[35] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                // The control bytes are reset from 2 or 3 to 0. This runs after the earlier step,
                // which may already have cleared a 1 in the same bytes.
                firstControl = ((byte*)state)[59];
                // This value is read after the mode-based step. A 1 cleared there is now 0 and
                // matches no branch, while a 2 or 3 is cleared here whatever the record modes are.
                if (2 == firstControl)
                {
                    if (firstControl != 0)
                    {
                        ((byte*)state)[59] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                else if (3 == firstControl)
                {
                    if (firstControl != 0)
                    {
                        ((byte*)state)[59] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                // Record 1's control byte gets the same 2 or 3 reset, independent of byte 59.
                secondControl = ((byte*)state)[64];
                if (2 == secondControl)
                {
                    if (secondControl != 0)
                    {
                        ((byte*)state)[64] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                else if (3 == secondControl)
                {
                    if (secondControl != 0)
                    {
                        ((byte*)state)[64] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                // Bytes 68 and 71 are reset to 0 when they hold 2 or 3.
                firstAlarm = ((byte*)state)[68];
                // Byte 68 holding 0, 1, or 4 and above is not touched. For example, 3 becomes 0
                // and 4 stays 4.
                if (2 == firstAlarm)
                {
                    if (firstAlarm != 0)
                    {
                        ((byte*)state)[68] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                else if (3 == firstAlarm)
                {
                    if (firstAlarm != 0)
                    {
                        ((byte*)state)[68] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                // Byte 71 follows the same rule as byte 68, checked on its own.
                secondAlarm = ((byte*)state)[71];
                if (2 == secondAlarm)
                {
                    if (secondAlarm != 0)
                    {
                        ((byte*)state)[71] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                else if (3 == secondAlarm)
                {
                    if (secondAlarm != 0)
                    {
                        ((byte*)state)[71] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                // Bytes 77 and 83 are reset to 0 when they hold 1, 2 or 3. Values of 4 and above
                // are kept.
                firstHeat = ((byte*)state)[77];
                // This rule is wider than the one for 68 and 71 because a 1 is also reset. For
                // example, 2 becomes 0 and 5 stays 5.
                if (1 == firstHeat)
                {
                    if (firstHeat != 0)
                    {
                        ((byte*)state)[77] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                else if (2 == firstHeat)
                {
                    if (firstHeat != 0)
                    {
                        ((byte*)state)[77] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                else if (3 == firstHeat)
                {
                    if (firstHeat != 0)
                    {
                        ((byte*)state)[77] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                // Byte 83 uses the same three-value rule as byte 77.
                secondHeat = ((byte*)state)[83];
                if (1 == secondHeat)
                {
                    if (secondHeat != 0)
                    {
                        ((byte*)state)[83] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                else if (2 == secondHeat)
                {
                    if (secondHeat != 0)
                    {
                        ((byte*)state)[83] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                else if (3 == secondHeat)
                {
                    if (secondHeat != 0)
                    {
                        ((byte*)state)[83] = 0;
                        *(int*)((byte*)state + 2595) = 1;
                    }
                }
                // Six channel records at offset (channel + 16) * 7, which gives 112, 119, ... 147.
                // Any channel with neither bit 0 nor bit 1 set is passed to d and c with 1.
                for (int channel = 0; channel < 6; channel++)
                {
                    // Narrowing to byte loses nothing because the loop variable only runs from 0
                    // to 5.
                    byte channelIndex = (byte)channel;
                    // Channel 0 reads offset 112 and channel 5 reads 147. Only the first byte of
                    // each 7-byte record is examined.
                    byte channelFlags = ((byte*)state)[(channelIndex + 16) * 7];
                    // Both tests fail only when the low two flag bits are both clear. For example,
                    // flags 0x04 qualify and flags 0x02 do not.
                    if ((1 != (byte)(channelFlags & 1)) && (2 != (byte)(channelFlags & 2)))
                    {
                        // For each qualifying channel the two calls run in this order, both with
                        // 1, before the next channel is examined. Channels whose flags have bit 0
                        // or bit 1 set are skipped.
                        Module1.SetFunctionRowGroup1(state, channelIndex, 1);
                        Module1.SetFunctionRowGroup2(state, channelIndex, 1);
                    }
                }
            }
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    /// <summary>
    /// The result is a constant 1 and the state is not read.
    /// </summary>
    internal static unsafe int BaseSelectEnableState(c5* state)
    {
        return 1;
    }

    /// <summary>
    /// Returns 0 when byte 15 is 1 and 5 otherwise. The other state queries here use the same 0/5
    /// convention.
    /// </summary>
    internal static unsafe int BaseSelectVisibleState(c5* state)
    {
        // Only byte 15 decides the result. For example, 1 gives 0, while 0, 2 or 3 give 5.
        int result = default;
        if (1 != ((byte*)state)[15])
        {
            result = 5;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Byte 203 is returned as stored, with no range check.
    /// </summary>
    internal static unsafe byte GetVoiceQuality(c5* state)
    {
        return ((byte*)state)[203];
    }

    /// <summary>
    /// Stores byte 203 and sets the dirty flag only when the value differs.
    /// </summary>
    internal static unsafe void SetVoiceQuality(c5* state, byte value)
    {
        // An equal value leaves both byte 203 and the int at 2595 untouched, so choosing the
        // current entry again does not mark the block dirty.
        if (((byte*)state)[203] == value)
        {
        }
        else
        {
            ((byte*)state)[203] = value;
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    /// <summary>
    /// The result is a constant 1 and the state is not read.
    /// </summary>
    internal static unsafe int VoiceQualityEnableState(c5* state)
    {
        return 1;
    }

    /// <summary>
    /// Byte 38 is returned raw. SetTermOwnVoiceInput stores whatever byte it receives there.
    /// </summary>
    internal static unsafe byte GetTermOwnVoiceInput(c5* state)
    {
        return ((byte*)state)[38];
    }

    /// <summary>
    /// Any byte value is accepted. The comparison only keeps the dirty flag from being set when
    /// nothing changed.
    /// </summary>
    internal static unsafe void SetTermOwnVoiceInput(c5* state, byte value)
    {
        if (((byte*)state)[38] == value)
        {
        }
        else
        {
            ((byte*)state)[38] = value;
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int TermOwnVoiceInputEnableState(c5* state)
    {
        return 1;
    }

    /// <summary>
    /// Byte 15 at 0 or 2 gives 0, and any other value gives 5.
    /// </summary>
    internal static unsafe int TermOwnVoiceInputVisibleState(c5* state)
    {
        // The byte is read once so both tests see the same value. Mode 0 returns before the test
        // for 2.
        byte mode = ((byte*)state)[15];
        if (0 == mode)
        {
            return 0;
        }
        int result = default;
        // Example: byte 15 equal to 1 reaches this test and gives 5, and 2 gives 0.
        if (2 != mode)
        {
            result = 5;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// AddSign is set on the control before a is called with the arguments shown.
    /// WriteVoxEndDelayTimeNud later reads the control value back and adds 2.
    /// </summary>
    internal static unsafe void SetupVoxEndDelayTimeNud(c5* state, NudCustom control)
    {
        control.AddSign = true;
        Module1.a(state, control, 4, 0, 1, -2, 1, 0, 0, 0, 0);
    }

    /// <summary>
    /// Stores the control value shifted by +2 into byte 39, clamped to 4. Examples: -2 is stored as
    /// 0 and 1 as 3. Values below -2 wrap through ushort to large numbers and end up clamped to 4;
    /// for example, -3 becomes 65535, then 4.
    /// </summary>
    internal static unsafe void WriteVoxEndDelayTimeNud(c5* state, NudCustom control)
    {
        // decimal.ToInt16 truncates any fraction toward zero and throws OverflowException outside
        // the Int16 range. The +2 is done in int and then cast to ushort, so -1 becomes 65535 + 2
        // = 65537, which wraps to 1, and 2 gives 4.
        ushort number = (ushort)(((ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)control).Value)) + 2);
        if (4 < number)
        {
            number = 4;
        }
        // After the clamp the value is between 0 and 4, so this cast keeps it unchanged.
        byte newValue = (byte)number;
        // Offset 2599 works as a suppress flag. While it is non-zero, edits from the control are
        // ignored and nothing is marked dirty.
        if ((0 == *(int*)((byte*)state + 2599)) && (((byte*)state)[39] != newValue))
        {
            ((byte*)state)[39] = newValue;
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    /// <summary>
    /// The result is a constant 1 and the state is not read.
    /// </summary>
    internal static unsafe int VoxEndDelayTimeEnableState(c5* state)
    {
        return 1;
    }

    /// <summary>
    /// Only byte 15 equal to 2 gives 0. Unlike TermOwnVoiceInputVisibleState, mode 0 gives 5 here.
    /// </summary>
    internal static unsafe int VoxEndDelayTimeVisibleState(c5* state)
    {
        int result = default;
        if (2 != ((byte*)state)[15])
        {
            result = 5;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// The arguments match SetupVoxEndDelayTimeNud, so the two delay controls are set up the same
    /// way.
    /// </summary>
    internal static unsafe void SetupListeningReleaseTimeNud(c5* state, NudCustom control)
    {
        control.AddSign = true;
        Module1.a(state, control, 4, 0, 1, -2, 1, 0, 0, 0, 0);
    }

    internal static unsafe void WriteListeningReleaseTimeNud(c5* state, NudCustom control)
    {
        // The conversion matches WriteVoxEndDelayTimeNud. Control 0 stores 2, and control 3
        // computes 5 and is clamped to 4.
        ushort number = (ushort)(((ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)control).Value)) + 2);
        if (4 < number)
        {
            number = 4;
        }
        byte newValue = (byte)number;
        // The suppress flag at 2599 is tested before the comparison. This writer targets byte 40,
        // one past the VOX delay byte.
        if ((0 == *(int*)((byte*)state + 2599)) && (((byte*)state)[40] != newValue))
        {
            ((byte*)state)[40] = newValue;
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    /// <summary>
    /// The result is a constant 1 and the state is not read.
    /// </summary>
    internal static unsafe int ListeningReleaseTimeEnableState(c5* state)
    {
        return 1;
    }

    /// <summary>
    /// The result follows the VOX delay rule: 0 only when byte 15 is 2, and 5 for anything else.
    /// </summary>
    internal static unsafe int ListeningReleaseTimeVisibleState(c5* state)
    {
        int result = default;
        if (2 != ((byte*)state)[15])
        {
            result = 5;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Byte 41 is returned as stored.
    /// </summary>
    internal static unsafe byte GetPowerOnGroup(c5* state)
    {
        return ((byte*)state)[41];
    }

    /// <summary>
    /// Byte 41 is written only when it differs, and the flag at 2595 is set only then.
    /// </summary>
    internal static unsafe void SetPowerOnGroup(c5* state, byte value)
    {
        if (((byte*)state)[41] == value)
        {
        }
        else
        {
            ((byte*)state)[41] = value;
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    /// <summary>
    /// The result is a constant 1 and the state is not read.
    /// </summary>
    internal static unsafe int PowerOnGroupEnableState(c5* state)
    {
        return 1;
    }

    /// <summary>
    /// This is 0 only when byte 15 is 1, the same test as BaseSelectVisibleState.
    /// </summary>
    internal static unsafe int PowerOnGroupVisibleState(c5* state)
    {
        int result = default;
        if (1 != ((byte*)state)[15])
        {
            result = 5;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// The result is a constant 1 and the state is not read.
    /// </summary>
    internal static unsafe int RfIdleZoneLevelEnableState(c5* state)
    {
        return 1;
    }

    /// <summary>
    /// This gives 0 only when byte 15 is 1. For example, 0 or 2 give 5.
    /// </summary>
    internal static unsafe int RfIdleZoneLevelVisibleState(c5* state)
    {
        int result = default;
        if (1 != ((byte*)state)[15])
        {
            result = 5;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// The result is a constant 1 and the state is not read.
    /// </summary>
    internal static unsafe int RfDiscZoneLevelEnableState(c5* state)
    {
        return 1;
    }

    /// <summary>
    /// The result is a constant 1 and the state is not read.
    /// </summary>
    internal static unsafe int RfDiscJudgeTimeEnableState(c5* state)
    {
        return 1;
    }

    /// <summary>
    /// Byte 15 at 0 or 1 gives 0, and any other value gives 5.
    /// </summary>
    internal static unsafe int RfDiscJudgeTimeVisibleState(c5* state)
    {
        // Mode 0 returns 0 at once and mode 1 also gives 0. For example, 2 gives 5.
        byte mode = ((byte*)state)[15];
        if (0 == mode)
        {
            return 0;
        }
        int result = default;
        if (1 != mode)
        {
            result = 5;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// The result is a constant 1 and the state is not read.
    /// </summary>
    internal static unsafe int RfCommonPinCodeEnableState(c5* state)
    {
        return 1;
    }

    internal static unsafe int RfCommonPinCodeVisibleState(c5* state)
    {
        // This is the same test as RfDiscJudgeTimeVisibleState: 0 or 1 give 0, and anything else
        // gives 5.
        byte mode = ((byte*)state)[15];
        if (0 == mode)
        {
            return 0;
        }
        int result = default;
        if (1 != mode)
        {
            result = 5;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetListeningTransA(c5* state)
    {
        // Only bit 0 of byte 50 is tested. For example, 0x05 gives 1 and 0x04 gives 0.
        return (1 == ((byte)(((byte*)state)[50] & 1))) ? 1 : 0;
    }

    /// <summary>
    /// Sets bit 0 of byte 50 to (value == 1) and leaves the other bits as they are. Any value other
    /// than 1 clears the bit.
    /// </summary>
    internal static unsafe void SetListeningTransA(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[50];
        // Example: current 0x05 with flag 0 gives (0x05 ^ 0) & 1 = 1, and 1 ^ 0x05 = 0x04, so only
        // bit 0 is cleared. An unchanged bit skips the write and leaves 2595 alone.
        if (((byte)(current & 1)) != flag)
        {
            ((byte*)state)[50] = (byte)(((current ^ flag) & 1) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    /// <summary>
    /// The result is a constant 1 and the state is not read.
    /// </summary>
    internal static unsafe int ListeningTransAEnableState(c5* state)
    {
        return 1;
    }

    internal static unsafe int ListeningTransAVisibleState(c5* state)
    {
        int result = default;
        // This gives 0 only when byte 15 is 1.
        if (1 != ((byte*)state)[15])
        {
            result = 5;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetListeningTransB(c5* state)
    {
        // This returns 1 or 0, never the raw mask value 2.
        return (2 == ((byte)(((byte*)state)[50] & 2))) ? 1 : 0;
    }

    /// <summary>
    /// Same pattern for bit 1 of byte 50. The flag is shifted into position before masking, so (1
    /// &lt;&lt; 1 ^ 0b0000) &amp; 2 ^ 0 = 0b0010.
    /// </summary>
    internal static unsafe void SetListeningTransB(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[50];
        // Bit 1 is shifted down so it can be compared with the 0/1 flag. Example: current 0x05
        // with flag 1 gives (0x02 ^ 0x05) & 2 = 2, and 2 ^ 0x05 = 0x07.
        if ((byte)((current & 2) >> 1) != flag)
        {
            ((byte*)state)[50] = (byte)(((flag << 1 ^ current) & 2) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    /// <summary>
    /// Returns 1 only when g7 is at least 2. The neighbouring queries use thresholds of 3 and 4, so
    /// each higher bit becomes available only with a larger g7.
    /// </summary>
    internal static unsafe int ListeningTransBEnableState(c5* state)
    {
        int result = default;
        // g7 is called on every query. For example, a g7 result of 2 enables this bit but not C or
        // D, and 0 or 1 disable it.
        if (2 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetListeningTransC(c5* state)
    {
        // Tests bit 2 of byte 50 and returns 1 or 0.
        return (4 == ((byte)(((byte*)state)[50] & 4))) ? 1 : 0;
    }

    internal static unsafe void SetListeningTransC(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[50];
        // Example: current 0x0F with flag 0 gives (0 ^ 0x0F) & 4 = 4, and 4 ^ 0x0F = 0x0B, which
        // clears only bit 2.
        if ((byte)((current & 4) >> 2) != flag)
        {
            ((byte*)state)[50] = (byte)(((flag << 2 ^ current) & 4) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int ListeningTransCEnableState(c5* state)
    {
        int result = default;
        // A threshold of 3 means a g7 result of 2 disables this bit while B stays enabled.
        if (3 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetListeningTransD(c5* state)
    {
        // Tests bit 3 of byte 50, mask 8, and returns 1 or 0.
        return (8 == ((byte)(((byte*)state)[50] & 8))) ? 1 : 0;
    }

    internal static unsafe void SetListeningTransD(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[50];
        // Example: current 0x00 with flag 1 gives (0x08 ^ 0) & 8 = 8, and 8 ^ 0 = 0x08.
        if ((byte)((current & 8) >> 3) != flag)
        {
            ((byte*)state)[50] = (byte)(((flag << 3 ^ current) & 8) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int ListeningTransDEnableState(c5* state)
    {
        int result = default;
        // Only a g7 result of 4 or more enables this bit.
        if (4 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Byte 51 is set from a control with an upper limit of 10.
    /// </summary>
    internal static unsafe void SetupVoiceGuideVolumeNud(c5* state, NudCustom control)
    {
        // AddSign is not set here, unlike the two signed delay controls.
        Module1.a(state, control, 10, 0, 1, 0, 1, 0, 0, 0, 0);
    }

    /// <summary>
    /// Clamped to 10 before narrowing to a byte. A negative control value wraps to a large ushort
    /// and is stored as 10.
    /// </summary>
    internal static unsafe void WriteVoiceGuideVolumeNud(c5* state, NudCustom control)
    {
        // No offset is applied, so control 7 stores 7. A control value of -1 wraps to 65535 and is
        // then clamped to 10.
        ushort number = (ushort)(decimal.ToInt16(((System.Windows.Forms.NumericUpDown)control).Value));
        if (10 < number)
        {
            number = 10;
        }
        byte newValue = (byte)number;
        // The suppress flag at 2599 must be 0. Then byte 51 is written only when it differs.
        if ((0 == *(int*)((byte*)state + 2599)) && (((byte*)state)[51] != newValue))
        {
            ((byte*)state)[51] = newValue;
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    /// <summary>
    /// The result is a constant 1 and the state is not read.
    /// </summary>
    internal static unsafe int VoiceGuideVolumeEnableState(c5* state)
    {
        return 1;
    }

    internal static unsafe int VoiceGuideVolumeVisibleState(c5* state)
    {
        // Byte 15 at 0 or 2 gives 0 and anything else gives 5, the same as
        // TermOwnVoiceInputVisibleState.
        byte mode = ((byte*)state)[15];
        if (0 == mode)
        {
            return 0;
        }
        int result = default;
        if (2 != mode)
        {
            result = 5;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupAChannel1(c5* state)
    {
        // Tests bit 0 of byte 52.
        return (1 == ((byte)(((byte*)state)[52] & 1))) ? 1 : 0;
    }

    /// <summary>
    /// Byte 52 holds four independent bits, each written with the same mask-replace step, and the
    /// dirty flag is set only when the bit changes.
    /// </summary>
    internal static unsafe void SetSystemGroupAChannel1(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[52];
        // The bit 0 replacement is the same one SetListeningTransA uses, applied to byte 52.
        if (((byte)(current & 1)) != flag)
        {
            ((byte*)state)[52] = (byte)(((current ^ flag) & 1) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    /// <summary>
    /// The group A enable queries return 1 with no g7 check, unlike groups B to D.
    /// </summary>
    internal static unsafe int SystemGroupAChannel1EnableState(c5* state)
    {
        return 1;
    }

    internal static unsafe int GetSystemGroupAChannel2(c5* state)
    {
        // Tests bit 1 of byte 52, mask 2.
        return (2 == ((byte)(((byte*)state)[52] & 2))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupAChannel2(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[52];
        // Only bit 1 of byte 52 is rewritten, and bits 0, 2 and 3 keep their values.
        if ((byte)((current & 2) >> 1) != flag)
        {
            ((byte*)state)[52] = (byte)(((flag << 1 ^ current) & 2) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupAChannel2EnableState(c5* state)
    {
        return 1;
    }

    internal static unsafe int GetSystemGroupAChannel3(c5* state)
    {
        // Tests bit 2 of byte 52, mask 4.
        return (4 == ((byte)(((byte*)state)[52] & 4))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupAChannel3(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[52];
        if ((byte)((current & 4) >> 2) != flag)
        {
            ((byte*)state)[52] = (byte)(((flag << 2 ^ current) & 4) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupAChannel3EnableState(c5* state)
    {
        return 1;
    }

    internal static unsafe int GetSystemGroupAChannel4(c5* state)
    {
        // Tests bit 3 of byte 52, mask 8.
        return (8 == ((byte)(((byte*)state)[52] & 8))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupAChannel4(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[52];
        if ((byte)((current & 8) >> 3) != flag)
        {
            ((byte*)state)[52] = (byte)(((flag << 3 ^ current) & 8) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupAChannel4EnableState(c5* state)
    {
        return 1;
    }

    internal static unsafe int GetSystemGroupBChannel1(c5* state)
    {
        // Tests bit 0 of byte 53.
        return (1 == ((byte)(((byte*)state)[53] & 1))) ? 1 : 0;
    }

    /// <summary>
    /// Byte 53 bits 0 to 3 follow the same pattern as bytes 50, 52 and 54. Setters here take an
    /// int, and only 1 counts as on.
    /// </summary>
    internal static unsafe void SetSystemGroupBChannel1(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[53];
        if (((byte)(current & 1)) != flag)
        {
            ((byte*)state)[53] = (byte)(((current ^ flag) & 1) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupBChannel1EnableState(c5* state)
    {
        int result = default;
        // All four group B channels share the g7 threshold of 2 that ListeningTransBEnableState
        // uses.
        if (2 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupBChannel2(c5* state)
    {
        return (2 == ((byte)(((byte*)state)[53] & 2))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupBChannel2(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[53];
        if ((byte)((current & 2) >> 1) != flag)
        {
            ((byte*)state)[53] = (byte)(((flag << 1 ^ current) & 2) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupBChannel2EnableState(c5* state)
    {
        int result = default;
        if (2 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupBChannel3(c5* state)
    {
        return (4 == ((byte)(((byte*)state)[53] & 4))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupBChannel3(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[53];
        if ((byte)((current & 4) >> 2) != flag)
        {
            ((byte*)state)[53] = (byte)(((flag << 2 ^ current) & 4) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupBChannel3EnableState(c5* state)
    {
        int result = default;
        if (2 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupBChannel4(c5* state)
    {
        return (8 == ((byte)(((byte*)state)[53] & 8))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupBChannel4(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[53];
        if ((byte)((current & 8) >> 3) != flag)
        {
            ((byte*)state)[53] = (byte)(((flag << 3 ^ current) & 8) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupBChannel4EnableState(c5* state)
    {
        int result = default;
        if (2 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupCChannel1(c5* state)
    {
        // Tests bit 0 of byte 54.
        return (1 == ((byte)(((byte*)state)[54] & 1))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupCChannel1(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[54];
        if (((byte)(current & 1)) != flag)
        {
            ((byte*)state)[54] = (byte)(((current ^ flag) & 1) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupCChannel1EnableState(c5* state)
    {
        int result = default;
        // The group C channels need a g7 result of 3 or more, the same threshold as
        // ListeningTransCEnableState.
        if (3 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupCChannel2(c5* state)
    {
        return (2 == ((byte)(((byte*)state)[54] & 2))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupCChannel2(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[54];
        if ((byte)((current & 2) >> 1) != flag)
        {
            ((byte*)state)[54] = (byte)(((flag << 1 ^ current) & 2) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupCChannel2EnableState(c5* state)
    {
        int result = default;
        if (3 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupCChannel3(c5* state)
    {
        return (4 == ((byte)(((byte*)state)[54] & 4))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupCChannel3(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[54];
        if ((byte)((current & 4) >> 2) != flag)
        {
            ((byte*)state)[54] = (byte)(((flag << 2 ^ current) & 4) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupCChannel3EnableState(c5* state)
    {
        int result = default;
        if (3 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupCChannel4(c5* state)
    {
        return (8 == ((byte)(((byte*)state)[54] & 8))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupCChannel4(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[54];
        if ((byte)((current & 8) >> 3) != flag)
        {
            ((byte*)state)[54] = (byte)(((flag << 3 ^ current) & 8) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupCChannel4EnableState(c5* state)
    {
        int result = default;
        if (3 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupDChannel1(c5* state)
    {
        // Tests bit 0 of byte 55.
        return (1 == ((byte)(((byte*)state)[55] & 1))) ? 1 : 0;
    }

    /// <summary>
    /// Byte 55 bits 0 to 3 are enabled only when g7 is at least 4.
    /// </summary>
    internal static unsafe void SetSystemGroupDChannel1(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[55];
        if (((byte)(current & 1)) != flag)
        {
            ((byte*)state)[55] = (byte)(((current ^ flag) & 1) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupDChannel1EnableState(c5* state)
    {
        int result = default;
        // This uses the same threshold of 4 as ListeningTransDEnableState, so a g7 result of 3
        // disables every group D bit.
        if (4 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupDChannel2(c5* state)
    {
        return (2 == ((byte)(((byte*)state)[55] & 2))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupDChannel2(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[55];
        if ((byte)((current & 2) >> 1) != flag)
        {
            ((byte*)state)[55] = (byte)(((flag << 1 ^ current) & 2) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupDChannel2EnableState(c5* state)
    {
        int result = default;
        if (4 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupDChannel3(c5* state)
    {
        return (4 == ((byte)(((byte*)state)[55] & 4))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupDChannel3(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[55];
        if ((byte)((current & 4) >> 2) != flag)
        {
            ((byte*)state)[55] = (byte)(((flag << 2 ^ current) & 4) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupDChannel3EnableState(c5* state)
    {
        int result = default;
        if (4 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int GetSystemGroupDChannel4(c5* state)
    {
        return (8 == ((byte)(((byte*)state)[55] & 8))) ? 1 : 0;
    }

    internal static unsafe void SetSystemGroupDChannel4(c5* state, int value)
    {
        byte current;
        byte flag = (byte)(1 == value ? 1 : 0);
        current = ((byte*)state)[55];
        if ((byte)((current & 8) >> 3) != flag)
        {
            ((byte*)state)[55] = (byte)(((flag << 3 ^ current) & 8) ^ current);
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int SystemGroupDChannel4EnableState(c5* state)
    {
        int result = default;
        if (4 <= Module1.g7(state))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// index is not read. The result depends only on byte 15: 0 or 1 give 0, and other values give
    /// 5.
    /// </summary>
    internal static unsafe int ExtVoiceChannelVisibleState(c5* state, byte index)
    {
        byte mode = ((byte*)state)[15];
        if (0 == mode)
        {
            return 0;
        }
        int result = default;
        if (1 != mode)
        {
            result = 5;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int ExtVoiceModeEnableState(c5* state, byte index)
    {
        // The result is a constant 1 and neither argument is read.
        return 1;
    }

    /// <summary>
    /// In mode 0 only index 1 gets 0, and in mode 1 every index gets 0. All other cases give 5.
    /// </summary>
    internal static unsafe int ExtVoiceModeVisibleState(c5* state, byte index)
    {
        // Example: mode 0 with index 0 falls through to 5, and mode 0 with index 1 returns 0. Mode
        // 2 returns 5 for any index.
        byte mode = ((byte*)state)[15];
        if (0 == mode)
        {
            if (1 == index)
            {
                return 0;
            }
        }
        else if (1 == mode)
        {
            return 0;
        }
        return 5;
    }

    /// <summary>
    /// Counts the records at 56 and 61 whose mode is 3 or 4, giving a result of 0 to 2.
    /// </summary>
    internal static unsafe int CountExtVoiceChannelsInMode3Or4(c5* state)
    {
        // This counts the same way as the start of SetBaseSelect but writes nothing.
        int count = 0;
        byte secondMode, firstMode;
        firstMode = ((byte*)state)[56];
        if (3 == firstMode)
        {
            count = 1;
        }
        else if (4 == firstMode)
        {
            count = 1;
        }
        // Example: modes 4 and 3 give 2, and modes 2 and 4 give 1.
        secondMode = ((byte*)state)[61];
        if (3 == secondMode)
        {
            count = count + 1;
        }
        else if (4 == secondMode)
        {
            count = count + 1;
        }
        return count;
    }

    /// <summary>
    /// Looks at the other record: index 0 reads the mode at 61, and any other index reads the mode
    /// at 56. Returns 1 for mode 3 or 4.
    /// </summary>
    internal static unsafe int cc(c5* state, byte index)
    {
        byte mode, slot;
        Int32 result = 0;
        slot = 0;
        // Example: index 0 picks slot 1 and reads 61. Index 1, or any other non-zero index, keeps
        // slot 0 and reads 56.
        if (0 == index)
        {
            slot = 1;
        }
        // slot * 5 + 56 selects the mode byte of record 0 or record 1.
        mode = ((byte*)state)[slot * 5 + 56];
        if (3 == mode)
        {
            result = 1;
        }
        else if (4 == mode)
        {
            result = 1;
        }
        return result;
    }

    internal static unsafe void SetupExtVoiceInputVolumeNud(c5* state, NudCustom control, byte index)
    {
        // index is not passed to a, so both records' controls get the same setup.
        Module1.a(state, control, 14, 0, 1, 1, 1, 0, 0, 0, 0);
    }

    /// <summary>
    /// Stores the control value minus 1 at index * 5 + 57, so index 0 uses 57 and index 1 uses 62.
    /// It is clamped to 14: a control value of 5 is stored as 4, and 0 wraps to 65535 and is stored
    /// as 14.
    /// </summary>
    internal static unsafe void WriteExtVoiceInputVolumeNud(c5* state, byte index, NudCustom control)
    {
        // The subtraction is done in int before the ushort cast. Control 1 stores 0 and 15 stores
        // 14, while 16 computes 15 and is clamped to 14.
        ushort number = (ushort)(((ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)control).Value)) - 1);
        if (14 < number)
        {
            number = 14;
        }
        byte* target;
        byte newValue = (byte)number;
        // While the suppress flag at 2599 is non-zero, the method returns without touching the
        // record or the flag at 2595.
        if (0 == *(int*)((byte*)state + 2599))
        {
            // Each index owns a 5-byte record starting at 56 + index * 5. This setter writes its
            // second byte.
            target = (byte*)state + (index * 5 + 57);
            // An equal value leaves the dirty flag alone.
            if ((*target) != newValue)
            {
                (*target) = newValue;
                *(int*)((byte*)state + 2595) = 1;
            }
        }
    }

    internal static unsafe int ExtVoiceInputVolumeEnableState(c5* state, byte index)
    {
        return 1;
    }

    internal static unsafe void SetupExtVoiceOutputVolumeNud(c5* state, NudCustom control, byte index)
    {
        // These are the same arguments as the input volume setup, and index is again not used.
        Module1.a(state, control, 14, 0, 1, 1, 1, 0, 0, 0, 0);
    }

    /// <summary>
    /// Same as h, but writes the third byte of the record (58 + index * 5), with the same minus 1
    /// and clamp to 14.
    /// </summary>
    internal static unsafe void WriteExtVoiceOutputVolumeNud(c5* state, byte index, NudCustom control)
    {
        // The arithmetic matches WriteExtVoiceInputVolumeNud, so control 3 stores 2 and control 0
        // is stored as 14.
        ushort number = (ushort)(((ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)control).Value)) - 1);
        if (14 < number)
        {
            number = 14;
        }
        byte* target;
        byte newValue = (byte)number;
        if (0 == *(int*)((byte*)state + 2599))
        {
            // Index 0 writes offset 58 and index 1 writes offset 63.
            target = (byte*)state + (index * 5 + 58);
            if ((*target) != newValue)
            {
                (*target) = newValue;
                *(int*)((byte*)state + 2595) = 1;
            }
        }
    }

    internal static unsafe int ExtVoiceOutputVolumeEnableState(c5* state, byte index)
    {
        return 1;
    }

    /// <summary>
    /// Reads the fourth byte of the record, which is 59 for index 0 and 64 for index 1, the same
    /// bytes SetBaseSelect clears.
    /// </summary>
    internal static unsafe byte GetExtVoiceGroup(c5* state, byte index)
    {
        return ((byte*)state)[index * 5 + 59];
    }

    internal static unsafe void SetExtVoiceGroup(c5* state, byte index, byte value)
    {
        // Unlike the Nud writers, this has no suppress flag test and no range check on value.
        byte* target = (byte*)state + (index * 5 + 59);
        if (*target != value)
        {
            *target = value;
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int ExtVoiceGroupEnableState(c5* state, byte index)
    {
        return 1;
    }

    /// <summary>
    /// Returns 5 only when the record mode is 1 or 2, and 0 otherwise.
    /// </summary>
    internal static unsafe int ExtVoiceGroupVisibleState(c5* state, byte index)
    {
        // Reads the mode byte of this index's record, at 56 or 61. For example, mode 0 or 3 gives
        // 0 and mode 2 gives 5.
        byte mode = ((byte*)state)[index * 5 + 56];
        if ((1 != mode) && (2 != mode))
        {
            return 0;
        }
        return 5;
    }

    internal static unsafe int GetExtVoiceOwnVoiceInput(c5* state, byte index)
    {
        // Offset (index + 12) * 5 is 60 for index 0 and 65 for index 1, the fifth byte of each
        // record. Only a stored 1 reads as on.
        return (1 == ((byte*)state)[(index + 12) * 5]) ? 1 : 0;
    }

    /// <summary>
    /// Stores 1 for value == 1 and 0 for anything else, setting the dirty flag only on change.
    /// </summary>
    internal static unsafe void SetExtVoiceOwnVoiceInput(c5* state, byte index, int value)
    {
        // Any value other than 1 maps to 0, so this setter only ever stores 0 or 1.
        byte flag = (byte)(1 == value ? 1 : 0);
        byte* target;
        // Index 0 targets offset 60 and index 1 targets offset 65.
        target = (byte*)state + ((index + 12) * 5);
        if ((*target) != flag)
        {
            (*target) = flag;
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int ExtVoiceOwnVoiceInputEnableState(c5* state, byte index)
    {
        return 1;
    }

    /// <summary>
    /// Returns 5 only when byte 14 is 18 and this record's mode is 1.
    /// </summary>
    internal static unsafe int ExtVoiceOwnVoiceInputVisibleState(c5* state, byte index)
    {
        // Byte 14 must equal 18 exactly, and the mode test uses this index's own record. For
        // example, byte 14 at 18 with mode 2 gives 0.
        if ((18 == ((byte*)state)[14]) && (1 == ((byte*)state)[index * 5 + 56]))
        {
            return 5;
        }
        return 0;
    }

    internal static unsafe byte GetExtVoiceControlTermPoint(c5* state, byte index)
    {
        // Offset (index + 22) * 3 is 66 for index 0 and 69 for index 1, a 3-byte stride that
        // differs from the 5-byte records.
        return ((byte*)state)[(index + 22) * 3];
    }

    internal static unsafe void SetExtVoiceControlTermPoint(c5* state, byte index, byte value)
    {
        // Index 0 writes offset 66 and index 1 writes offset 69. Any byte value is stored.
        byte* target = (byte*)state + ((index + 22) * 3);
        if (*target != value)
        {
            *target = value;
            *(int*)((byte*)state + 2595) = 1;
        }
    }

    internal static unsafe int ExtVoiceControlTermPointEnableState(c5* state, byte index)
    {
        // A constant 0, unlike every other enable query here, each of which returns 1 or a g7
        // comparison.
        return 0;
    }
}
