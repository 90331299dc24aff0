internal partial class Module1
{
	/// <summary>
	/// Returns 5 when byte 15 of the block equals 1 and 0 for any other value, and never reads
	/// index. FunctionRowExtRadioEnableState starts with the same test on byte 15.
	/// </summary>
	internal unsafe static int ap(stck* state, byte index)
	{
		int result;
		if (1 != ((byte*)state)[15])
		{
			result = 0;
		}
		else
		{
			result = 5;
		}
		return result;
	}

	/// <summary>
	/// Each function row is a 7-byte record whose type byte sits at index*7+106, and this reads the
	/// record's third byte. For index 2 that is 2*7+108 = 122. Nothing checks index, so an index
	/// past the rows reads whatever byte lies at that offset.
	/// </summary>
	internal unsafe static byte GetFunctionRowExtRadio(stck* state, byte index)
	{
		return ((byte*)state)[index * 7 + 108];
	}

	/// <summary>
	/// Stores the value and sets the int at offset 2595 to 1 only when the byte really changes, so
	/// rewriting the current value leaves that flag as it was. The setters and Write methods below
	/// follow the same compare-then-write pattern.
	/// </summary>
	internal unsafe static void SetFunctionRowExtRadio(stck* state, byte index, byte value)
	{
		byte* field = (byte*)state + index * 7 + 108;
		if (*field != value)
		{
			*field = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	/// <summary>
	/// Returns 1 only when byte 15 is 1 and the row's type byte at index*7+106 is 2 or 11. For
	/// example, type 11 with byte 15 = 1 gives 1, while type 11 with byte 15 = 0 gives 0.
	/// </summary>
	internal unsafe static int FunctionRowExtRadioEnableState(stck* state, byte index)
	{
		if (1 == ((byte*)state)[15])
		{
			byte type = ((byte*)state)[index * 7 + 106];
			if (2 == type || 11 == type)
			{
				return 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// Gives the same result as ap: 5 when byte 15 is 1, otherwise 0, with index ignored.
	/// FunctionRowBroadEnableState opens with this same byte-15 test.
	/// </summary>
	internal unsafe static int am(stck* state, byte index)
	{
		int result;
		if (1 != ((byte*)state)[15])
		{
			result = 0;
		}
		else
		{
			result = 5;
		}
		return result;
	}

	/// <summary>
	/// Reads the fourth byte of the row record, at offset index*7+109.
	/// </summary>
	internal unsafe static byte GetFunctionRowBroad(stck* state, byte index)
	{
		return ((byte*)state)[index * 7 + 109];
	}

	/// <summary>
	/// Does the same change-only write and flag raise as SetFunctionRowExtRadio, at offset
	/// index*7+109.
	/// </summary>
	internal unsafe static void SetFunctionRowBroad(stck* state, byte index, byte value)
	{
		byte* field = (byte*)state + index * 7 + 109;
		if (*field != value)
		{
			*field = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	/// <summary>
	/// Accepts type 3 or 12, again only while byte 15 is 1. FunctionRowBroadRecvEnableState uses
	/// the identical test, so the two always return the same value for a row.
	/// </summary>
	internal unsafe static int FunctionRowBroadEnableState(stck* state, byte index)
	{
		if (1 == ((byte*)state)[15])
		{
			byte type = ((byte*)state)[index * 7 + 106];
			if (3 == type || 12 == type)
			{
				return 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// Returns 5 when byte 15 is 1, otherwise 0, and ignores index.
	/// </summary>
	internal unsafe static int aj(stck* state, byte index)
	{
		int result;
		if (1 != ((byte*)state)[15])
		{
			result = 0;
		}
		else
		{
			result = 5;
		}
		return result;
	}

	/// <summary>
	/// Reads the fifth byte of the row record, at offset index*7+110.
	/// </summary>
	internal unsafe static byte GetFunctionRowBroadRecv(stck* state, byte index)
	{
		return ((byte*)state)[index * 7 + 110];
	}

	internal unsafe static void SetFunctionRowBroadRecv(stck* state, byte index, byte value)
	{
		byte* field = (byte*)state + index * 7 + 110;
		if (*field != value)
		{
			*field = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int FunctionRowBroadRecvEnableState(stck* state, byte index)
	{
		if (1 == ((byte*)state)[15])
		{
			byte type = ((byte*)state)[index * 7 + 106];
			if (3 == type || 12 == type)
			{
				return 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// Returns 5 when byte 15 is 1, otherwise 0, and ignores index.
	/// </summary>
	internal unsafe static int ag(stck* state, byte index)
	{
		int result;
		if (1 != ((byte*)state)[15])
		{
			result = 0;
		}
		else
		{
			result = 5;
		}
		return result;
	}

	/// <summary>
	/// Reads the sixth byte of the row record, at offset index*7+111.
	/// </summary>
	internal unsafe static byte GetFunctionRowPtt(stck* state, byte index)
	{
		return ((byte*)state)[index * 7 + 111];
	}

	/// <summary>
	/// On a change to 2, NormalizeSettingsBlock runs before the dirty flag is raised. Writing the same value twice
	/// never triggers NormalizeSettingsBlock a second time.
	/// </summary>
	internal unsafe static void SetFunctionRowPtt(stck* state, byte index, byte value)
	{
		byte* field = (byte*)state + index * 7 + 111;
		if (*field != value)
		{
			*field = value;
			// Only a change into 2 triggers NormalizeSettingsBlock. Changing from 2 to another value does not call it.
			if (2 == value)
			{
				// The new byte is already stored at this point, so NormalizeSettingsBlock sees 2
				// in this row when it runs.
				Module1.NormalizeSettingsBlock(state);
			}
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	/// <summary>
	/// Unlike the other row checks, this one compares byte 15 with 2 rather than 1. It returns 1
	/// whenever byte 15 is anything but 2 and the row type is 5, so byte 15 = 0 with type 5 gives
	/// 1.
	/// </summary>
	internal unsafe static int FunctionRowPttEnableState(stck* state, byte index)
	{
		if (2 != ((byte*)state)[15] && 5 == ((byte*)state)[index * 7 + 106])
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Returns 0 when byte 15 is 2 and 5 otherwise, the same byte-15 condition that
	/// FunctionRowPttEnableState applies.
	/// </summary>
	internal unsafe static int ad(stck* state, byte index)
	{
		int result;
		if (2 == ((byte*)state)[15])
		{
			result = 0;
		}
		else
		{
			result = 5;
		}
		return result;
	}

	/// <summary>
	/// (index+16)*7 equals index*7+112, which is the seventh and last byte of the row record. The
	/// four group getters each read one bit of that byte, and this one tests bit 0 (mask 1),
	/// returning 1 or 0.
	/// </summary>
	internal unsafe static int GetFunctionRowGroup1(stck* state, byte index)
	{
		return (1 == (((byte*)state)[(index + 16) * 7] & 1)) ? 1 : 0;
	}

	/// <summary>
	/// An enabled value other than exactly 1 clears the bit. Only bit 0 of the shared byte changes,
	/// and the other group bits keep their values.
	/// </summary>
	internal unsafe static void SetFunctionRowGroup1(stck* state, byte index, int enabled)
	{
		byte bit = (byte)((1 == enabled) ? 1 : 0);
		byte* field = (byte*)state + (index + 16) * 7;
		byte current = *field;
		// ((current ^ bit) & 1) ^ current puts bit into bit 0 and keeps the rest. For example,
		// current 0b0110 with bit 1 gives (0b0111 & 1) ^ 0b0110 = 0b0111.
		if ((current & 1) != bit)
		{
			*field = (byte)((current ^ bit) & 1 ^ current);
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	/// <summary>
	/// Group 1 depends only on the row type being 8; byte 15 and g7 play no part here.
	/// </summary>
	internal unsafe static int FunctionRowGroup1EnableState(stck* state, byte index)
	{
		return (8 == ((byte*)state)[index * 7 + 106]) ? 1 : 0;
	}

	/// <summary>
	/// Returns 5 whatever state and index are.
	/// </summary>
	internal unsafe static int aa(stck* state, byte index)
	{
		return 5;
	}

	/// <summary>
	/// Tests bit 1 (mask 2) of the row's group byte.
	/// </summary>
	internal unsafe static int GetFunctionRowGroup2(stck* state, byte index)
	{
		return (2 == (((byte*)state)[(index + 16) * 7] & 2)) ? 1 : 0;
	}

	internal unsafe static void SetFunctionRowGroup2(stck* state, byte index, int enabled)
	{
		byte bit = (byte)((1 == enabled) ? 1 : 0);
		byte* field = (byte*)state + (index + 16) * 7;
		byte current = *field;
		// Bit 1 is shifted down to position 0 before it is compared with bit. The write ((bit << 1
		// ^ current) & 2) ^ current replaces only bit 1: current 0b0111 with bit 0 gives (0b0111 &
		// 2) ^ 0b0111 = 0b0101.
		if ((current & 2) >> 1 != bit)
		{
			*field = (byte)((bit << 1 ^ current) & 2 ^ current);
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	/// <summary>
	/// Needs row type 8 and a g7(state) result of at least 2. Groups 3 and 4 raise that threshold
	/// to 3 and 4, so with a g7 result of 3 groups 1 to 3 return 1 and group 4 returns 0.
	/// </summary>
	internal unsafe static int FunctionRowGroup2EnableState(stck* state, byte index)
	{
		if (8 != ((byte*)state)[index * 7 + 106])
		{
			return 0;
		}
		if (2 > Module1.g7(state))
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static int x(stck* state, byte index)
	{
		return 5;
	}

	/// <summary>
	/// Tests bit 2 (mask 4) of the row's group byte.
	/// </summary>
	internal unsafe static int GetFunctionRowGroup3(stck* state, byte index)
	{
		return (4 == (((byte*)state)[(index + 16) * 7] & 4)) ? 1 : 0;
	}

	internal unsafe static void SetFunctionRowGroup3(stck* state, byte index, int enabled)
	{
		byte bit = (byte)((1 == enabled) ? 1 : 0);
		byte* field = (byte*)state + (index + 16) * 7;
		byte current = *field;
		// Uses the same bit replacement as group 2, but at bit 2. For example, current 0b0001 with
		// enabled 1 gives (0b0101 & 4) ^ 0b0001 = 0b0101.
		if ((current & 4) >> 2 != bit)
		{
			*field = (byte)((bit << 2 ^ current) & 4 ^ current);
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int FunctionRowGroup3EnableState(stck* state, byte index)
	{
		if (8 != ((byte*)state)[index * 7 + 106])
		{
			return 0;
		}
		if (3 > Module1.g7(state))
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static int u(stck* state, byte index)
	{
		return 5;
	}

	/// <summary>
	/// Tests bit 3 (mask 8) of the row's group byte. No setter in this code touches bits 4 to 7.
	/// </summary>
	internal unsafe static int GetFunctionRowGroup4(stck* state, byte index)
	{
		return (8 == (((byte*)state)[(index + 16) * 7] & 8)) ? 1 : 0;
	}

	internal unsafe static void SetFunctionRowGroup4(stck* state, byte index, int enabled)
	{
		byte bit = (byte)((1 == enabled) ? 1 : 0);
		byte* field = (byte*)state + (index + 16) * 7;
		byte current = *field;
		if ((current & 8) >> 3 != bit)
		{
			*field = (byte)((bit << 3 ^ current) & 8 ^ current);
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	/// <summary>
	/// Needs row type 8 and a g7(state) result of at least 4.
	/// </summary>
	internal unsafe static int FunctionRowGroup4EnableState(stck* state, byte index)
	{
		if (8 != ((byte*)state)[index * 7 + 106])
		{
			return 0;
		}
		if (4 > Module1.g7(state))
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static int r(stck* state, byte index)
	{
		return 5;
	}

	/// <summary>
	/// Passes the control to Module1.a with 4 as its first number, the same 4 that WriteMicGainNud
	/// uses as its cap.
	/// </summary>
	internal unsafe static void SetupMicGainNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		Module1.a(state, control, (short)4, (short)0, (short)1, (short)1, (ushort)1, 0, 0, 0, 0);
	}

	/// <summary>
	/// The control value is lowered by one before it is stored, so a control showing 3 stores 2 in
	/// byte 148 and 9 is held at 4. decimal.ToInt16 drops any fraction and throws OverflowException
	/// outside the Int16 range. Nothing is written unless the int at offset 2599 is zero and the
	/// byte differs.
	/// </summary>
	internal unsafe static void WriteMicGainNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		ushort num = (ushort)((ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)((object)control)).Value) - 1);
		if (num > 4)
		{
			num = 4;
		}
		byte value = (byte)num;
		if (0 == *(int*)((byte*)state + 2599) && ((byte*)state)[148] != value)
		{
			((byte*)state)[148] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int MicGainEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int MicGainVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Unlike the mic gain path, nothing is subtracted here. The control value goes straight into
	/// byte 149, capped at 5, so 3 stores 3 and 8 stores 5. The same guard on the int at 2599
	/// applies.
	/// </summary>
	internal unsafe static void WriteSidetoneGainNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		ushort num = (ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)((object)control)).Value);
		if (num > 5)
		{
			num = 5;
		}
		byte value = (byte)num;
		if (0 == *(int*)((byte*)state + 2599) && ((byte*)state)[149] != value)
		{
			((byte*)state)[149] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int SidetoneGainEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int SidetoneGainVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Uses the same call pattern as SetupMicGainNud, with 14 in place of 4 to match the cap in
	/// WriteVolumeLevelNud.
	/// </summary>
	internal unsafe static void SetupVolumeLevelNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		Module1.a(state, control, (short)14, (short)0, (short)1, (short)1, (ushort)1, 0, 0, 0, 0);
	}

	internal unsafe static void WriteVolumeLevelNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		// A control value of 15 stores 14 in byte 150, and 20 is capped to 14 as well.
		ushort num = (ushort)((ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)((object)control)).Value) - 1);
		if (num > 14)
		{
			num = 14;
		}
		byte value = (byte)num;
		if (0 == *(int*)((byte*)state + 2599) && ((byte*)state)[150] != value)
		{
			((byte*)state)[150] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	/// <summary>
	/// Returns 1 whenever byte 158 is nonzero. SetReceptVolume writes that byte, so storing 0 there
	/// makes this return 0.
	/// </summary>
	internal unsafe static int VolumeLevelEnableState(stck* state)
	{
		if (0 != ((byte*)state)[158])
		{
			return 1;
		}
		return 0;
	}

	internal unsafe static int VolumeLevelVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Stores the byte as given, with no range check and without the 2599 guard that the Write*Nud
	/// methods use.
	/// </summary>
	internal unsafe static void SetVoiceDelay(stck* state, byte value)
	{
		if (((byte*)state)[151] != value)
		{
			((byte*)state)[151] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VoiceDelayEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int VoiceDelayVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Byte 158 also drives VolumeLevelEnableState, so a change here can change what that method
	/// returns.
	/// </summary>
	internal unsafe static void SetReceptVolume(stck* state, byte value)
	{
		if (((byte*)state)[158] != value)
		{
			((byte*)state)[158] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int ReceptVolumeEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int ReceptVolumeVisibleState(stck* state)
	{
		return 5;
	}

	internal unsafe static void SetupVolumeAttenuatorNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		Module1.a(state, control, (short)14, (short)0, (short)1, (short)1, (ushort)1, 0, 0, 0, 0);
	}

	internal unsafe static void WriteVolumeAttenuatorNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		// Uses the same shift-and-cap as WriteVolumeLevelNud, but writes byte 152 instead of 150.
		ushort num = (ushort)((ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)((object)control)).Value) - 1);
		if (num > 14)
		{
			num = 14;
		}
		byte value = (byte)num;
		if (0 == *(int*)((byte*)state + 2599) && ((byte*)state)[152] != value)
		{
			((byte*)state)[152] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VolumeAttenuatorEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int VolumeAttenuatorVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// This getter repairs byte 159: any value above 2 is overwritten with 1 before it is returned,
	/// so 7 comes back as 1. A byte widens to 0..255, so only the upper check can match. The repair
	/// does not raise the flag at 2595.
	/// </summary>
	internal unsafe static byte GetVolumeResume(stck* state)
	{
		int current = ((byte*)state)[159];
		if (current < 0 || current > 2)
		{
			((byte*)state)[159] = 1;
		}
		return ((byte*)state)[159];
	}

	/// <summary>
	/// Applies no range check. A value above 2 stored here is reset to 1 the next time
	/// GetVolumeResume runs.
	/// </summary>
	internal unsafe static void SetVolumeResume(stck* state, byte value)
	{
		if (((byte*)state)[159] != value)
		{
			((byte*)state)[159] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VolumeResumeEnableState(stck* state)
	{
		return 1;
	}

	/// <summary>
	/// Stores 1 in byte 153 only when enabled is exactly 1, so 2 or -1 both store 0.
	/// </summary>
	internal unsafe static void SetNoiseCancel(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[153] != value)
		{
			((byte*)state)[153] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int NoiseCancelEnableState(stck* state)
	{
		return 1;
	}

	/// <summary>
	/// Applies the same exact-1 mapping to byte 154.
	/// </summary>
	internal unsafe static void SetEchoCancel(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[154] != value)
		{
			((byte*)state)[154] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int EchoCancelEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int EchoCancelVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Returns 1 only when byte 155 is exactly 1. Several related options (cc, BNJudgeTimeEnableState) also depend on
	/// this byte.
	/// </summary>
	internal unsafe static int GetBNFunction(stck* state)
	{
		if (1 != ((byte*)state)[155])
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Uses byte 155, which BNSenseAdjustEnableState also reads, so a change here alters that
	/// control's enable state as well.
	/// </summary>
	internal unsafe static void SetBNFunction(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[155] != value)
		{
			((byte*)state)[155] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int BNFunctionEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int BNFunctionVisibleState(stck* state)
	{
		return 5;
	}

	internal unsafe static void SetupBNSenseAdjustNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		Module1.a(state, control, (short)4, (short)0, (short)1, (short)1, (ushort)1, 0, 0, 0, 0);
	}

	/// <summary>
	/// The control value minus one goes into byte 156, capped at 4, so 2 stores 1.
	/// </summary>
	internal unsafe static void WriteBNSenseAdjustNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		ushort num = (ushort)((ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)((object)control)).Value) - 1);
		if (num > 4)
		{
			num = 4;
		}
		byte value = (byte)num;
		if (0 == *(int*)((byte*)state + 2599) && ((byte*)state)[156] != value)
		{
			((byte*)state)[156] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	/// <summary>
	/// Uses the same exact-1 test on byte 155 as GetBNFunction.
	/// </summary>
	internal unsafe static int BNSenseAdjustEnableState(stck* state)
	{
		if (1 != ((byte*)state)[155])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static int BNSenseAdjustVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Passes 10 and 1 as the first two numbers, the same bounds WriteBNJudgeTimeNud clamps to. The
	/// fourth argument is 0, where the gain setups pass 1.
	/// </summary>
	internal unsafe static void SetupBNJudgeTimeNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		Module1.a(state, control, (short)10, (short)1, (short)1, (short)0, (ushort)1, 0, 0, 0, 0);
	}

	/// <summary>
	/// No offset is subtracted. The value is clamped into 1..10 and stored in byte 157, so 0 stores
	/// 1 and 12 stores 10.
	/// </summary>
	internal unsafe static void WriteBNJudgeTimeNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		ushort num = (ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)((object)control)).Value);
		if (num > 10)
		{
			num = 10;
		}
		else if (num < 1)
		{
			num = 1;
		}
		byte value = (byte)num;
		if (0 == *(int*)((byte*)state + 2599) && ((byte*)state)[157] != value)
		{
			((byte*)state)[157] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int BNJudgeTimeEnableState(stck* state)
	{
		if (1 != ((byte*)state)[155])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static int BNJudgeTimeVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Returns byte 160 as stored, with no repair.
	/// </summary>
	internal unsafe static byte GetVoxSense(stck* state)
	{
		return ((byte*)state)[160];
	}

	/// <summary>
	/// Applies no range check, unlike the repair in GetVolumeResume.
	/// </summary>
	internal unsafe static void SetVoxSense(stck* state, byte value)
	{
		if (((byte*)state)[160] != value)
		{
			((byte*)state)[160] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VoxSenseEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int VoxSenseVisibleState(stck* state)
	{
		return 5;
	}

	internal unsafe static byte GetChargeMountAction(stck* state)
	{
		return ((byte*)state)[161];
	}

	/// <summary>
	/// Change-only write of byte 161, the byte GetChargeMountAction returns.
	/// </summary>
	internal unsafe static void SetChargeMountAction(stck* state, byte value)
	{
		if (((byte*)state)[161] != value)
		{
			((byte*)state)[161] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int ChargeMountActionEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int ChargeMountActionVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Passes 9999 and 0 as the first two numbers to Module1.a.
	/// </summary>
	internal unsafe static void SetupRfPinCodeNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		Module1.a(state, control, (short)9999, (short)0, (short)1, (short)0, (ushort)1, 0, 0, 0, 0);
	}

	internal unsafe static int RfPinCodeEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int RfPinCodeVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// The control value is negated before clamping, so a control at -50 stores 50 in byte 166, -10
	/// is raised to 30 and -150 is capped at 100. Whatever the input, the stored byte ends up
	/// within 30..100.
	/// </summary>
	internal unsafe static void WriteExtRadioReleaseTimeNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		ushort num = (ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)((object)control)).Value);
		num = (ushort)(-num);
		if (num > 100)
		{
			num = 100;
		}
		else if (num < 30)
		{
			num = 30;
		}
		byte value = (byte)num;
		if (0 == *(int*)((byte*)state + 2599) && ((byte*)state)[166] != value)
		{
			((byte*)state)[166] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int ExtRadioReleaseTimeEnableState(stck* state)
	{
		return 1;
	}

	/// <summary>
	/// Returns 0, where most VisibleState methods here return 5.
	/// </summary>
	internal unsafe static int ExtRadioReleaseTimeVisibleState(stck* state)
	{
		return 0;
	}

	internal unsafe static int bx(stck* state)
	{
		return 1;
	}

	/// <summary>
	/// Uses the same numbers as SetupBNJudgeTimeNud, matching the 1..10 clamp in
	/// WriteToneVolumeNud.
	/// </summary>
	internal unsafe static void SetupToneVolumeNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		Module1.a(state, control, (short)10, (short)1, (short)1, (short)0, (ushort)1, 0, 0, 0, 0);
	}

	/// <summary>
	/// Clamps into 1..10 like WriteBNJudgeTimeNud and stores the result in byte 168.
	/// </summary>
	internal unsafe static void WriteToneVolumeNud(stck* state, WD_ZS10_FORM.NudCustom control)
	{
		ushort num = (ushort)decimal.ToInt16(((System.Windows.Forms.NumericUpDown)((object)control)).Value);
		if (num > 10)
		{
			num = 10;
		}
		else if (num < 1)
		{
			num = 1;
		}
		byte value = (byte)num;
		if (0 == *(int*)((byte*)state + 2599) && ((byte*)state)[168] != value)
		{
			((byte*)state)[168] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	/// <summary>
	/// Depends on byte 167 being nonzero. That is a different byte from byte 168, where the tone
	/// volume itself is stored.
	/// </summary>
	internal unsafe static int ToneVolumeEnableState(stck* state)
	{
		if (0 != ((byte*)state)[167])
		{
			return 1;
		}
		return 0;
	}

	internal unsafe static byte GetDataTermAction(stck* state)
	{
		return ((byte*)state)[169];
	}

	internal unsafe static void SetDataTermAction(stck* state, byte value)
	{
		if (((byte*)state)[169] != value)
		{
			((byte*)state)[169] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int DataTermActionEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static byte GetEarphoneType(stck* state)
	{
		return ((byte*)state)[171];
	}

	/// <summary>
	/// Change-only write of byte 171 with no range check.
	/// </summary>
	internal unsafe static void SetEarphoneType(stck* state, byte value)
	{
		if (((byte*)state)[171] != value)
		{
			((byte*)state)[171] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int EarphoneTypeEnableState(stck* state)
	{
		return 1;
	}

	/// <summary>
	/// Returns 5 when byte 14 is 17, or when byte 14 is 16 and byte 15 is 1. Every other
	/// combination gives 0; for example, byte 14 = 16 with byte 15 = 2 gives 0.
	/// </summary>
	internal unsafe static int EarphoneTypeVisibleState(stck* state)
	{
		byte model = ((byte*)state)[14];
		if (17 != model)
		{
			if (16 != model || 1 != ((byte*)state)[15])
			{
				return 0;
			}
		}
		return 5;
	}

	/// <summary>
	/// Reads byte 170, which j writes.
	/// </summary>
	internal unsafe static byte GetOutsideAnnounce(stck* state)
	{
		return ((byte*)state)[170];
	}

	/// <summary>
	/// Change-only write of byte 170, the byte GetOutsideAnnounce reads.
	/// </summary>
	internal unsafe static void j(stck* state, byte value)
	{
		if (((byte*)state)[170] != value)
		{
			((byte*)state)[170] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	/// <summary>
	/// Repairs byte 193 the way GetVolumeResume repairs 159, but the allowed range here is 0..1.
	/// Any value from 2 up is replaced by 1 before it is returned, without raising the flag at
	/// 2595.
	/// </summary>
	internal unsafe static byte bj(stck* state)
	{
		int current = ((byte*)state)[193];
		if (current < 0 || current > 1)
		{
			((byte*)state)[193] = 1;
		}
		return ((byte*)state)[193];
	}

	/// <summary>
	/// Writes byte 193 with no range check; a value above 1 becomes 1 on the next bj call.
	/// </summary>
	internal unsafe static void i(stck* state, byte value)
	{
		if (((byte*)state)[193] != value)
		{
			((byte*)state)[193] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	/// <summary>
	/// bi, bh, bg and bf ignore state and return the constants 1, 0, 1 and 5.
	/// </summary>
	internal unsafe static int bi(stck* state)
	{
		return 1;
	}

	internal unsafe static int bh(stck* state)
	{
		return 0;
	}

	internal unsafe static int bg(stck* state)
	{
		return 1;
	}

	internal unsafe static int bf(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// The voice guide options use bytes 172 to 179, one each. Every getter returns 1 only for a
	/// stored 1, so a stray 2 reads as 0.
	/// </summary>
	internal unsafe static int GetVoiceGuideConnectFpNumber(stck* state)
	{
		if (1 != ((byte*)state)[172])
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Every voice guide setter stores 1 for enabled == 1 and 0 otherwise, so the matching getter
	/// always returns what was last set as 1 or 0.
	/// </summary>
	internal unsafe static void SetVoiceGuideConnectFpNumber(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[172] != value)
		{
			((byte*)state)[172] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VoiceGuideConnectFpNumberEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int VoiceGuideConnectFpNumberVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Reads byte 173 with the exact-1 rule.
	/// </summary>
	internal unsafe static int GetVoiceGuideConnectGroupNumber(stck* state)
	{
		if (1 != ((byte*)state)[173])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetVoiceGuideConnectGroupNumber(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[173] != value)
		{
			((byte*)state)[173] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VoiceGuideConnectGroupNumberEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int VoiceGuideConnectGroupNumberVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Reads byte 174 with the exact-1 rule.
	/// </summary>
	internal unsafe static int GetVoiceGuideListeningModeStart(stck* state)
	{
		if (1 != ((byte*)state)[174])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetVoiceGuideListeningModeStart(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[174] != value)
		{
			((byte*)state)[174] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VoiceGuideListeningModeStartEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int VoiceGuideListeningModeStartVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Reads byte 175 with the exact-1 rule.
	/// </summary>
	internal unsafe static int GetVoiceGuideTestModeStart(stck* state)
	{
		if (1 != ((byte*)state)[175])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetVoiceGuideTestModeStart(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[175] != value)
		{
			((byte*)state)[175] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VoiceGuideTestModeStartEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int VoiceGuideTestModeStartVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Reads byte 176 with the exact-1 rule.
	/// </summary>
	internal unsafe static int GetVoiceGuideTermRegistModeStart(stck* state)
	{
		if (1 != ((byte*)state)[176])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetVoiceGuideTermRegistModeStart(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[176] != value)
		{
			((byte*)state)[176] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VoiceGuideTermRegistModeStartEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int VoiceGuideTermRegistModeStartVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Reads byte 177 with the exact-1 rule.
	/// </summary>
	internal unsafe static int GetVoiceGuideModelCheck(stck* state)
	{
		if (1 != ((byte*)state)[177])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetVoiceGuideModelCheck(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[177] != value)
		{
			((byte*)state)[177] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VoiceGuideModelCheckEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int VoiceGuideModelCheckVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Reads byte 178 with the exact-1 rule.
	/// </summary>
	internal unsafe static int GetVoiceGuideBatteryRemain(stck* state)
	{
		if (1 != ((byte*)state)[178])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetVoiceGuideBatteryRemain(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[178] != value)
		{
			((byte*)state)[178] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VoiceGuideBatteryRemainEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int VoiceGuideBatteryRemainVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Reads byte 179, the last of the voice guide bytes.
	/// </summary>
	internal unsafe static int GetVoiceGuideErrorContent(stck* state)
	{
		if (1 != ((byte*)state)[179])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetVoiceGuideErrorContent(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[179] != value)
		{
			((byte*)state)[179] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int VoiceGuideErrorContentEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int VoiceGuideErrorContentVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// The tone options use bytes 180 to 187 with the same exact-1 getter and change-only setter
	/// pattern; this one reads byte 180.
	/// </summary>
	internal unsafe static int GetInvalidTone(stck* state)
	{
		if (1 != ((byte*)state)[180])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetInvalidTone(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[180] != value)
		{
			((byte*)state)[180] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int InvalidToneEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int InvalidToneVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Writes byte 181. Its visible state below is the constant 0.
	/// </summary>
	internal unsafe static void SetPfpBatteryAlarmTone(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[181] != value)
		{
			((byte*)state)[181] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int PfpBatteryAlarmToneEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int PfpBatteryAlarmToneVisibleState(stck* state)
	{
		return 0;
	}

	/// <summary>
	/// Reads byte 182 with the exact-1 rule.
	/// </summary>
	internal unsafe static int GetPpBatteryAlarmTone(stck* state)
	{
		if (1 != ((byte*)state)[182])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetPpBatteryAlarmTone(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[182] != value)
		{
			((byte*)state)[182] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int PpBatteryAlarmToneEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int PpBatteryAlarmToneVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Reads byte 183 with the exact-1 rule.
	/// </summary>
	internal unsafe static int GetPTerminalErrorTone(stck* state)
	{
		if (1 != ((byte*)state)[183])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetPTerminalErrorTone(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[183] != value)
		{
			((byte*)state)[183] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int PTerminalErrorToneEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int PTerminalErrorToneVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Reads byte 184 with the exact-1 rule.
	/// </summary>
	internal unsafe static int GetKeyTone(stck* state)
	{
		if (1 != ((byte*)state)[184])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetKeyTone(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[184] != value)
		{
			((byte*)state)[184] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int KeyToneEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int KeyToneVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Returns 1 whatever the state is.
	/// </summary>
	internal unsafe static int ab(stck* state)
	{
		return 1;
	}

	/// <summary>
	/// This overload of aa takes no index and, like the two-argument version, returns 5.
	/// </summary>
	internal unsafe static int aa(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Writes byte 185 with the exact-1 mapping.
	/// </summary>
	internal unsafe static void SetListeningTalkTone(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[185] != value)
		{
			((byte*)state)[185] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int ListeningTalkToneEnableState(stck* state)
	{
		return 1;
	}

	/// <summary>
	/// Reads byte 186 with the exact-1 rule.
	/// </summary>
	internal unsafe static int GetEmergencyStartTone(stck* state)
	{
		if (1 != ((byte*)state)[186])
		{
			return 0;
		}
		return 1;
	}

	internal unsafe static void SetEmergencyStartTone(stck* state, int enabled)
	{
		byte value = (byte)((1 == enabled) ? 1 : 0);
		if (((byte*)state)[186] != value)
		{
			((byte*)state)[186] = value;
			*(int*)((byte*)state + 2595) = 1;
		}
	}

	internal unsafe static int EmergencyStartToneEnableState(stck* state)
	{
		return 1;
	}

	internal unsafe static int EmergencyStartToneVisibleState(stck* state)
	{
		return 5;
	}

	/// <summary>
	/// Reads byte 187, the last of the tone bytes, with the exact-1 rule.
	/// </summary>
	internal unsafe static int GetExtControlTone(stck* state)
	{
		if (1 != ((byte*)state)[187])
		{
			return 0;
		}
		return 1;
	}
}
