/*
 * Drives Option > Language, Country and Service and Help > Help and Version through Module1's
 * openers. Each test starts from its own settings file with language 0, country 17 and a random
 * service password. It checks what each dialog preselects, what Confirm writes back to the
 * settings, and what the next start or the next dialog shows. The help test puts its own xdg-open
 * first on PATH to catch the document path that the opener receives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WD_ZS10_FORM;
using Xunit;

/// <summary>
/// Option > Language, Country, Service and Help > Help, Version, opened by the main
/// window's openers. Each test works on its own settings file in a temporary folder.
/// </summary>
public unsafe class OptionDialogTests : DialogTest
{
    /// <summary>
    /// A fresh random password for each test, so only the value written to the settings file can
    /// open test mode.
    /// </summary>
    private readonly string servicePassword = Guid.NewGuid().ToString("N");

    public OptionDialogTests()
    {
        // UseSettings takes key and value pairs.
        UseSettings("Language", "0", "Country", "17", "ServicePassword", servicePassword);
        view = Module1.OpenMainLaunchView();
    }

    private static uint SelectedValue(ComboBox box)
    {
        return ((CbDataValue)box.SelectedItem).GetValue;
    }

    /// <summary>
    /// Single throws when the value is missing or listed twice, which fails the test.
    /// </summary>
    private static void Select(ComboBox box, uint value)
    {
        box.SelectedItem = box.Items.Cast<CbDataValue>().Single(item => item.GetValue == value);
    }

    [Fact]
    public void LanguageShowsTheCurrentOneAndTheChosenOneLeadsTheNextStart()
    {
        // Starts at 99, not a language value, so the assertion fails if the step never read the
        // box.
        uint preselected = 99;
        OpenWith(() => Module1.OpenLanguageDialog(view), forms =>
        {
            FormLanguage form = forms.OfType<FormLanguage>().FirstOrDefault();
            if (form == null)
            {
                return false;
            }
            preselected = SelectedValue(form.CbLanguage);
            Select(form.CbLanguage, 1u);
            form.BtnLanguageConfirm.PerformClick();
            return true;
        });
        Assert.Equal(0u, preselected);
        // The choice is stored as the text "1" under the language key.
        Assert.Equal("1", ProgramSettings.Read(ProgramSettings.LanguageKey));
        List<string> seen = RunProgramWith(forms =>
        {
            FormMainLaunch main = forms.OfType<FormMainLaunch>().FirstOrDefault();
            main?.Close();
            return main != null;
        });
        // With language 1 stored, the restarted program shows FormSplashEng instead of FormSplash.
        Assert.Equal(new[] { "FormSplashEng", "FormMainLaunch" }, seen);
    }

    [Fact]
    public void CountryShowsTheStoredOneAndConfirmStoresTheChoice()
    {
        // Starts at 0, so a step that never ran cannot pass as 17.
        uint preselected = 0;
        OpenWith(() => Module1.OpenCountryDialog(view), forms =>
        {
            FormCountry form = forms.OfType<FormCountry>().FirstOrDefault();
            if (form == null)
            {
                return false;
            }
            preselected = SelectedValue(form.CbCountry);
            Select(form.CbCountry, 18u);
            form.BtnCountryConfirm.PerformClick();
            return true;
        });
        Assert.Equal(17u, preselected);
        // GetCountrySetting reads back the value Confirm stored.
        Assert.Equal(18, Module1.GetCountrySetting());
        OpenWith(() => Module1.OpenCountryDialog(view), forms =>
        {
            FormCountry form = forms.OfType<FormCountry>().FirstOrDefault();
            preselected = form == null ? 0u : SelectedValue(form.CbCountry);
            form?.Close();
            return form != null;
        });
        // The reopened dialog preselects the stored 18, not the 17 from setup.
        Assert.Equal(18u, preselected);
    }

    [Fact]
    public void ServiceRefusesAWrongOrEmptyPasswordAndTheRightOneOpensTheTestMode()
    {
        // A wrong password, then an empty one, each followed by OK; after both, the field is
        // expected to be empty and the dialog is cancelled.
        List<string> refused = OpenWith(() => Module1.OpenServicePasswordDialog(view),
            forms => TypePassword(forms, "wrong" + servicePassword),
            forms => TypePassword(forms, ""),
            forms =>
            {
                FormPassword form = forms.OfType<FormPassword>().Single();
                Assert.Equal("", form.TxtPassword.Text);
                form.BtnPassCancel.PerformClick();
                return true;
            });
        Assert.DoesNotContain("FormTestMode", refused);

        List<string> accepted = OpenWith(() => Module1.OpenServicePasswordDialog(view),
            forms => TypePassword(forms, servicePassword),
            forms =>
            {
                FormTestMode testMode = forms.OfType<FormTestMode>().FirstOrDefault();
                testMode?.Close();
                return testMode != null;
            });
        // The right password leads straight from FormPassword to FormTestMode.
        Assert.Equal(new[] { "FormPassword", "FormTestMode" }, accepted);
    }

    private static bool TypePassword(FormCollection forms, string password)
    {
        FormPassword form = forms.OfType<FormPassword>().FirstOrDefault();
        if (form == null)
        {
            return false;
        }
        form.TxtPassword.Text = password;
        form.BtnPassOk.PerformClick();
        return true;
    }

    [Fact]
    public void HelpOpensTheShippedDocumentAndVersionShowsTheProgramVersion()
    {
        // A stand-in for the desktop's opener notes the document it is given.
        string opened = Path.Combine(folder, "opened.txt");
        // Named xdg-open and put first on PATH, so it is found before any other opener.
        string opener = Path.Combine(folder, "xdg-open");
        // The script writes its first argument, the document path, into opened.txt.
        File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
        System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit(5000);
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
        try
        {
            OpenWith(() => Module1.OpenHelpDocument(view));
            // The opener runs as its own process, so the file is awaited for up to 50 × 100 ms = 5
            // s.
            for (int wait = 0; wait < 50 && !File.Exists(opened); wait++)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
        finally
        {
            // PATH is restored in finally, so a failure here leaves later tests with the normal
            // PATH.
            Environment.SetEnvironmentVariable("PATH", path);
        }
        Assert.True(File.Exists(opened), "the help document was not handed to the opener");
        string document = File.ReadAllText(opened).Trim();
        Assert.Equal(Module1.GetHelpDocumentPath(), document);
        // The path handed over must name a real document that contains the program's heading.
        Assert.Contains("<h1>WD_ZS10</h1>", File.ReadAllText(document));

        string version = null;
        OpenWith(() => Module1.OpenProductInfoDialog(view), forms =>
        {
            FormProductInfo form = forms.OfType<FormProductInfo>().FirstOrDefault();
            version = form?.LblProductVersion.Text;
            form?.Close();
            return form != null;
        });
        // ToString(3) keeps major.minor.build; the window is expected to show just those three
        // parts.
        Assert.Equal(typeof(Module1).Assembly.GetName().Version.ToString(3), version);
    }
}
