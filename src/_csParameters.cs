/*
 * Fixes the byte layout of the terminal parameter block that the read, write and check helpers
 * fill and send by field number. Buffers use explicit offsets and run with no gaps from nSetNo at
 * 11 up to szBand20, which ends at byte 212.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

[StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi, Pack = 4)]
public unsafe struct _csParameters
{

	/// <summary>
	/// Each buffer starts where the previous one ends, for example 28 plus 17 gives 45 for szBand0.
	/// Changing a size means moving every later offset.
	/// </summary>
	[FieldOffset(28)]
	internal fixed byte szBands[17];
	[FieldOffset(45)]
	internal fixed byte szBand0[4];
	[FieldOffset(49)]
	internal fixed byte szBand1[5];
	[FieldOffset(54)]
	internal fixed byte szBand2[5];
	[FieldOffset(59)]
	internal fixed byte szBand3[3];
	[FieldOffset(62)]
	internal fixed byte szBand4[3];
	[FieldOffset(65)]
	internal fixed byte szBand5[6];
	[FieldOffset(71)]
	internal fixed byte szBand6[6];
	[FieldOffset(77)]
	internal fixed byte szBand7[2];
	[FieldOffset(79)]
	internal fixed byte szBand8[2];
	[FieldOffset(81)]
	internal fixed byte szBand9[18];
	[FieldOffset(99)]
	internal fixed byte szBand10[7];
	[FieldOffset(106)]
	internal fixed byte szBand11[7];
	[FieldOffset(113)]
	internal fixed byte szBand12[7];
	[FieldOffset(120)]
	internal fixed byte szBand13[7];
	[FieldOffset(127)]
	internal fixed byte szBand14[7];
	[FieldOffset(134)]
	internal fixed byte szBand15[7];
	[FieldOffset(141)]
	internal fixed byte szBand19[12];
	[FieldOffset(153)]
	internal fixed byte szBand13x[9];
	[FieldOffset(162)]
	internal fixed byte szBand14x[25];
	[FieldOffset(187)]
	internal fixed byte szBand15x[10];
	[FieldOffset(197)]



   internal fixed byte szBand20[15];

	/// <summary>
	/// The single-byte fields sit at offsets 0, 5, 6, 8, 9 and 10, before the buffers.
	/// </summary>
	[FieldOffset(0)]

	internal sbyte nCharCount;
	[FieldOffset(11)]
	internal fixed byte nSetNo[5];
	[FieldOffset(16)]
	internal fixed byte nIDcode[12];

	[FieldOffset(5)]
	internal byte nfix;
	[FieldOffset(6)]
	internal sbyte nEW;
	[FieldOffset(8)]
	internal sbyte nNS;
	[FieldOffset(9)]
	internal sbyte nP;
	[FieldOffset(10)]
	internal sbyte npos;
}
