/*
 * Prints the System Set settings through a print preview. CreateSettingsPreview builds the preview
 * dialog and its PrintDocument inside a native handle, which DestroySettingsPreview disposes and
 * frees. ShowSettingsPreview records the dialog to print in static fields before showing the
 * preview modally. ResetPrintState turns the dialog's bindings into the lines of two sections and
 * zeroes the section, line and page cursors. Each PrintPage call then resumes from those cursors,
 * so a section that overflows a page continues on the next one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal unsafe partial struct ja
{
    internal sealed partial class DelegateProxy
    {
        // Print preview handle of this dialog (al creates it, the opener frees it).
        internal PreviewDialogHandle* Preview;
    }
}

/// <summary>
/// Printing the System Set settings: a header, two sections (the bound controls of the first and
/// of the second half of the tabs, one "name value" line each) and the six record-E lines.
/// </summary>
internal partial class Module1
{
    private static readonly Font SettingsPrintFont = new Font(FontFamily.GenericMonospace, 9f);

    // Dialog being printed, the lines of each section, and where the next page continues.
    private static unsafe ja* printDialog;
    /// <summary>
    /// Filled by ResetPrintState; while printDialog is null both sections stay empty.
    /// </summary>
    private static List<string>[] printSections;
    private static int printSection;
    private static int printLine;
    private static int printPage;

    internal static unsafe PreviewDialogHandle* CreateSettingsPreview(ja* dialog)
    {
        PreviewDialogHandle* handle = AllocNativeObject<PreviewDialogHandle>();
        AllocPreviewDialogHandle(handle);
        PrintDocument document = new PrintDocument();
        document.BeginPrint += OnBeginPrint;
        document.PrintPage += (sender, e) => PrintSettingsPage(e);
        SetPreviewDialog(handle, new PrintPreviewDialog { Document = document });
        return handle;
    }

    internal static unsafe void DestroySettingsPreview(PreviewDialogHandle* handle)
    {
        if (handle != null)
        {
            GetPreviewDialog(handle).Dispose();
            FreePreviewDialogHandle(handle);
            FreeNativeObject(handle);
        }
    }

    internal static unsafe void ShowSettingsPreview(ja* dialog)
    {
        printDialog = dialog;
        // printDialog is stored before ShowDialog, which blocks, so the print handlers read this
        // dialog.
        GetPreviewDialog(EventsOf(dialog).Preview).ShowDialog(cue((jh*)((byte*)dialog + 264)));
    }

    internal static unsafe void ResetPrintState()
    {
        printSections = new[] { new List<string>(), new List<string>() };
        printSection = 0;
        printLine = 0;
        printPage = 0;
        if (printDialog == null)
        {
            return;
        }
        foreach (SettingBinding binding in EventsOf(printDialog).Bindings)
        {
            Control control = binding.Control;
            // A bound control that is not a CheckBox or a ComboBox must be a NumericUpDown, or the
            // cast throws InvalidCastException.
            string value = control is CheckBox check ? (check.Checked ? "1" : "0") : control is ComboBox combo ? combo.Text : ((NumericUpDown)control).Value.ToString();
            // Bindings on pages below PageVolume go to section 0 and all the others go to section
            // 1.
            printSections[binding.Page < PageVolume ? 0 : 1].Add(control.Name + " " + value);
        }
    }

    private static void PrintSettingsPage(PrintPageEventArgs e)
    {
        float y = DrawPageBothSections(e, e.MarginBounds.Top);
        // DrawAllLines runs only on the page where both sections have finished.
        if (!e.HasMorePages)
        {
            DrawAllLines(e, y);
        }
    }

    internal static float DrawPageHeader(PrintPageEventArgs e, float top)
    {
        // printPage starts at 0 after a reset, so the first page is numbered 1; the header is
        // followed by one blank line.
        printPage++;
        e.Graphics.DrawString(nameof(FormSystemSet) + "  " + printPage, SettingsPrintFont, Brushes.Black, e.MarginBounds.Left, top);
        return top + 2 * SettingsPrintFont.GetHeight(e.Graphics);
    }

    // Draws the section's lines from where the last page stopped; a full page asks for another.
    internal static float DrawPageSection(PrintPageEventArgs e, float top, int section)
    {
        // Nothing is drawn once this page is full or this section has already been printed.
        if (e.HasMorePages || section < printSection)
        {
            return top;
        }
        float lineHeight = SettingsPrintFont.GetHeight(e.Graphics);
        List<string> lines = printSections[section];
        while (printLine < lines.Count)
        {
            // With a line height of 15, a top of 990 and a bottom margin of 1000, 1005 passes the
            // margin, so a new page is requested and printLine keeps its place.
            if (top + lineHeight > e.MarginBounds.Bottom)
            {
                e.HasMorePages = true;
                return top;
            }
            e.Graphics.DrawString(lines[printLine++], SettingsPrintFont, Brushes.Black, e.MarginBounds.Left, top);
            top += lineHeight;
        }
        // The section is done, so the next section starts at its first line, after one blank line.
        printSection = section + 1;
        printLine = 0;
        return top + lineHeight;
    }

    // Record E lines firstLine..lastLine: the 7 bytes at 106 + 7n.
    internal static unsafe float DrawLines(PrintPageEventArgs e, float top, int firstLine, int lastLine)
    {
        float lineHeight = SettingsPrintFont.GetHeight(e.Graphics);
        for (int line = firstLine; line <= lastLine && printDialog != null; line++)
        {
            byte[] record = new byte[7];
            for (int k = 0; k < 7; k++)
            {
                record[k] = Raw(SettingsOf(printDialog), 106 + 7 * line + k);
            }
            // The line is printed as its number followed by the seven bytes in hex, separated by
            // spaces.
            e.Graphics.DrawString(line + "  " + BitConverter.ToString(record).Replace('-', ' '), SettingsPrintFont, Brushes.Black, e.MarginBounds.Left, top);
            top += lineHeight;
        }
        return top;
    }
}
