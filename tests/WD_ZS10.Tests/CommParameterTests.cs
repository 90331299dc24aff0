using System;
using System.Linq;
using System.Text;
using Xunit;

/// <summary>
/// Terminal parameters through the program's own calls against the base-unit stand-in, which gets
/// a fresh copy of its shipped memory for each test.
/// </summary>
public unsafe class CommParameterTests : DialogTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this struct starts zeroed every time and can
    /// be pinned with fixed.
    /// </summary>
    private _csParameters block;

    private byte[] Kept(int index) => unit.Region("parameters." + index, 0);

    /// <summary>
    /// Copies a fixed buffer field into an array so Assert.Equal can compare it by content.
    /// </summary>
    private static byte[] Bytes(byte* field, int length) => Enumerable.Range(0, length).Select(i => field[i]).ToArray();

    [Fact]
    public void AWrittenFieldIsKeptAndChecksEqualAndAWrongIdCodeFails()
    {
        // Both start at 5, so the later check against (1, 1) shows ReadIdCodeVersion overwrote
        // them.
        int atLeast11 = 5, atLeast14 = 5;
        fixed (_csParameters* settings = &block)
        {
            settings->szBand5[2] = 0x77;
            Assert.Equal(1, Module1.WriteBand5(settings));
            // WriteBand5 stores exactly 6 bytes of szBand5 in region 8, including the changed byte
            // 0x77.
            Assert.Equal(Bytes(settings->szBand5, 6), Kept(8));
            Assert.Equal(1, Module1.CheckBand5(settings));
            // Changing one local byte after the write makes CheckBand5 report a mismatch (0).
            settings->szBand5[2] = 0x78;
            Assert.Equal(0, Module1.CheckBand5(settings));

            Assert.Equal(1, Module1.ReadIdCodeVersion(settings, &atLeast11, &atLeast14));
            Assert.Equal((1, 1), (atLeast11, atLeast14));
            unit.Store("parameters.1", Encoding.ASCII.GetBytes("X1.4\0\0\0\0\0\0\0\0"));
            Assert.Equal(0, Module1.ReadIdCodeVersion(settings, &atLeast11, &atLeast14));
        }
    }

    [Fact]
    public void ShorterFieldsOfOlderFirmwareAreReadAndWrittenWithTheFallbackLengths()
    {
        fixed (_csParameters* settings = &block)
        {
            // Regions 19 and 21 are cut to 11 and 24 bytes; the reads still return 1 and set the
            // byte just past the stored length to 1.
            unit.Store("parameters.19", Kept(19).Take(11).ToArray());
            unit.Store("parameters.21", Kept(21).Take(24).ToArray());
            Assert.Equal(1, Module1.ReadBand19(settings));
            Assert.Equal(1, settings->szBand19[11]);
            Assert.Equal(1, Module1.ReadBand14x(settings));
            Assert.Equal(1, settings->szBand14x[24]);

            // With only 10 bytes stored, byte 10 of szBand19 reads back as 0.
            unit.Store("parameters.19", new byte[10]);
            Assert.Equal(1, Module1.ReadBand19(settings));
            Assert.Equal(0, settings->szBand19[10]);
            settings->szBand19[0] = 0x42;
            settings->szBand14x[0] = 0x43;
            Assert.Equal(1, Module1.WriteBand19(settings));
            Assert.Equal(1, Module1.WriteBand14x(settings));
            // The writes keep each region at its stored length (10 and 24 bytes) and put the
            // changed first byte in front.
            Assert.Equal((10, 0x42, 24, 0x43), (Kept(19).Length, Kept(19)[0], Kept(21).Length, Kept(21)[0]));

            // Region 12 is given 12 bytes, and WriteBand9 keeps that length.
            unit.Store("parameters.12", new byte[12]);
            settings->szBand9[0] = 0x44;
            Assert.Equal(1, Module1.WriteBand9(settings));
            Assert.Equal((12, 0x44), (Kept(12).Length, Kept(12)[0]));

            // An older unit without the field refuses it; the write still reports 1.
            unit.Store("parameters.22", new byte[3]);
            Assert.Equal(1, Module1.WriteBand15x(settings));
            // The region keeps its 3 bytes.
            Assert.Equal(3, Kept(22).Length);
        }
    }
}
