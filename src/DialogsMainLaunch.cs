/*
 * Routes the main window's menu clicks to their actions and runs start-up: a timed splash in the
 * configured language, then the main launch view, whose form drives the message loop until it
 * closes. Views are zeroed unmanaged blocks from AllocNativeObject, and each keeps its form behind
 * a handle slot at byte 264. The main view also holds a closure handle at byte 332.
 * OpenMainLaunchView allocates the view, registers it and wires its events, and
 * CloseMainLaunchView frees it once Application.Run returns.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WD_ZS10_FORM;

// Main window: the remaining handlers WireMainLaunchEvents subscribes, and the actions the
// handlers call.
internal partial class Module1
{
    internal static unsafe void HandleOptionCountryClick(MainLaunchView* view, object sender, EventArgs args)
    {
        OpenCountryDialog(view);
    }

    internal static unsafe void HandleHelpHelpClick(MainLaunchView* view, object sender, EventArgs e)
    {
        OpenHelpDocument(view);
    }

    internal static unsafe void HandleHelpVersionClick(MainLaunchView* view, object sender, EventArgs e)
    {
        OpenProductInfoDialog(view);
    }

    internal static unsafe void HandleTerminalSetClick(MainLaunchView* view, object sender, EventArgs e)
    {
        OpenTermRegistMenu(view);
    }

    internal static unsafe void HandleRadioOtapClick(MainLaunchView* view, object sender, EventArgs e)
    {
        OpenOtapSuota(view);
    }

    internal static unsafe void HandleFirmUpdateClick(MainLaunchView* view, object sender, EventArgs e)
    {
        OpenFirmUpdateMenu(view);
    }

    internal static unsafe void HandleExitClick(MainLaunchView* view, object sender, EventArgs e)
    {
        CloseMainWindow(view);
    }

    internal static unsafe void OpenHelpDocument(MainLaunchView* view)
    {
        string path = GetHelpDocumentPath();
        try
        {
            // With UseShellExecute the system's handler for .html opens the document. When no
            // handler can be started, Process.Start throws Win32Exception and the desktop opener
            // is tried instead.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path) { UseShellExecute = true });
        }
        catch (System.ComponentModel.Win32Exception)
        {
            OpenWithDesktopOpener(path);
        }
    }

    /// <summary>
    /// Mono does not hand a document to the desktop's viewer itself; its opener (xdg-open) does.
    /// Without one, the message says where the document is.
    /// </summary>
    private static void OpenWithDesktopOpener(string path)
    {
        try
        {
            // The path is quoted so that a base directory containing spaces reaches xdg-open as
            // one argument. If xdg-open itself cannot be started, the message box at least shows
            // where the file is.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false });
        }
        catch (System.ComponentModel.Win32Exception)
        {
            MessageBox.Show(path);
        }
    }

    /// <summary>The help document that ships beside the program.</summary>
    internal static string GetHelpDocumentPath()
    {
        return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", "WD_ZS10_Help.html");
    }

    internal static unsafe void CloseMainWindow(MainLaunchView* view)
    {
        // Posting WM_CLOSE (16) to the window handle at byte 32 closes the main form
        // asynchronously, and that ends Application.Run in RunMainLaunch.
        PostMessage(*(int*)((nint)view + 32), 16u, 0u, 0);
    }

    /// <summary>
    /// A native object as the dialog code expects it: zeroed unmanaged memory of the struct's
    /// size. FreeNativeObject (operator delete) gives it back.
    /// </summary>
    internal static unsafe T* AllocNativeObject<T>() where T : unmanaged
    {
        T* native = (T*)Marshal.AllocHGlobal(sizeof(T));
        // AllocHGlobal does not clear memory, so every byte is zeroed here and each field, handle
        // slots included, starts at zero.
        for (int offset = 0; offset < sizeof(T); offset++)
        {
            ((byte*)native)[offset] = 0;
        }
        return native;
    }

    internal static unsafe void FreeNativeObject(void* native)
    {
        OperatorDelete(native);
    }

    /// <summary>The language the program shows (appSettings "Language"; 1 is English).</summary>
    internal static int GetLanguageSetting()
    {
        return ProgramSettings.ReadNumber(ProgramSettings.LanguageKey);
    }

    /// <summary>
    /// Shows the splash of the current language for the given time, then the main launch view
    /// with its FormMainLaunch in the slot at +264, its events wired, until the form closes.
    /// </summary>
    internal static unsafe void RunMainLaunch(int splashMilliseconds)
    {
        ShowSplash(splashMilliseconds);
        MainLaunchView* view = OpenMainLaunchView();
        // Application.Run blocks and pumps messages until the main form closes, so the view is
        // torn down only after that.
        Application.Run(GetMainForm((MainFormHandle*)((nint)view + 264)));
        CloseMainLaunchView(view);
    }

    internal static unsafe void ShowSplash(int milliseconds)
    {
        Form splash;
        if (GetLanguageSetting() == 1)
        {
            SplashEngView* view = AllocNativeObject<SplashEngView>();
            SplashEngHandle* handle = (SplashEngHandle*)((nint)view + 264);
            // The GCHandle slot is allocated before the form is stored in it. It is freed only
            // after ShowSplashFor has closed and disposed the splash.
            AllocSplashEngHandle(handle);
            SetSplashEngHandle(handle, new FormSplashEng());
            splash = GetSplashEng(handle);
            ShowSplashFor(splash, milliseconds);
            FreeSplashEngHandle(handle);
            FreeNativeObject(view);
        }
        else
        {
            SplashView* view = AllocNativeObject<SplashView>();
            SplashHandle* handle = (SplashHandle*)((nint)view + 264);
            AllocSplashHandle(handle);
            SetSplashHandle(handle, new FormSplash());
            splash = GetSplash(handle);
            ShowSplashFor(splash, milliseconds);
            FreeSplashHandle(handle);
            FreeNativeObject(view);
        }
    }

    private static void ShowSplashFor(Form splash, int milliseconds)
    {
        splash.StartPosition = FormStartPosition.CenterScreen;
        splash.Show();
        splash.Refresh();
        // The loop keeps pumping messages every 20 ms so the splash repaints while it waits. For
        // example, 2000 ms gives about 100 passes, while zero or a negative time skips the loop
        // and closes the splash at once.
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        splash.Close();
        splash.Dispose();
    }

    internal static unsafe MainLaunchView* OpenMainLaunchView()
    {
        MainLaunchView* view = AllocNativeObject<MainLaunchView>();
        MainFormHandle* formHandle = (MainFormHandle*)((nint)view + 264);
        AllocMainFormHandle(formHandle);
        // Both handle slots get their GCHandles before SetMainFormHandle stores the form, because
        // the Set helpers retarget an existing handle rather than create one.
        AllocClosureHandle((ClosureHandle*)((nint)view + 332));
        FormMainLaunch form = new FormMainLaunch();
        SetMainFormHandle(formHandle, form);
        RegisterWindow(view, form, null, null);
        WireMainLaunchEvents(view);
        return view;
    }

    internal static unsafe void CloseMainLaunchView(MainLaunchView* view)
    {
        // The form is disposed before its handle is freed, because the handle is the view's only
        // route to it.
        GetMainForm((MainFormHandle*)((nint)view + 264)).Dispose();
        FreeClosureHandle((ClosureHandle*)((nint)view + 332));
        FreeMainFormHandle((MainFormHandle*)((nint)view + 264));
        FreeNativeObject(view);
    }
}
