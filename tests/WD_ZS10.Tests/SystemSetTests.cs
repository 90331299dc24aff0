/*
 * Checks System Set at two levels. Through the opener, Read fills the boxes, edits and Write reach
 * the unit's settings image, and Init, tab visibility and spin boxes behave as expected. Directly
 * on a native clsUIProperty_Def_Upd_Mode block, it checks the modified flag, the resets that
 * SetBaseSelect and SetRestrictMode cause, and the scale, offset and negation applied between
 * shown and stored values. Each block comes from NewBlock and is released with FreeNativeObject at
 * the end of its test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

/// <summary>System Set through its opener, and the settings block's rules.</summary>
public unsafe class SystemSetTests : DialogTest
{
    [Fact]
    public void ReadChangeAndWriteReachTheDevice()
    {
        view = Module1.OpenMainLaunchView();
        Control edited = null;
        // The steps run in order: Read, edit and Write, then Close; the image is checked only
        // after the window is gone.
        OpenWith(() => Module1.OpenSystemSet(view),
            Step<FormSystemSet>(form =>
            {
                form.BtnRead.PerformClick();
                Assert.Equal(16u, ((CbDataValue)form.CbRepTerm.SelectedItem).GetValue);
            }),
            Step<FormSystemSet>(form =>
            {
                form.CbVoiceQuality.SelectedIndex = 2;
                edited = form.ActiveControl;
                form.ChkOtherVGConnectFpNum.Checked = true;
                form.BtnWrite.PerformClick();
            }),
            Step<FormSystemSet>(form => form.BtnClose.PerformClick()));
        // What Write left in the unit's settings image.
        byte[] image = BaseUnitStandIn.Instance.Region("settings.image", Module1.SettingsImageLength);
        // The refresh after the edit leaves the remembered control on the edited box.
        Assert.Equal("CbVoiceQuality", edited?.Name);
        // Voice quality index 2 lands in byte 203 and the checkbox in byte 172.
        Assert.Equal(2, image[203]);
        Assert.Equal(1, image[172]);
    }

    [Fact]
    public void InitSendsWhatTheBoxesShowAndControlsFollowTheirVisibilityRules()
    {
        view = Module1.OpenMainLaunchView();
        WhenShown<FormSystemSet>(() => Module1.HandleSystemSetClick(view, null, EventArgs.Empty), form =>
        {
            form.BtnRead.PerformClick();
            // Each page shows one control and hides the one whose visibility function returns 0.
            var pages = new[]
            {
                new { Page = "TabPageSystem", Shown = (Control)form.NudToneVolume, Hidden = (Control)form.NudExtRadioReleaseTime },
                new { Page = "TabPageButton", Shown = (Control)form.NudButtonLongPressTime, Hidden = (Control)form.NudButtonTBHoldOffTime },
                new { Page = "TabPageTn", Shown = (Control)form.ChkOtherTNInvalidTone, Hidden = (Control)form.ChkOtherTNPfpBatteryAlermTone },
                new { Page = "TabPageTn", Shown = (Control)form.ChkOtherTNInvalidTone, Hidden = (Control)form.ChkOtherTNKeyLockTone },
            };
            // The tab is selected first because a control's Visible is false while its page is not
            // shown.
            foreach (var page in pages)
            {
                form.tabControl1.SelectedTab = form.tabControl1.TabPages[page.Page];
                Assert.True(page.Shown.Visible, page.Shown.Name);
                Assert.False(page.Hidden.Visible, page.Hidden.Name);
            }
            // Init resets the boxes to their defaults, 0.5 and -30, and Write then sends what they
            // show.
            form.BtnInit.PerformClick();
            Assert.Equal(0.5m, form.NudButtonLongPressTime.Value);
            Assert.Equal(-30m, form.NudExtRadioReleaseTime.Value);
            form.BtnWrite.PerformClick();
            byte[] image = unit.Region("settings.image", 0);
            // 0.5 s in tenths is stored as 5; the shown -30 is negated and stored as 30.
            Assert.Equal(5, image[88]);
            Assert.Equal(30, image[166]);
        }, 3);
    }

    /// <summary>
    /// Allocates a native block and initialises it; the caller must pass it to FreeNativeObject.
    /// </summary>
    private static clsUIProperty_Def_Upd_Mode* NewBlock()
    {
        return Module1.InitUiProperty(Module1.AllocNativeObject<clsUIProperty_Def_Upd_Mode>());
    }

    [Fact]
    public void DirtyFlagOnlyOnARealChangeAndDependentResets()
    {
        clsUIProperty_Def_Upd_Mode* block = NewBlock();
        Module1.SetVoiceQuality(block, 0);
        // A fresh block already holds voice quality 0, so setting 0 is no change and the flag
        // stays 0.
        Assert.Equal(0, Module1.IsModified(block));
        Module1.SetVoiceQuality(block, 3);
        Assert.Equal(1, Module1.IsModified(block));
        // SetBaseSelect: 37 becoming 1 clears 77 values 1..3 and sets both slot bits of every record E.
        Module1.SetExtVoiceBroadControlTermLink(block, (byte)0, (byte)2);
        Module1.SetBaseSelect(block, 1);
        Assert.Equal(0, ((byte*)block)[77]);
        Assert.Equal(3, ((byte*)block)[112] & 3);
        Assert.Equal(2, Module1.g7(block));
        // SetRestrictMode(1) clears pending entries.
        Module1.SetButtonTBTalkButtonAction(block, (byte)2);
        // Byte 90 holds the pending TB talk action set just above.
        Module1.SetRestrictMode(block, 1);
        Assert.Equal(0, ((byte*)block)[90]);
        Module1.FreeNativeObject(block);
    }

    [Fact]
    public void SpinBoxesConvertWithScaleOffsetAndNegate()
    {
        clsUIProperty_Def_Upd_Mode* block = NewBlock();
        NudCustom tenths = new NudCustom();
        Module1.SetupButtonLongPressTimeNud(block, tenths);
        Assert.Equal(0.5m, tenths.Minimum);
        Assert.Equal(5.0m, tenths.Maximum);
        tenths.Value = 2.5m;
        Module1.WriteButtonLongPressTime(block, tenths);
        // 2.5 at a scale of tenths: 2.5 × 10 = 25.
        Assert.Equal(25, ((byte*)block)[88]);
        NudCustom signed = new NudCustom();
        Module1.SetupVoxEndDelayTimeNud(block, signed);
        Assert.Equal(-2m, signed.Minimum);
        signed.Value = -1m;
        Module1.WriteVoxEndDelayTimeNud(block, signed);
        // The minimum of -2 is the offset: -1 − (-2) = 1.
        Assert.Equal(1, ((byte*)block)[39]);
        NudCustom negated = new NudCustom();
        Module1.SetupExtRadioReleaseTime(block, negated);
        Assert.Equal(-100m, negated.Minimum);
        Assert.Equal(-30m, negated.Maximum);
        negated.Value = -40m;
        Module1.WriteExtRadioReleaseTimeNud(block, negated);
        // The displayed -40 is negated and stored as 40.
        Assert.Equal(40, ((byte*)block)[166]);
        // Back to the raw value the result keeps its sign: a negated one, or one below the
        // offset, is held against the minimum.
        Assert.Equal((short)30, Module1.ConvertDisplayToRawValue(block, 45m, (short)100, (short)30, (short)0, (ushort)1, 1, 0));
        // 45 with the negate flag set becomes -45, below 30, and is held at 30; -3 with 2 in the
        // offset position becomes -5, inside -10..10, and is kept.
        Assert.Equal((short)-5, Module1.ConvertDisplayToRawValue(block, -3m, (short)10, (short)-10, (short)2, (ushort)1, 0, 0));
        Module1.FreeNativeObject(block);
    }
}
