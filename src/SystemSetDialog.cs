/*
 * Reads and writes single bytes of an unmanaged settings block (c5*) at fixed offsets, and every
 * setter raises the int at offset 2595 to 1 only when it really changes a byte, while the dialog
 * methods (ja*) reach the WinForms form and a remembered focus control through GCHandle slots at
 * offsets 264 and 276 of the dialog memory. InitSystemSetDialog runs a fixed chain of setup and
 * refresh steps once, and RefreshSettingDisplays redraws every page after the Init, Write or Read
 * actions have changed the block. Each focus handler stores its control in the +276 slot and makes
 * it active, and the activation handler later gives focus back to that control or to the tab
 * control. Layout helpers place the rows or columns that are shown at a fixed pitch and close up
 * the hidden ones, and small converters turn display numbers into clamped signed raw values.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Security;
using System.Drawing.Text;
using System.Windows.Forms;

    internal partial class Module1
    {
        /// <summary>
        /// Turns enable into a byte flag, 1 only for exactly 1 and 0 for any other int (so enable 2
        /// stores 0), and writes it to byte 187; the int at offset 2595 is raised only when the
        /// stored byte really changes, so writing the same value twice leaves that int untouched.
        /// </summary>
        internal static unsafe void SetExtControlTone(c5* setting, int enable)
        {
            byte flag;
            if (1 == enable)
            {
                flag = 1;
            }
            else
            {
                flag = 0;
            }
            byte* setting_ptr = (byte*)setting;
            if (setting_ptr[187] != flag)
            {
                setting_ptr[187] = flag;
                // These setters only ever write 1 here and never 0, so once any tone changes the
                // int at 2595 stays raised as far as this class is concerned.
                int* changed_ptr = (int*)(setting_ptr + 2595);
                changed_ptr[0] = 1;
            }
            return;
        }

        /// <summary>
        /// Returns 1 whatever the block holds, so this check never reports the external-control
        /// tone as disabled.
        /// </summary>
        internal static unsafe int ExtControlToneEnableState(c5* setting)
        {
            return 1;
        }

        /// <summary>
        /// Returns 5, the mode value that the row and column layout helpers further down treat as
        /// shown.
        /// </summary>
        internal static unsafe int ExtControlToneVisibleState(c5* setting)
        {
            return 5;
        }

        /// <summary>
        /// Reads byte 188 and reports 1 only when it holds exactly 1; any other stored value, such
        /// as 2 or 255, reads as 0.
        /// </summary>
        internal static unsafe int GetKeyLockTone(c5* setting)
        {
            byte* setting_ptr = (byte*)setting;
            int val;
            if (1 == setting_ptr[188])
            {
                val = 1;
            }
            else
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Same normalise-and-compare steps as SetExtControlTone, on byte 188: enable 1 stores 1,
        /// every other int stores 0, and offset 2595 is raised only on a real change.
        /// </summary>
        internal static unsafe void SetKeyLockTone(c5* setting, int enable)
        {
            byte flag;
            if (1 == enable)
            {
                flag = 1;
            }
            else
            {
                flag = 0;
            }
            byte* setting_ptr = (byte*)setting;
            if (setting_ptr[188] != flag)
            {
                setting_ptr[188] = flag;
                int* changed_ptr = (int*)(setting_ptr + 2595);
                changed_ptr[0] = 1;
            }
            return;
        }

        /// <summary>
        /// Returns 1 for any block, so the key-lock tone is always reported as enabled.
        /// </summary>
        internal static unsafe int KeyLockToneEnableState(c5* setting)
        {
            return 1;
        }

        /// <summary>
        /// Returns 0, which the layout helpers treat as hidden, unlike the 5 returned by the other
        /// tone visible-state methods in this class.
        /// </summary>
        internal static unsafe int KeyLockToneVisibleState(c5* setting)
        {
            return 0;
        }

        /// <summary>
        /// Byte 189 reads as 1 only when it is exactly 1; every other value gives 0.
        /// </summary>
        internal static unsafe int GetNoiseCancelTone(c5* setting)
        {
            byte* setting_ptr = (byte*)setting;
            int val;
            if (1 == setting_ptr[189])
            {
                val = 1;
            }
            else
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Writes the normalised flag to byte 189 and raises the int at 2595 only if the byte was
        /// different; e.g. calling it with 1 on a byte already holding 1 changes nothing.
        /// </summary>
        internal static unsafe void SetNoiseCancelTone(c5* setting, int enable)
        {
            byte flag;
            if (1 == enable)
            {
                flag = 1;
            }
            else
            {
                flag = 0;
            }
            byte* setting_ptr = (byte*)setting;
            if (setting_ptr[189] != flag)
            {
                setting_ptr[189] = flag;
                int* changed_ptr = (int*)(setting_ptr + 2595);
                changed_ptr[0] = 1;
            }
            return;
        }

        /// <summary>
        /// Always 1, independent of the block's contents.
        /// </summary>
        internal static unsafe int NoiseCancelToneEnableState(c5* setting)
        {
            return 1;
        }

        /// <summary>
        /// Always 5, the shown value, so the noise-cancel tone row is never hidden by this check.
        /// </summary>
        internal static unsafe int NoiseCancelToneVisibleState(c5* setting)
        {
            return 5;
        }

        /// <summary>
        /// Byte 190 reads as 1 only when it is exactly 1; anything else reads as 0.
        /// </summary>
        internal static unsafe int GetModeChangeTone(c5* setting)
        {
            byte* setting_ptr = (byte*)setting;
            int val;
            if (1 == setting_ptr[190])
            {
                val = 1;
            }
            else
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Stores 1 in byte 190 only for enable exactly 1, else 0, and raises the int at 2595 only
        /// on an actual change.
        /// </summary>
        internal static unsafe void SetModeChangeTone(c5* setting, int enable)
        {
            byte flag;
            if (1 == enable)
            {
                flag = 1;
            }
            else
            {
                flag = 0;
            }
            byte* setting_ptr = (byte*)setting;
            if (setting_ptr[190] != flag)
            {
                setting_ptr[190] = flag;
                int* changed_ptr = (int*)(setting_ptr + 2595);
                changed_ptr[0] = 1;
            }
            return;
        }

        /// <summary>
        /// Always 1 for any block.
        /// </summary>
        internal static unsafe int ModeChangeToneEnableState(c5* setting)
        {
            return 1;
        }

        /// <summary>
        /// Always 5, the shown value used by the layout helpers.
        /// </summary>
        internal static unsafe int ModeChangeToneVisibleState(c5* setting)
        {
            return 5;
        }

        /// <summary>
        /// Byte 191 gives 1 only when it holds exactly 1; every other value gives 0.
        /// </summary>
        internal static unsafe int GetVolumeChangeTone(c5* setting)
        {
            byte* setting_ptr = (byte*)setting;
            int val;
            if (1 == setting_ptr[191])
            {
                val = 1;
            }
            else
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Same pattern on byte 191: normalise enable to 0 or 1, write only if different, and raise
        /// the int at 2595 on that write.
        /// </summary>
        internal static unsafe void SetVolumeChangeTone(c5* setting, int enable)
        {
            byte flag;
            if (1 == enable)
            {
                flag = 1;
            }
            else
            {
                flag = 0;
            }
            byte* setting_ptr = (byte*)setting;
            if (setting_ptr[191] != flag)
            {
                setting_ptr[191] = flag;
                int* changed_ptr = (int*)(setting_ptr + 2595);
                changed_ptr[0] = 1;
            }
            return;
        }

        /// <summary>
        /// Always 1 for any block.
        /// </summary>
        internal static unsafe int VolumeChangeToneEnableState(c5* setting)
        {
            return 1;
        }

        /// <summary>
        /// Always 5, so this row is treated as shown.
        /// </summary>
        internal static unsafe int VolumeChangeToneVisibleState(c5* setting)
        {
            return 5;
        }

        /// <summary>
        /// Byte 192 gives 1 only when it holds exactly 1, else 0.
        /// </summary>
        internal static unsafe int GetEndTone(c5* setting)
        {
            byte* setting_ptr = (byte*)setting;
            int val;
            if (1 == setting_ptr[192])
            {
                val = 1;
            }
            else
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Same pattern on byte 192: enable 1 stores 1, any other int stores 0, and the int at 2595
        /// is raised only when the byte changes.
        /// </summary>
        internal static unsafe void SetEndTone(c5* setting, int enable)
        {
            byte flag;
            if (1 == enable)
            {
                flag = 1;
            }
            else
            {
                flag = 0;
            }
            byte* setting_ptr = (byte*)setting;
            if (setting_ptr[192] != flag)
            {
                setting_ptr[192] = flag;
                int* changed_ptr = (int*)(setting_ptr + 2595);
                changed_ptr[0] = 1;
            }
            return;
        }

        /// <summary>
        /// Always 1 for any block.
        /// </summary>
        internal static unsafe int EndToneEnableState(c5* setting)
        {
            return 1;
        }

        /// <summary>
        /// Always 5, the shown value.
        /// </summary>
        internal static unsafe int EndToneVisibleState(c5* setting)
        {
            return 5;
        }

        /// <summary>
        /// Decides from byte 16 (receiver kind) and byte 17 (a count) whether RF unit 0 to 3 is
        /// enabled, returning 1 or 0. Unit 0 is off only for kinds 2 and 255; units 1 to 3 need
        /// kind 1 and a count above the unit index, except that unit 1 is also on for any kind
        /// other than 0, 1, 2 and 255. Example: kind 1 with count 2 enables units 0, 1 and 2 and
        /// disables unit 3.
        /// </summary>
        internal static unsafe int RfUnitEnableState(c5* setting, byte index)
        {
            int val = 1;
            byte* setting_ptr = (byte*)setting;
            byte receiver;
            switch (index)
            {
                // Unit 0: every kind except 2 and 255 keeps the default 1, so kinds 0 and 1 both
                // enable it.
                case 0:
                    receiver = setting_ptr[16];
                    if (2 == receiver)
                    {
                        val = 0;
                    }
                    else if (255 == receiver)
                    {
                        val = 0;
                    }
                    break;
                // Unit 1: kinds 0, 2 and 255 disable it, kind 1 depends on the count, and any
                // other kind, such as 3, leaves it enabled.
                case 1:
                    receiver = setting_ptr[16];
                    if (0 == receiver)
                    {
                        val = 0;
                    }
                    else if (1 == receiver)
                    {
                        // Byte 17 is unsigned, so 0 >= it holds only when it is 0; unit 1 needs a
                        // count of at least 1.
                        if (0 >= setting_ptr[17])
                        {
                            val = 0;
                        }
                    }
                    else if (2 == receiver)
                    {
                        val = 0;
                    }
                    else if (255 == receiver)
                    {
                        val = 0;
                    }
                    break;
                // Unit 2: only kind 1 can enable it; the else branch disables it for every other
                // kind, including kinds that enable unit 1.
                case 2:
                    receiver = setting_ptr[16];
                    if (0 == receiver)
                    {
                        val = 0;
                    }
                    else if (1 == receiver)
                    {
                        // Unit 2 needs a count of at least 2; a count of 0 or 1 disables it.
                        if (1 >= setting_ptr[17])
                        {
                            val = 0;
                        }
                    }
                    else
                    {
                        val = 0;
                    }
                    break;
                // Unit 3 follows the unit 2 rules with a higher threshold.
                case 3:
                    receiver = setting_ptr[16];
                    if (0 == receiver)
                    {
                        val = 0;
                    }
                    else if (1 == receiver)
                    {
                        // Unit 3 needs a count of at least 3, e.g. count 3 enables it and count 2
                        // does not.
                        if (2 >= setting_ptr[17])
                        {
                            val = 0;
                        }
                    }
                    else
                    {
                        val = 0;
                    }
                    break;
                // Any index above 3 is reported as disabled.
                default:
                    val = 0;
                    break;
            }
            return val;
        }

        /// <summary>
        /// Reads the byte at offset 194 + index, e.g. index 2 reads byte 196; index is not
        /// range-checked here, so callers supply only the indexes they display.
        /// </summary>
        internal static unsafe byte GetRfComnDectMode(c5* setting, byte index)
        {
            return ((byte*)setting)[index + 194];
        }

        /// <summary>
        /// Writes value to byte 194 + index only when it differs, and raises the int at 2595 on
        /// that write, the same change rule as the tone setters.
        /// </summary>
        internal static unsafe void SetRfComnDectMode(c5* setting, byte index, byte value)
        {
            byte* value_ptr = (byte*)setting + index + 194;
            if (value_ptr[0] != value)
            {
                value_ptr[0] = value;
                int* changed_ptr = (int*)((byte*)setting + 2595);
                changed_ptr[0] = 1;
            }
        }

        /// <summary>
        /// Always 1 for any block and index.
        /// </summary>
        internal static unsafe int RfComnDectModeEnableState(c5* setting, byte index)
        {
            return 1;
        }

        /// <summary>
        /// Always 5, so every index is treated as shown.
        /// </summary>
        internal static unsafe int RfComnDectModeVisibleState(c5* setting, byte index)
        {
            return 5;
        }

        /// <summary>
        /// Always 1 for any block and index.
        /// </summary>
        internal static unsafe int ReleaseTimeEnableState(c5* setting, byte index)
        {
            return 1;
        }

        /// <summary>
        /// Passes the numbers 10 and 1 to the a overload, the same upper and lower bounds that
        /// WriteReleaseTimeNud clamps to; index is not used here.
        /// </summary>
        internal static unsafe void SetupReleaseTimeNud(c5* setting, byte index, WD_ZS10_FORM.NudCustom control)
        {
            a(setting, control, (short)10, (short)1, (short)1, (short)0, (ushort)1, 0, 0, 0, 0);
            return;
        }

        internal static unsafe void WriteReleaseTimeNud(c5* setting, byte index, WD_ZS10_FORM.NudCustom control)
        {
            // decimal.ToInt16 rounds toward zero, so 7.9 becomes 7; a Value outside the Int16
            // range throws OverflowException.
            ushort count = (ushort)decimal.ToInt16(control.Value);
            // Clamps to the range 1 to 10: 12 becomes 10 and 0 becomes 1, so the byte written
            // below always lies in that range.
            if (10 < count)
            {
                count = 10;
            }
            else if (1 > count)
            {
                count = 1;
            }
            // After the clamp the count fits in a byte without loss.
            byte value = (byte)count;
            int* locked_ptr = (int*)((byte*)setting + 2599);
            // The write happens only while the int at offset 2599 is 0; with any other value the
            // control's value is dropped and the block stays as it was.
            if (0 == locked_ptr[0])
            {
                // Release times are held one byte per index from offset 200, e.g. index 1 writes
                // byte 201, and the int at 2595 is raised only when that byte changes.
                byte* value_ptr = (byte*)setting + index + 200;
                if (value_ptr[0] != value)
                {
                    value_ptr[0] = value;
                    int* changed_ptr = (int*)((byte*)setting + 2595);
                    changed_ptr[0] = 1;
                }
            }
        }

        /// <summary>
        /// Reports 1 when the byte at 197 + index is nonzero, unlike the tone getters, which need
        /// exactly 1; e.g. a stored 2 gives 1 here.
        /// </summary>
        internal static unsafe int b(c5* setting, byte index)
        {
            int val;
            if (0 != ((byte*)setting)[index + 197])
            {
                val = 1;
            }
            else
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Chooses between two bytes by byte 14: when it holds 18 the result is byte 16, for any
        /// other value byte 15; e.g. byte 14 = 16 returns byte 15.
        /// </summary>
        internal static unsafe byte b(c5* setting)
        {
            byte* setting_ptr = (byte*)setting;
            if (18 != setting_ptr[14])
            {
                return setting_ptr[15];
            }
            return setting_ptr[16];
        }

        /// <summary>
        /// Returns 5 (shown) only when byte 14 holds 16 and 0 (hidden) for every other value.
        /// </summary>
        internal static unsafe int MemberListVisibleState(c5* setting)
        {
            int val;
            if (16 != ((byte*)setting)[14])
            {
                val = 0;
            }
            else
            {
                val = 5;
            }
            return val;
        }

        /// <summary>
        /// Counts base-10 digits, or base-16 digits when isHex is nonzero, by dividing or shifting
        /// until the value reaches 0, then adds one character each for a sign and a decimal point
        /// when withSign or withPoint is exactly 1. Example: 255 gives 3 decimal or 2 hex digits;
        /// 1234 with withSign 1 and withPoint 1 gives 6.
        /// </summary>
        internal static unsafe int CountDisplayCharacters(c5* setting, short value, int withSign, int withPoint, int isHex)
        {
            int num = 0;
            int val;
            if (0 == isHex)
            {
                if (0 != value)
                {
                    do
                    {
                        // Division truncates toward zero, so a negative decimal such as -45 counts
                        // 2 digits; its minus sign is counted only through withSign.
                        value = (short)(value / 10);
                        num++;
                    } while (0 != value);
                }
            }
            else if (0 != value)
            {
                do
                {
                    // Each shift removes one hex digit: 0x1F0 takes three shifts before it reaches
                    // 0, so it counts 3.
                    value = (short)(value >> 4);
                    num++;
                } while (0 != value);
            }
            if (1 == withSign)
            {
                num++;
            }
            if (1 == withPoint)
            {
                num++;
            }
            val = num;
            return val;
        }

        /// <summary>
        /// Turns a displayed decimal into a raw signed value: scale 1 truncates it, otherwise it is
        /// multiplied by or divided by scale and rounded, then offset is subtracted, it is negated
        /// when negate is 1, and it is clamped to minimum and maximum. value must be a boxed
        /// decimal, such as NumericUpDown.Value, since the (decimal) unboxing throws
        /// InvalidCastException for any other boxed type.
        /// </summary>
        internal static unsafe short ConvertDisplayToRawValue(c5* setting, ValueType value, short maximum, short minimum, short offset, ushort scale, int negate, int multiply)
        {
            ushort result;
            if (1 == scale)
            {
                // With scale 1 the decimal is truncated by decimal.ToInt16, e.g. 12.7 with offset
                // 2 gives 12 - 2 = 10; values beyond the Int16 range throw OverflowException.
                result = (ushort)((ushort)decimal.ToInt16((decimal)value) - offset);
            }
            else
            {
                double number;
                // Only multiply exactly 1 multiplies; any other value divides by scale.
                if (1 == multiply)
                {
                    number = decimal.ToDouble((decimal)value);
                    // Adding 0.5 before the int cast rounds half up for positive products: value
                    // 2.56, scale 10, offset 0 gives 25.6 + 0.5 = 26.1, which becomes 26.
                    result = (ushort)((int)(scale * number + 0.5) - offset);
                }
                else
                {
                    number = decimal.ToDouble((decimal)value);
                    // Divide mode: value 35, scale 10, offset 5 gives 3.5 + 0.5 = 4.0, and 4 - 5 =
                    // -1 is held as 65535 in the unsigned result and read back as -1 by the range
                    // check.
                    result = (ushort)((int)(number / scale + 0.5) - offset);
                }
            }
            // Only negate exactly 1 negates; e.g. a result of 25 becomes 65511, which the check
            // below reads as -25.
            if (1 == negate)
            {
                // Negation happens on the unsigned value; the range check below reads the bits
                // back as a signed short, so a negative result stays negative.
                result = (ushort)(-result);
            }
            // The raw value is signed: it is compared as a short, so a negative result is held
            // against the minimum and not taken for a value above the maximum.
            if (maximum < (short)result)
            {
                // Example with maximum 100 and minimum -100: 150 is clamped to 100 and -150 (65386
                // unsigned) to -100, while 42 passes through unchanged.
                result = (ushort)maximum;
            }
            else if (minimum > (short)result)
            {
                result = (ushort)minimum;
            }
            return (short)result;
        }

#region Common_string_class

        /// <summary>
        /// Does nothing with data.
        /// </summary>
        internal static unsafe void d(d0* data)
        {
        }

        /// <summary>
        /// Writes the second 32-bit int of the structure, bytes 4 to 7; c(d0*) reads the same slot
        /// back.
        /// </summary>
        internal static unsafe void a(d0* data, int value)
        {
            ((int*)data)[1] = value;
            return;
        }

        /// <summary>
        /// Reads the int written by a(d0*, int).
        /// </summary>
        internal static unsafe int c(d0* data)
        {
            return ((int*)data)[1];
        }

        /// <summary>
        /// Writes the third int, bytes 8 to 11, keeping the uint's bits unchanged through the cast,
        /// so b(d0*) returns exactly the uint that was stored.
        /// </summary>
        internal static unsafe void b(d0* data, uint value)
        {
            ((int*)data)[2] = (int)value;
            return;
        }

        /// <summary>
        /// Reads back the uint stored by b(d0*, uint).
        /// </summary>
        internal static unsafe uint b(d0* data)
        {
            return (uint)((int*)data)[2];
        }

        /// <summary>
        /// Writes the fourth int, bytes 12 to 15; a(d0*) reads it back as the same uint. None of
        /// these accessors touch the first int of the structure.
        /// </summary>
        internal static unsafe void a(d0* data, uint value)
        {
            ((int*)data)[3] = (int)value;
            return;
        }

        /// <summary>
        /// Reads back the uint stored by a(d0*, uint).
        /// </summary>
        internal static unsafe uint a(d0* data)
        {
            return (uint)((int*)data)[3];
        }

#endregion Common_string_class

#region Date_function

        /// <summary>
        /// Hands back the map from GetDialogMessageMap unchanged.
        /// </summary>
        internal static unsafe MessageMap* bd()
        {
            return GetDialogMessageMap();
        }

#endregion Date_function

#region For_overall_processing 全体にかかわる処理

        /// <summary>
        /// Passes the owner on to DestroyDialog as a DialogBase pointer.
        /// </summary>
        internal static unsafe void a(SystemSetFrame* owner)
        {
            DestroyDialog((DialogBase*)owner);
            return;
        }

#endregion For_overall_processing

        /// <summary>
        /// Returns at once: no values are exchanged between the controls and the dialog here.
        /// </summary>
        internal static unsafe void SystemSet_DoDataExchange(ja* dialog, DataExchange* param)
        {
            return;
        }

        /// <summary>
        /// The dialog argument is ignored; every dialog gets the same class message map.
        /// </summary>
        internal static unsafe ClassMessageMap* GetSystemSetMessageMap(ja* dialog)
        {
            return GetSystemSetClassMessageMap();
        }

        //------------------------------------------------------------------------------
        //
        // 説明     ダイアログのアクティブ状態が変わった時に呼ばれ、入力フォーカスを移す
        //
        // 引数     dialog      : [I ]ダイアログのポインタ
        //          state       : [I ]アクティブ状態
        //          otherWindow : [I ]相手ウィンドウのポインタ
        //          minimized   : [I ]最小化状態
        //
        // 返値
        //------------------------------------------------------------------------------
        internal static unsafe void SystemSet_OnActivate(ja* dialog, uint state, DialogBase* otherWindow, int minimized)
        {
            // The form comes from the GCHandle slot at offset 264 of the dialog, the same slot
            // every method here reads through cue.
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            // State 0 only moves ActiveControl to tabControl1; any nonzero state also calls
            // CallDefault and then moves real input focus.
            if (0u == state)
            {
                ((ContainerControl)cue(formHandle)).ActiveControl = form.tabControl1;
            }
            else
            {
                ((ContainerControl)cue(formHandle)).ActiveControl = form.tabControl1;
                // CallDefault runs before the focus calls below, so the focus set here is the last
                // focus change made by this handler.
                CallDefault((DialogBase*)dialog);
                jc* focusHandle = (jc*)((byte*)dialog + 276);
                // ctg returns null while the +276 handle has no target; otherwise the control last
                // stored by a focus handler gets focus, and the tab control is the fallback.
                if (ctg(focusHandle) != null)
                {
                    GetRememberedFocusTarget(focusHandle).Focus();
                }
                else
                {
                    cue(formHandle).tabControl1.Focus();
                }
            }
            return;
        }

        //------------------------------------------------------------------------------
        //
        // 説明     ダイアログの初期化を行う
        //
        // 引数     dialog : [I ]ダイアログのポインタ
        //
        // 返値
        //------------------------------------------------------------------------------
        internal static unsafe void InitSystemSetDialog(ja* dialog)
        {
            // RememberTabControlFocus stores tabControl1 in the +276 slot before any page refresh,
            // so the activation handler has a focus target from the start; ClearSettingsModified
            // runs after every refresh and setup step, and SelectFirstTab sets the tab last.
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            // The int stored next at offset 294 is LblConnectModel.Top minus LblRepTerm.Top in
            // pixels, e.g. 120 - 96 = 24; form and form2 are the same object read twice through
            // the handle.
            WD_ZS10_FORM.FormSystemSet form2 = cue(formHandle);
            *(int*)((byte*)dialog + 294) = form.LblConnectModel.Top - form2.LblRepTerm.Top;

            SetupSettingBindings(dialog);
            RememberTabControlFocus(dialog);
            RefreshSystemPage(dialog);
            RefreshExtVoicePage(dialog);
            RefreshSystemGroupPage(dialog);
            RefreshInstanceStyleUi(dialog);
            SetupWindowControls(dialog);
            SetupWindowChannels(dialog);
            SetupMemberList(dialog);
            SetupGroupData(dialog);
            SetupSettingsPreview(dialog);
            SetupSystemSetButtons(dialog);
            ClearSettingsModified(dialog);
            SelectFirstTab(dialog);
            return;
        }

        /// <summary>
        /// Handler body is empty; sender and e are ignored.
        /// </summary>
        internal static unsafe void lu(ja* dialog, object sender, EventArgs e)
        {
            return;
        }

        //------------------------------------------------------------------------------
        //
        // 説明     設定変更時に各表示を更新する
        //
        // 引数     dialog : [I ]ダイアログのポインタ
        //          update : [I ]1 のとき追加の更新を行う
        //
        // 返値
        //------------------------------------------------------------------------------
        internal static unsafe void RefreshSettingDisplays(ja* dialog, int update)
        {
            // Only update 1 adds the external voice page: Init and Read pass 1 while Write passes
            // 0, so a write leaves that page as it was drawn before.
            RefreshSystemPage(dialog);
            if (1 == update)
            {
                RefreshExtVoicePage(dialog);
            }
            RefreshButtonPage(dialog);
            RefreshVolumePage(dialog);
            RefreshOtherPage(dialog);
            RefreshVoiceGuidePage(dialog);
            RefreshTonePage(dialog);
            RefreshRfPage(dialog);
            RefreshRfComnPage(dialog);
            RefreshSystemGroupPage(dialog);
            RefreshRfMainPage(dialog);
            RefreshRfSub1Page(dialog);
            RefreshRfSub2Page(dialog);
            RefreshRfSub3Page(dialog);
            RefreshMemberList(dialog);
            RefreshFunctionRows(dialog);
            RefreshGroupData(dialog);
            // BtnWrite is refreshed after all data pages and lists, and the remembered focus is
            // restored last, after every control that may have been redrawn.
            RefreshWriteButton(dialog);
            RefreshChannelGroupRules(dialog);
            RefreshRememberedFocus(dialog);
            return;
        }

#region Setup_and_refresh

        // Setup steps called by InitSystemSetDialog (initialise the dialog), in InitSystemSetDialog's order.
        internal static unsafe void SetupSettingBindings(ja* dialog)
        {
            // The bindings are built from the form held at +264 and kept on the dialog's events
            // object, replacing any bindings stored there before.
            EventsOf(dialog).Bindings = BuildSettingBindings(cue((jh*)((byte*)dialog + 264)));
        }

        internal static unsafe void RememberTabControlFocus(ja* dialog)
        {
            // Stores tabControl1 through the a(jc*, Control) setter into the focus slot at +276,
            // the target the activation handler falls back on.
            a((jc*)((byte*)dialog + 276), (Control)cue((jh*)((byte*)dialog + 264)).tabControl1);
        }

        internal static unsafe void RefreshSystemPage(ja* dialog)
        {
            RefreshSettingPage(dialog, PageSystem);
        }

        internal static unsafe void RefreshExtVoicePage(ja* dialog)
        {
            RefreshSettingPage(dialog, PageExt);
        }

        internal static unsafe void RefreshSystemGroupPage(ja* dialog)
        {
            RefreshSettingPage(dialog, PageSystemGroup);
        }

        internal static unsafe void RefreshInstanceStyleUi(ja* dialog)
        {
            // Delegates to the instance-style object's own UI refresh, reached through the
            // dialog's events object.
            EventsOf(dialog).InstanceStyle.m_RefreshUi();
        }

        internal static unsafe void SetupWindowControls(ja* dialog)
        {
            SetupControls(EventsOf(dialog).Window);
        }

        internal static unsafe void SetupWindowChannels(ja* dialog)
        {
            SetupChannels(EventsOf(dialog).Window);
        }

        internal static unsafe void SetupMemberList(ja* dialog)
        {
            // Setup uses the same member-list refresh that RefreshSettingDisplays runs later, so
            // the first display and later redraws follow one rule.
            RefreshMemberList(dialog);
        }

        internal static unsafe void SetupGroupData(ja* dialog)
        {
            // Likewise draws the group data through the same path as every later refresh.
            RefreshGroupData(dialog);
        }

        internal static unsafe void SetupSettingsPreview(ja* dialog)
        {
            // The preview is created once here and kept on the dialog's events object.
            EventsOf(dialog).Preview = CreateSettingsPreview(dialog);
        }

        internal static unsafe void SetupSystemSetButtons(ja* dialog)
        {
            WireSystemSetButtons(dialog);
        }

        internal static unsafe void ClearSettingsModified(ja* dialog)
        {
            // Clears the modified state of the block this dialog edits.
            ClearModified(SettingsOf(dialog));
        }

        internal static unsafe void SelectFirstTab(ja* dialog)
        {
            // Index 0 selects the first tab page.
            cue((jh*)((byte*)dialog + 264)).tabControl1.SelectedIndex = 0;
        }

        // Display updates called by b(ja*, int) after a setting changes; RefreshSystemPage, RefreshExtVoicePage and RefreshSystemGroupPage are above.
        internal static unsafe void RefreshButtonPage(ja* dialog)
        {
            RefreshSettingPage(dialog, PageButton);
        }

        internal static unsafe void RefreshVolumePage(ja* dialog)
        {
            RefreshSettingPage(dialog, PageVolume);
        }

        internal static unsafe void RefreshOtherPage(ja* dialog)
        {
            RefreshSettingPage(dialog, PageOther);
        }

        internal static unsafe void RefreshVoiceGuidePage(ja* dialog)
        {
            RefreshSettingPage(dialog, PageVg);
        }

        internal static unsafe void RefreshTonePage(ja* dialog)
        {
            RefreshSettingPage(dialog, PageTn);
        }

        internal static unsafe void RefreshRfPage(ja* dialog)
        {
            RefreshSettingPage(dialog, PageRf);
        }

        internal static unsafe void RefreshRfComnPage(ja* dialog)
        {
            RefreshSettingPage(dialog, PageRfComn);
        }

        internal static unsafe void RefreshRfMainPage(ja* dialog)
        {
            RefreshSettingPage(dialog, PageRfMain);
        }

        internal static unsafe void RefreshRfSub1Page(ja* dialog)
        {
            RefreshSettingPage(dialog, PageRfSub1);
        }

        internal static unsafe void RefreshRfSub2Page(ja* dialog)
        {
            RefreshSettingPage(dialog, PageRfSub2);
        }

        internal static unsafe void RefreshRfSub3Page(ja* dialog)
        {
            RefreshSettingPage(dialog, PageRfSub3);
        }

        /// <summary>
        /// Passes MemberListVisibleState's result, 5 when byte 14 of the block holds 16 and 0 for
        /// any other value, to the instance-style object's member-list display.
        /// </summary>
        internal static unsafe void RefreshMemberList(ja* dialog)
        {
            // The member list shows for the type a(c5*) gives 5.
            EventsOf(dialog).InstanceStyle.m_DispMemberList(MemberListVisibleState(SettingsOf(dialog)));
        }

        internal static unsafe void RefreshGroupData(ja* dialog)
        {
            ShowGroupData(dialog);
        }

        internal static unsafe void RefreshWriteButton(ja* dialog)
        {
            // BtnWrite is enabled exactly when IsModified reports nonzero for the block, and this
            // runs on every RefreshSettingDisplays call.
            cue((jh*)((byte*)dialog + 264)).BtnWrite.Enabled = IsModified(SettingsOf(dialog)) != 0;
        }

        internal static unsafe void RefreshChannelGroupRules(ja* dialog)
        {
            ApplyChannelGroupRules(dialog);
        }

        internal static unsafe void RefreshRememberedFocus(ja* dialog)
        {
            RestoreRememberedFocus(dialog);
        }

        // Action behind BtnInit: reads or initialises the settings (see nt, OnInitButtonClick, k6).
        internal static unsafe void InitializeDialogSettings(ja* dialog)
        {
            // Init: the defaults InitUiProperty sets; they differ from the device until written.
            c5* block = SettingsOf(dialog);
            InitUiProperty(block);
            *(int*)((byte*)block + 2595) = 1;
            // The int at 2595 is set before the refresh, and the refresh gets 1 so the external
            // voice page is redrawn from the new defaults as well.
            RefreshSettingDisplays(dialog, 1);
        }

        // Action behind BtnWrite: writes the settings to the device (see ns, OnWriteButtonClick, OnExecuteButtonClick).
        internal static unsafe void WriteDialogSettings(ja* dialog)
        {
            // Write: the block goes to the device.
            WriteSettingsToDevice(SettingsOf(dialog));
            // Passes 0, so the external voice page is not redrawn after a write.
            RefreshSettingDisplays(dialog, 0);
        }

        // Action of the button handled by OnReadButtonClick.
        internal static unsafe void ReadDialogSettings(ja* dialog)
        {
            // Read: the device's settings image replaces the block.
            ReadSettingsFromDevice(SettingsOf(dialog));
            // Passes 1 because the block now holds the values read in, so every page, the external
            // voice page included, is redrawn.
            RefreshSettingDisplays(dialog, 1);
        }

        // Message map of the System Set dialog, returned by a(ja*).
        internal static unsafe ClassMessageMap* GetSystemSetClassMessageMap()
        {
            // Its messages are wired to the form's events (see the opener), as in the other dialogs.
            return (ClassMessageMap*)ClassMessageMapBlock;
        }

#endregion Setup_and_refresh

#region OnSelChangeCbDevicePortSpeed 機器他ポート速度

        /// <summary>
        /// Shows both controls only when mode is 5 and hides them otherwise; shown controls share
        /// one row at row * pitch + baseTop. The return is the next free row, row + 1 when first is
        /// non-null and shown and row itself otherwise, so chained calls close up hidden rows.
        /// Example: baseTop 40, row 2, pitch 24 puts both at top 88 and returns 3.
        /// </summary>
        internal static unsafe int a(ja* dialog, int baseTop, int mode, int row, int pitch, Control first, Control second)
        {
            int num = 0;
            if (first != null)
            {
                int visible = (mode == 5) ? 1 : 0;
                first.Visible = visible != 0;
                if (mode == 5)
                {
                    // Only shown controls are moved; a hidden control keeps its old Top.
                    first.Top = row * pitch + baseTop;
                    num = 1;
                }
            }
            // The second control never moves the row on by itself: with a null first it is still
            // placed at the row, but the returned row stays the same.
            if (second != null)
            {
                int visible = (mode == 5) ? 1 : 0;
                second.Visible = visible != 0;
                if (mode == 5)
                {
                    second.Top = row * pitch + baseTop;
                }
            }
            return num + row;
        }

        /// <summary>
        /// Column version of the row helper: mode 5 shows the control at column * pitch + baseLeft
        /// and returns column + 1, any other mode hides it and returns column. Example: baseLeft
        /// 10, column 3, pitch 50 gives Left 160 and returns 4; a null control returns the column
        /// unchanged.
        /// </summary>
        internal static unsafe int a(ja* dialog, int baseLeft, int mode, int column, int pitch, Control control)
        {
            int num = 0;
            if (control != null)
            {
                int visible = (mode == 5) ? 1 : 0;
                control.Visible = visible != 0;
                if (mode == 5)
                {
                    control.Left = column * pitch + baseLeft;
                    num = 1;
                }
            }
            return num + column;
        }

#endregion OnSelChangeCbDevicePortSpeed

#region Event_handler イベント処理

        //------------------------------------------------------------------------------
        //
        // 説明     保存ボタンへ入力フォーカスを移す
        //
        // 引数     dialog : [I ]ダイアログのポインタ
        //          sender : [I ]イベント送信元
        //          e      : [I ]イベント引数
        //
        // 返値
        //------------------------------------------------------------------------------
        internal static unsafe void FocusSaveButton(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Stores BtnSave in the +276 slot first and then reads it back through ctg to make it
            // active, so the slot and the active control agree and the activation handler can
            // return focus here later.
            a(focusHandle, (Control)form.BtnSave);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        /// <summary>
        /// Same steps as OnInitButtonClick without event arguments: initialise the block, then put
        /// input focus on BtnInit.
        /// </summary>
        internal static unsafe void nt(ja* dialog)
        {
            InitializeDialogSettings(dialog);
            cue((jh*)((byte*)dialog + 264)).BtnInit.Focus();
            return;
        }

        /// <summary>
        /// Initialises the block and refreshes every page, then gives focus back to BtnInit.
        /// </summary>
        internal static unsafe void OnInitButtonClick(ja* dialog, object sender, EventArgs e)
        {
            InitializeDialogSettings(dialog);
            cue((jh*)((byte*)dialog + 264)).BtnInit.Focus();
            return;
        }

        internal static unsafe void FocusInitButton(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Same store-then-activate steps as FocusSaveButton, for BtnInit.
            a(focusHandle, (Control)form.BtnInit);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        /// <summary>
        /// Same steps as OnWriteButtonClick without event arguments: write, then focus BtnWrite.
        /// </summary>
        internal static unsafe void ns(ja* dialog)
        {
            WriteDialogSettings(dialog);
            cue((jh*)((byte*)dialog + 264)).BtnWrite.Focus();
            return;
        }

        /// <summary>
        /// Writes the block and refreshes the pages with update 0, then focuses BtnWrite.
        /// </summary>
        internal static unsafe void OnWriteButtonClick(ja* dialog, object sender, EventArgs e)
        {
            WriteDialogSettings(dialog);
            cue((jh*)((byte*)dialog + 264)).BtnWrite.Focus();
            return;
        }

        internal static unsafe void FocusWriteButton(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers BtnWrite in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.BtnWrite);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusReadButton(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers BtnRead in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.BtnRead);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        /// <summary>
        /// Reads and refreshes with update 1; focus is not moved by this handler.
        /// </summary>
        internal static unsafe void OnReadButtonClick(ja* dialog, object sender, EventArgs e)
        {
            ReadDialogSettings(dialog);
            return;
        }

        internal static unsafe void FocusExecuteButton(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers BtnExecute in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.BtnExecute);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusCloseButton(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers BtnClose in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.BtnClose);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        /// <summary>
        /// Runs the same write as OnWriteButtonClick but leaves focus where it is.
        /// </summary>
        internal static unsafe void OnExecuteButtonClick(ja* dialog, object sender, EventArgs e)
        {
            WriteDialogSettings(dialog);
            return;
        }

        /// <summary>
        /// Initialises like OnInitButtonClick but does not move focus to BtnInit.
        /// </summary>
        internal static unsafe void k6(ja* dialog, object sender, EventArgs e)
        {
            InitializeDialogSettings(dialog);
            return;
        }

        //------------------------------------------------------------------------------
        //
        // 説明     コンボボックスから指定値を持つ項目を選択する
        //
        // 引数     dialog   : [I ]ダイアログのポインタ
        //          comboBox : [I ]コンボボックス
        //          value    : [I ]選択する値
        //
        // 返値     なし
        //------------------------------------------------------------------------------
        internal static unsafe void SelectComboBoxValue(ja* dialog, ComboBox comboBox, ushort value)
        {
            *(int*)((byte*)dialog + 350) = 1;
            // Walks the items in order and selects the first whose GetValue equals value widened
            // to ulong; with no items or no match the current selection stays as it was. Every
            // item must be a CbDataValue, or the cast throws InvalidCastException.
            int num = comboBox.Items.Count;
            int index = 0;
            if (0 < num)
            {
                ulong target = value;
                do
                {
                    if (((WD_ZS10_FORM.CbDataValue)comboBox.Items[index]).GetValue == target)
                    {
                        // Setting SelectedIndex raises SelectedIndexChanged at once when the index
                        // changes, so any handler it triggers runs while the int at offset 350 is
                        // still 1.
                        comboBox.SelectedIndex = index;
                        break;
                    }
                    index++;
                } while (index < num);
            }
            *(int*)((byte*)dialog + 350) = 0;
            return;
        }

        /// <summary>
        /// Handler body is empty; sender and e are ignored.
        /// </summary>
        internal static unsafe void k3(ja* dialog, object sender, EventArgs e)
        {
            return;
        }

        internal static unsafe void FocusRepTerm(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers CbRepTerm in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.CbRepTerm);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

#endregion Event_handler

#region Data_binding

        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeSystemSetFormHandle(jh* handle)
        {
            // Frees the handle and zeroes the slot; GCHandle.FromIntPtr throws
            // InvalidOperationException for zero, so cue must not read this slot again until
            // AllocSystemSetFormHandle has run.
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            gCHandle.Free();
            *(int*)handle = 0;
            return;
        }

        [DebuggerStepThrough]
        [SecuritySafeCritical]
        internal static unsafe SystemSetCellLabelRoot* AllocEditedCellLabelHandle(SystemSetCellLabelRoot* handle)
        {
            // Allocates a normal handle with no target and keeps its IntPtr as a 32-bit int in the
            // first 4 bytes of the slot; GetEditedCellLabel returns null until SetEditedCellLabel
            // gives it a label.
            System.IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            *(int*)handle = value.ToInt32();
            return handle;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeEditedCellLabelHandle(SystemSetCellLabelRoot* handle)
        {
            // After Free the slot holds 0, and any later Get or Set on it throws until the handle
            // is allocated again.
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            gCHandle.Free();
            *(int*)handle = 0;
            return;
        }

        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe SystemSetCellTextBoxRoot* AllocEditedCellTextBoxHandle(SystemSetCellTextBoxRoot* handle)
        {
            // Same allocation as the label slot: the text-box handle starts with no target, so
            // GetEditedCellTextBox returns null until SetEditedCellTextBox fills it.
            System.IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            *(int*)handle = value.ToInt32();
            return handle;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeEditedCellTextBoxHandle(SystemSetCellTextBoxRoot* handle)
        {
            // Frees the text-box handle and zeroes its slot, so it has to be allocated again
            // before reuse.
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            gCHandle.Free();
            *(int*)handle = 0;
            return;
        }

        //------------------------------------------------------------------------------
        //
        // 説明     ハンドルが保持するコントロールを返す
        //
        // 引数     handle : [I ]ハンドルのポインタ
        //
        // 返値     コントロール
        //------------------------------------------------------------------------------
        [SecuritySafeCritical]
        internal static unsafe Control ctg(jc* handle)
        {
            // Returns null while the handle has no target, as right after
            // AllocRememberedFocusHandle; OnActivate relies on that to fall back to the tab
            // control.
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            return (Control)gCHandle.Target;
        }

        [SecuritySafeCritical]
        internal static unsafe Control GetRememberedFocusTarget(jc* handle)
        {
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            // Does the same lookup as ctg on the same slot; the activation handler uses ctg for
            // its null test and this method for the control it focuses.
            return (Control)gCHandle.Target;
        }

        internal static unsafe ja.DelegateProxy GetOrCreateDialogEvents(SystemSetProxyFactory* holder, ja* dialog)
        {
            // The proxy's GCHandle slot lies 4 bytes into the holder, so AllocDialogEventsHandle
            // must have run on that address before this is called.
            SystemSetProxyRoot* handle = (SystemSetProxyRoot*)((byte*)holder + 4);
            // The first call creates a proxy bound to dialog and stores it; later calls return
            // that same object, even if a different dialog is passed.
            if (GetDialogEvents(handle) == null)
            {
                SetDialogEvents(handle, new ja.DelegateProxy(dialog));
            }
            return GetDialogEvents(handle);
        }

        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe SystemSetProxyRoot* AllocDialogEventsHandle(SystemSetProxyRoot* handle)
        {
            // Starts the events slot empty, so GetDialogEvents returns null until a proxy is set.
            System.IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            *(int*)handle = value.ToInt32();
            return handle;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeDialogEventsHandle(SystemSetProxyRoot* handle)
        {
            // Frees the events handle and zeroes its slot; GetOrCreateDialogEvents then fails on
            // this holder until the slot is allocated again.
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            gCHandle.Free();
            *(int*)handle = 0;
            return;
        }

        [DebuggerStepThrough]
        [SecurityCritical]
        internal static unsafe SystemSetProxyRoot* SetDialogEvents(SystemSetProxyRoot* handle, ja.DelegateProxy value)
        {
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            // Replaces the target of the existing handle rather than allocating a new one, so the
            // number stored in the slot stays the same.
            gCHandle.Target = value;
            return handle;
        }

        [SecuritySafeCritical]
        internal static unsafe ja.DelegateProxy GetDialogEvents(SystemSetProxyRoot* handle)
        {
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            // The cast gives null while no proxy is set; any other target type throws
            // InvalidCastException.
            return (ja.DelegateProxy)gCHandle.Target;
        }

        [SecuritySafeCritical]
        internal static unsafe ja.DelegateProxy GetDialogEventsTarget(SystemSetProxyRoot* handle)
        {
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            // Same lookup as GetDialogEvents on the same slot.
            return (ja.DelegateProxy)gCHandle.Target;
        }

        internal static unsafe WD_ZS10_FORM.FormSystemSet ctw(jm* owner)
        {
            // Reads the form handle at offset 264 of a jm* owner, the same offset the ja* dialog
            // methods use.
            return cue((jh*)((byte*)owner + 264));
        }

        [DebuggerStepThrough]
        [SecuritySafeCritical]
        internal static unsafe jh* AllocSystemSetFormHandle(jh* handle)
        {
            // The form slot starts empty; SetSystemSetForm must give it the form before
            // InitSystemSetDialog or any handler calls cue.
            System.IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            *(int*)handle = value.ToInt32();
            return handle;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe jh* SetSystemSetForm(jh* handle, WD_ZS10_FORM.FormSystemSet form)
        {
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            // Replaces the handle's target in place, so every method reading offset 264 sees the
            // new form from then on.
            gCHandle.Target = form;
            return handle;
        }

        // ハンドルが保持する FormSystemSet を返す
        [SecuritySafeCritical]
        internal static unsafe WD_ZS10_FORM.FormSystemSet cue(jh* handle)
        {
            // Every dialog method reaches the form through this, so the handle must already hold a
            // FormSystemSet; a target of another type makes the cast throw InvalidCastException.
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            return (WD_ZS10_FORM.FormSystemSet)gCHandle.Target;
        }

        // Returns the label of the function-button cell being edited (slot +268).
        [SecuritySafeCritical]
        internal static unsafe Label GetEditedCellLabel(SystemSetCellLabelRoot* handle)
        {
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            // Returns null while no label has been set on the handle.
            return (Label)gCHandle.Target;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe SystemSetCellLabelRoot* SetEditedCellLabel(SystemSetCellLabelRoot* handle, Label label)
        {
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            // Replaces the label in the existing handle; the slot itself is not reallocated.
            gCHandle.Target = label;
            return handle;
        }

        // Returns the text box of the function-button cell being edited (slot +272).
        [SecuritySafeCritical]
        internal static unsafe TextBox GetEditedCellTextBox(SystemSetCellTextBoxRoot* handle)
        {
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            // Returns null while no text box has been set on the handle.
            return (TextBox)gCHandle.Target;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe SystemSetCellTextBoxRoot* SetEditedCellTextBox(SystemSetCellTextBoxRoot* handle, TextBox textBox)
        {
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            // Replaces the text box in the existing handle, so the slot value read by
            // GetEditedCellTextBox stays the same.
            gCHandle.Target = textBox;
            return handle;
        }

        // Focus-control slot at +276: allocated empty, set by every focus handler, read back by
        // ctg/cth and by the activation handler.
        [DebuggerStepThrough]
        [SecuritySafeCritical]
        internal static unsafe jc* AllocRememberedFocusHandle(jc* handle)
        {
            System.IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            *(int*)handle = value.ToInt32();
            return handle;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeRememberedFocusHandle(jc* handle)
        {
            // Frees the focus handle and zeroes the slot; ctg and GetRememberedFocusTarget must
            // not read it again until it is allocated anew.
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            gCHandle.Free();
            *(int*)handle = 0;
            return;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe jc* a(jc* handle, Control control)
        {
            GCHandle gCHandle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)handle));
            // Every focus handler goes through this setter, and storing a new control replaces the
            // previous one, so the slot holds only the most recent target.
            gCHandle.Target = control;
            return handle;
        }

#endregion Data_binding

#region Event_handler_00 イベント処理

        //------------------------------------------------------------------------------
        //
        // 説明     ボタン長押し時間へ入力フォーカスを移す
        //
        // 引数     dialog : [I ]ダイアログのポインタ
        //          sender : [I ]イベント送信元
        //          e      : [I ]イベント引数
        //
        // 返値
        //------------------------------------------------------------------------------
        internal static unsafe void FocusLongPressTime(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers NudButtonLongPressTime in the +276 slot and makes it active, so later
            // activation returns focus to this numeric box.
            a(focusHandle, (Control)form.NudButtonLongPressTime);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTalkButton(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers ChkButtonTalkButtun in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.ChkButtonTalkButtun);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTBTalkButtonAction(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers CbButtonTBTalkButtonAction and makes it active; the previous remembered
            // control is replaced.
            a(focusHandle, (Control)form.CbButtonTBTalkButtonAction);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTBFunctionLinkage(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers CbButtonTBFuncLinkage in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.CbButtonTBFuncLinkage);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTBExtRadio(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers CbButtonTBExtRadio in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.CbButtonTBExtRadio);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTBBroad(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers CbButtonTBBroad in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.CbButtonTBBroad);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTBBroadRecept(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers CbButtonTBBroadRecept in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.CbButtonTBBroadRecept);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTBStartLink(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers CbButtonTBStartLink in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.CbButtonTBStartLink);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTBEndLink(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers CbButtonTBEndLink in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.CbButtonTBEndLink);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTBHoldAnnounceTone(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers ChkButtonTBHoldAnnounceTone in the +276 slot and makes it the active
            // control.
            a(focusHandle, (Control)form.ChkButtonTBHoldAnnounceTone);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTBHoldOffTime(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers NudButtonTBHoldOffTime in the +276 slot and makes it the active control.
            a(focusHandle, (Control)form.NudButtonTBHoldOffTime);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTBVoxSenseAdjust(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers NudButtonTBVoxSenseAdjust in the +276 slot and makes it the active
            // control.
            a(focusHandle, (Control)form.NudButtonTBVoxSenseAdjust);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

        internal static unsafe void FocusTBVoxJudgeTime(ja* dialog, object sender, EventArgs e)
        {
            jh* formHandle = (jh*)((byte*)dialog + 264);
            WD_ZS10_FORM.FormSystemSet form = cue(formHandle);
            jc* focusHandle = (jc*)((byte*)dialog + 276);
            // Remembers NudButtonTBVoxJudgeTime and makes it active; like every focus handler
            // here, it writes the slot before setting ActiveControl, so the control read back is
            // the one just stored.
            a(focusHandle, (Control)form.NudButtonTBVoxJudgeTime);
            ((ContainerControl)cue(formHandle)).ActiveControl = ctg(focusHandle);
            return;
        }

#endregion Event_handler_00
    }
