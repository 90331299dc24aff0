/*
 * Links unmanaged dialog, print and port structures to managed objects, and wraps the reads,
 * writes and checks of terminal parameters. Forms, event sinks, fonts, preview dialogs and printer
 * settings are reached through GCHandle slots. Each slot stores a handle as a 32-bit int: Alloc
 * fills it with an empty handle, Set and Get replace and read its target, and Free releases it and
 * zeroes the slot. So Alloc must run before Set or Get, and Free must run last. Parameter helpers
 * pass a field number, a buffer in _csParameters and a fixed length to ReadParameter,
 * WriteParameter or CheckParameter, and some retry with shorter lengths when a call returns 0.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using WD_ZS10_FORM;

internal partial class Module1
{
    // ---- update window handle ----

    internal static unsafe OtapSuotaFormHandle* SetOtapSuotaForm(OtapSuotaFormHandle* handle, FormOtapSuota form)
    {
        // Rebuilds the GCHandle from the int in the slot and points it at the form. The slot must
        // already hold an allocated handle: a zeroed slot gives IntPtr.Zero, and
        // GCHandle.FromIntPtr throws InvalidOperationException for that. The same pointer is
        // returned so calls can be chained.
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Target = form;
        return handle;
    }

    /// <summary>
    /// Returns the handle's current target cast to FormOtapSuota. It returns null if no form was
    /// set, and throws InvalidCastException if the target is another type.
    /// </summary>
    internal static unsafe FormOtapSuota GetOtapSuotaForm(OtapSuotaFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (FormOtapSuota)gcHandle.Target;
    }

    // ---- password dialog ----

    internal static unsafe WinApp* GetPasswordDialogApp()
    {
        // Every dialog in this file gets its application object from the same shared GetWinApp
        // call.
        return GetWinApp();
    }

    /// <summary>
    /// Destroys the dialog through the shared DialogBase teardown, passing the same address
    /// reinterpreted as a DialogBase pointer.
    /// </summary>
    internal static unsafe void DestroyPasswordFormsDialog(PasswordFormsDialog* dialog)
    {
        DestroyDialog((DialogBase*)dialog);
    }

    /// <summary>
    /// Empty, so no controls are exchanged with dialog fields for this dialog.
    /// </summary>
    internal static unsafe void PasswordDialogDataExchange(PasswordDialog* dialog, DataExchange* exchange)
    {
    }

    internal static unsafe sbyte GetPasswordDialogFlag(PasswordDialog* dialog)
    {
        // Returns the signed byte stored 272 bytes into the dialog object, without changing it.
        return *(sbyte*)((byte*)dialog + 272);
    }

    internal static unsafe void FocusPasswordText(PasswordDialog* dialog, object sender, EventArgs e)
    {
        // The password form's GCHandle slot sits 264 bytes into the dialog object. All three focus
        // handlers resolve the form from that slot and set ActiveControl, so the slot must hold a
        // live form before any of these events fire.
        PasswordFormHandle* formHandle = (PasswordFormHandle*)((byte*)dialog + 264);
        FormPassword form = GetPasswordForm(formHandle);
        form.ActiveControl = form.TxtPassword;
    }

    internal static unsafe void OnPasswordDialogCommand(PasswordDialog* dialog, object sender, EventArgs e)
    {
        // Event handler signature only; the work is done by RunPasswordDialogCommand on the dialog
        // pointer, and sender and args are ignored.
        RunPasswordDialogCommand(dialog);
    }

    internal static unsafe void FocusPasswordOkButton(PasswordDialog* dialog, object sender, EventArgs e)
    {
        PasswordFormHandle* formHandle = (PasswordFormHandle*)((byte*)dialog + 264);
        FormPassword form = GetPasswordForm(formHandle);
        form.ActiveControl = form.BtnPassOk;
    }

    internal static unsafe void FocusPasswordCancelButton(PasswordDialog* dialog, object sender, EventArgs e)
    {
        PasswordFormHandle* formHandle = (PasswordFormHandle*)((byte*)dialog + 264);
        FormPassword form = GetPasswordForm(formHandle);
        form.ActiveControl = form.BtnPassCancel;
    }

    internal static unsafe void FreePasswordFormHandle(PasswordFormHandle* handle)
    {
        // Frees the handle and then writes 0 into the slot, so a later Get or Set on this slot
        // throws instead of reaching a freed handle. A second Free on the same slot also throws,
        // because the slot is then zero.
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// GCHandle.Alloc(null) makes a normal handle with no target yet. Its value is cast to int and
    /// stored in the slot, and the slot pointer is returned. Set must be called before Get gives a
    /// non-null sink.
    /// </summary>
    internal static unsafe PasswordSinkHandle* AllocPasswordSinkHandle(PasswordSinkHandle* handle)
    {
        *(int*)handle = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    internal static unsafe void FreePasswordSinkHandle(PasswordSinkHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Replaces the target of the existing handle without allocating a new one, so the same slot
    /// value stays valid across repeated Set calls.
    /// </summary>
    internal static unsafe PasswordSinkHandle* SetPasswordSink(PasswordSinkHandle* handle, PasswordDialog.EventSink sink)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Target = sink;
        return handle;
    }

    internal static unsafe PasswordDialog.EventSink GetPasswordSink(PasswordSinkHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (PasswordDialog.EventSink)gcHandle.Target;
    }

    /// <summary>
    /// Same body as GetPasswordSink: both read and cast the current target of the slot's handle.
    /// </summary>
    internal static unsafe PasswordDialog.EventSink GetPasswordSinkTarget(PasswordSinkHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (PasswordDialog.EventSink)gcHandle.Target;
    }

    /// <summary>
    /// Same pattern as AllocPasswordSinkHandle. FreePasswordFormHandle releases this slot, and the
    /// focus handlers read it through GetPasswordForm.
    /// </summary>
    internal static unsafe PasswordFormHandle* AllocPasswordFormHandle(PasswordFormHandle* handle)
    {
        *(int*)handle = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    internal static unsafe PasswordFormHandle* SetPasswordForm(PasswordFormHandle* handle, FormPassword form)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Target = form;
        return handle;
    }

    internal static unsafe FormPassword GetPasswordForm(PasswordFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (FormPassword)gcHandle.Target;
    }

    // ---- printing ----

    internal static void OnBeginPrint(object sender, PrintEventArgs e)
    {
        // BeginPrint is raised before the first PrintPage event of each print or preview run, so
        // ResetPrintState runs before any page-drawing helper below.
        ResetPrintState();
    }

    internal static float DrawPageBothSections(PrintPageEventArgs e, float top)
    {
        // Each draw step takes the current vertical position and returns the next one. Here the
        // header output feeds section 0, whose output feeds section 1, and the final y goes back
        // to the caller. Reordering the calls would change where each block lands on the page.
        float y = DrawPageHeader(e, top);
        y = DrawPageSection(e, y, 0);
        y = DrawPageSection(e, y, 1);
        return y;
    }

    /// <summary>
    /// Same chaining as DrawPageBothSections, but only section 0 follows the header.
    /// </summary>
    internal static float DrawPageFirstSection(PrintPageEventArgs e, float top)
    {
        float y = DrawPageHeader(e, top);
        y = DrawPageSection(e, y, 0);
        return y;
    }

    /// <summary>
    /// Same chaining, but only section 1 follows the header.
    /// </summary>
    internal static float DrawPageSecondSection(PrintPageEventArgs e, float top)
    {
        float y = DrawPageHeader(e, top);
        y = DrawPageSection(e, y, 1);
        return y;
    }

    internal static float DrawAllLines(PrintPageEventArgs e, float top)
    {
        // DrawAllLines passes bounds 0 and 5; DrawFirstLines passes 0 and 2, and DrawLastLines
        // passes 3 and 5. Each returns whatever y DrawLines reports.
        return DrawLines(e, top, 0, 5);
    }

    internal static float DrawFirstLines(PrintPageEventArgs e, float top)
    {
        return DrawLines(e, top, 0, 2);
    }

    internal static float DrawLastLines(PrintPageEventArgs e, float top)
    {
        return DrawLines(e, top, 3, 5);
    }

    /// <summary>
    /// Same Alloc, Free, Set and Get slot pattern as the dialog handles, here holding the Font used
    /// by the print helpers.
    /// </summary>
    internal static unsafe FontHandle* AllocFontHandle(FontHandle* handle)
    {
        *(int*)handle = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    internal static unsafe void FreeFontHandle(FontHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    internal static unsafe FontHandle* SetPrintFont(FontHandle* handle, Font font)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Target = font;
        return handle;
    }

    internal static unsafe Font GetPrintFont(FontHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (Font)gcHandle.Target;
    }

    /// <summary>
    /// Slot for the PrintPreviewDialog, with the same lifecycle. GetPreviewDialog and
    /// GetPreviewDialogTarget have identical bodies.
    /// </summary>
    internal static unsafe PreviewDialogHandle* AllocPreviewDialogHandle(PreviewDialogHandle* handle)
    {
        *(int*)handle = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    internal static unsafe void FreePreviewDialogHandle(PreviewDialogHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    internal static unsafe PreviewDialogHandle* SetPreviewDialog(PreviewDialogHandle* handle, PrintPreviewDialog dialog)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Target = dialog;
        return handle;
    }

    internal static unsafe PrintPreviewDialog GetPreviewDialog(PreviewDialogHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (PrintPreviewDialog)gcHandle.Target;
    }

    internal static unsafe PrintPreviewDialog GetPreviewDialogTarget(PreviewDialogHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (PrintPreviewDialog)gcHandle.Target;
    }

    /// <summary>
    /// Slot for PrinterSettings, with the same lifecycle: allocate, then set, read as needed, and
    /// free last.
    /// </summary>
    internal static unsafe PrinterSettingsHandle* AllocPrinterSettingsHandle(PrinterSettingsHandle* handle)
    {
        *(int*)handle = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    internal static unsafe void FreePrinterSettingsHandle(PrinterSettingsHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    internal static unsafe PrinterSettingsHandle* SetPrinterSettings(PrinterSettingsHandle* handle, PrinterSettings settings)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Target = settings;
        return handle;
    }

    internal static unsafe PrinterSettings GetPrinterSettings(PrinterSettingsHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (PrinterSettings)gcHandle.Target;
    }

    // ---- product information dialog ----

    internal static unsafe WinApp* GetProductInfoDialogApp()
    {
        // The product information dialog follows the same shape as the password dialog: shared
        // application object, DialogBase teardown, an empty data exchange and GCHandle slots for
        // its form and event sink.
        return GetWinApp();
    }

    internal static unsafe void DestroyProductInfoFormsDialog(ProductInfoFormsDialog* dialog)
    {
        DestroyDialog((DialogBase*)dialog);
    }

    internal static unsafe void ProductInfoDialogDataExchange(ProductInfoDialog* dialog, DataExchange* exchange)
    {
    }

    internal static unsafe void FreeProductInfoFormHandle(ProductInfoFormHandle* handle)
    {
        // Like the other Free methods, this zeroes the slot after freeing, so Get or Set
        // afterwards throws instead of using a released handle.
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    internal static unsafe ProductInfoSinkHandle* AllocProductInfoSinkHandle(ProductInfoSinkHandle* handle)
    {
        *(int*)handle = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    internal static unsafe void FreeProductInfoSinkHandle(ProductInfoSinkHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Free();
        *(int*)handle = 0;
    }

    internal static unsafe ProductInfoSinkHandle* SetProductInfoSink(ProductInfoSinkHandle* handle, ProductInfoDialog.EventSink sink)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Target = sink;
        return handle;
    }

    internal static unsafe ProductInfoDialog.EventSink GetProductInfoSink(ProductInfoSinkHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (ProductInfoDialog.EventSink)gcHandle.Target;
    }

    /// <summary>
    /// Same body as GetProductInfoSink.
    /// </summary>
    internal static unsafe ProductInfoDialog.EventSink GetProductInfoSinkTarget(ProductInfoSinkHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (ProductInfoDialog.EventSink)gcHandle.Target;
    }

    internal static unsafe ProductInfoFormHandle* AllocProductInfoFormHandle(ProductInfoFormHandle* handle)
    {
        *(int*)handle = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    internal static unsafe ProductInfoFormHandle* SetProductInfoForm(ProductInfoFormHandle* handle, FormProductInfo form)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        gcHandle.Target = form;
        return handle;
    }

    internal static unsafe FormProductInfo GetProductInfoForm(ProductInfoFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)handle));
        return (FormProductInfo)gcHandle.Target;
    }

    // ---- terminal parameters ----

    internal static unsafe _csParameters* InitParameters(_csParameters* settings)
    {
        // Clears npos and nNS and sets nfix to 16. All other fields are left as they are, so
        // buffers hold whatever the memory already held until a Read fills them.
        settings->npos = 0;
        settings->nNS = 0;
        settings->nfix = 16;
        return settings;
    }

    internal static unsafe void ReleaseParameters(_csParameters* settings)
    {
    }

    internal static unsafe int ReadParameter32(_csParameters* settings)
    {
        // ReadParameter32 and ReadParameter33 pass only a number to ReadParameterValue and return
        // its int result, with no buffer from this structure.
        return ReadParameterValue(settings, 32);
    }

    internal static unsafe int ReadParameter33(_csParameters* settings)
    {
        return ReadParameterValue(settings, 33);
    }

    internal static unsafe sbyte GetEW(_csParameters* settings)
    {
        return settings->nEW;
    }

    internal static unsafe sbyte GetP(_csParameters* settings)
    {
        return settings->nP;
    }

    internal static unsafe sbyte GetPos(_csParameters* settings)
    {
        return settings->npos;
    }

    internal static unsafe sbyte GetNS(_csParameters* settings)
    {
        return settings->nNS;
    }

    internal static unsafe int ReadSetNo(_csParameters* settings)
    {
        // Field numbers count from 0 for the set number and 1 for the ID code. Bands follows at 2,
        // Band0 to Band8 at 3 to 11, Band9 at 12 and Band10 to Band15 at 13 to 18. Band19,
        // Band13x, Band14x, Band15x and Band20 use 19 to 23. Each length equals the size of the
        // matching fixed buffer.
        return ReadParameter(settings, 0, settings->nSetNo, 5);
    }

    internal static unsafe int ReadIdCode(_csParameters* settings)
    {
        return ReadParameter(settings, 1, settings->nIDcode, 12);
    }

    // Reads the ID code and decodes its "Vx.y" firmware version
    internal static unsafe int ReadIdCodeVersion(_csParameters* settings, int* versionAtLeast11, int* versionAtLeast14)
    {
        byte* idCode = settings->nIDcode;
        // The version flags are written only when the read returns exactly 1. For any other
        // result, both output ints keep their previous values and that result is returned
        // unchanged.
        int result = ReadParameter(settings, 1, idCode, 12);
        if (result == 1)
        {
            *versionAtLeast11 = 0;
            *versionAtLeast14 = 0;
            // The pattern needs 'V' at index 0 and '.' at index 2; otherwise the successful read
            // is turned into a result of 0 and both flags stay 0.
            if (idCode[0] == (byte)'V' && idCode[2] == (byte)'.')
            {
                byte major = idCode[1];
                if (major == (byte)'1')
                {
                    byte minor = idCode[3];
                    // Traces: "V1.0" leaves both flags 0. "V1.2" sets only versionAtLeast11.
                    // "V1.5" sets both, as does "V3.0". Major digit '0', or a minor digit outside
                    // '1' to '9', leaves both flags 0 while the result stays 1.
                    if (minor != (byte)'0')
                    {
                        if (minor <= (byte)'3')
                        {
                            *versionAtLeast11 = 1;
                        }
                        else if (minor <= (byte)'9')
                        {
                            *versionAtLeast11 = 1;
                            *versionAtLeast14 = 1;
                        }
                    }
                }
                else if (major >= (byte)'2' && major <= (byte)'9')
                {
                    *versionAtLeast11 = 1;
                    *versionAtLeast14 = 1;
                }
            }
            else
            {
                // Only reached on a pattern mismatch after a successful read.
                result = 0;
            }
        }
        return result;
    }

    internal static unsafe int ReadBands(_csParameters* settings)
    {
        return ReadParameter(settings, 2, settings->szBands, 17);
    }

    internal static unsafe int ReadBand0(_csParameters* settings)
    {
        return ReadParameter(settings, 3, settings->szBand0, 4);
    }

    internal static unsafe int ReadBand1(_csParameters* settings)
    {
        return ReadParameter(settings, 4, settings->szBand1, 5);
    }

    internal static unsafe int ReadBand2(_csParameters* settings)
    {
        return ReadParameter(settings, 5, settings->szBand2, 5);
    }

    internal static unsafe int ReadBand3(_csParameters* settings)
    {
        return ReadParameter(settings, 6, settings->szBand3, 3);
    }

    internal static unsafe int ReadBand4(_csParameters* settings)
    {
        return ReadParameter(settings, 7, settings->szBand4, 3);
    }

    internal static unsafe int ReadBand5(_csParameters* settings)
    {
        return ReadParameter(settings, 8, settings->szBand5, 6);
    }

    internal static unsafe int ReadBand6(_csParameters* settings)
    {
        return ReadParameter(settings, 9, settings->szBand6, 6);
    }

    internal static unsafe int ReadBand7(_csParameters* settings)
    {
        return ReadParameter(settings, 10, settings->szBand7, 2);
    }

    internal static unsafe int ReadBand8(_csParameters* settings)
    {
        return ReadParameter(settings, 11, settings->szBand8, 2);
    }

    internal static unsafe int ReadBand10(_csParameters* settings)
    {
        return ReadParameter(settings, 13, settings->szBand10, 7);
    }

    internal static unsafe int ReadBand11(_csParameters* settings)
    {
        return ReadParameter(settings, 14, settings->szBand11, 7);
    }

    internal static unsafe int ReadBand12(_csParameters* settings)
    {
        return ReadParameter(settings, 15, settings->szBand12, 7);
    }

    internal static unsafe int ReadBand13(_csParameters* settings)
    {
        return ReadParameter(settings, 16, settings->szBand13, 7);
    }

    internal static unsafe int ReadBand14(_csParameters* settings)
    {
        return ReadParameter(settings, 17, settings->szBand14, 7);
    }

    internal static unsafe int ReadBand15(_csParameters* settings)
    {
        return ReadParameter(settings, 18, settings->szBand15, 7);
    }

    // Tries 12, then 11, then 10 characters
    internal static unsafe int ReadBand19(_csParameters* settings)
    {
        byte* band = settings->szBand19;
        // A result of 0 triggers the next attempt. The value returned is the result of the last
        // attempt made.
        int result = ReadParameter(settings, 19, band, 12);
        if (result == 0)
        {
            result = ReadParameter(settings, 19, band, 11);
            // After the 11-character attempt, byte 11 is set to 1 whether or not that attempt
            // succeeded. If the 10-character attempt then runs, byte 10 is set to 0, and byte 11
            // keeps the 1.
            band[11] = 1;
            if (result == 0)
            {
                result = ReadParameter(settings, 19, band, 10);
                band[10] = 0;
            }
        }
        return result;
    }

    internal static unsafe int ReadBand13x(_csParameters* settings)
    {
        return ReadParameter(settings, 20, settings->szBand13x, 9);
    }

    // Tries 25, then 24 characters
    internal static unsafe int ReadBand14x(_csParameters* settings)
    {
        byte* band = settings->szBand14x;
        int result = ReadParameter(settings, 21, band, 25);
        if (result == 0)
        {
            result = ReadParameter(settings, 21, band, 24);
            // Byte 24 is set to 1 after the 24-character attempt, whatever its result. The write
            // variants below do not touch any byte after their retries.
            band[24] = 1;
        }
        return result;
    }

    internal static unsafe int ReadBand20(_csParameters* settings)
    {
        return ReadParameter(settings, 23, settings->szBand20, 15);
    }

    internal static unsafe int WriteSetNo(_csParameters* settings)
    {
        // Writes take the same field numbers and lengths as the reads, with the set number at
        // field 0. The ID code has no write here.
        return WriteParameter(settings, 0, settings->nSetNo, 5);
    }

    internal static unsafe int WriteBands(_csParameters* settings)
    {
        return WriteParameter(settings, 2, settings->szBands, 17);
    }

    internal static unsafe int WriteBand0(_csParameters* settings)
    {
        return WriteParameter(settings, 3, settings->szBand0, 4);
    }

    internal static unsafe int WriteBand1(_csParameters* settings)
    {
        return WriteParameter(settings, 4, settings->szBand1, 5);
    }

    internal static unsafe int WriteBand2(_csParameters* settings)
    {
        return WriteParameter(settings, 5, settings->szBand2, 5);
    }

    internal static unsafe int WriteBand3(_csParameters* settings)
    {
        return WriteParameter(settings, 6, settings->szBand3, 3);
    }

    internal static unsafe int WriteBand4(_csParameters* settings)
    {
        return WriteParameter(settings, 7, settings->szBand4, 3);
    }

    internal static unsafe int WriteBand5(_csParameters* settings)
    {
        return WriteParameter(settings, 8, settings->szBand5, 6);
    }

    internal static unsafe int WriteBand6(_csParameters* settings)
    {
        return WriteParameter(settings, 9, settings->szBand6, 6);
    }

    internal static unsafe int WriteBand7(_csParameters* settings)
    {
        return WriteParameter(settings, 10, settings->szBand7, 2);
    }

    internal static unsafe int WriteBand8(_csParameters* settings)
    {
        return WriteParameter(settings, 11, settings->szBand8, 2);
    }

    // Tries 18, then 12 characters
    internal static unsafe int WriteBand9(_csParameters* settings)
    {
        byte* band = settings->szBand9;
        // The same buffer is passed with length 18 and then 12, and the second result is returned
        // as is.
        int result = WriteParameter(settings, 12, band, 18);
        if (result == 0)
        {
            result = WriteParameter(settings, 12, band, 12);
        }
        return result;
    }

    internal static unsafe int WriteBand10(_csParameters* settings)
    {
        return WriteParameter(settings, 13, settings->szBand10, 7);
    }

    internal static unsafe int WriteBand11(_csParameters* settings)
    {
        return WriteParameter(settings, 14, settings->szBand11, 7);
    }

    internal static unsafe int WriteBand12(_csParameters* settings)
    {
        return WriteParameter(settings, 15, settings->szBand12, 7);
    }

    internal static unsafe int WriteBand13(_csParameters* settings)
    {
        return WriteParameter(settings, 16, settings->szBand13, 7);
    }

    internal static unsafe int WriteBand14(_csParameters* settings)
    {
        return WriteParameter(settings, 17, settings->szBand14, 7);
    }

    internal static unsafe int WriteBand15(_csParameters* settings)
    {
        return WriteParameter(settings, 18, settings->szBand15, 7);
    }

    // Tries 12, then 11, then 10 characters
    internal static unsafe int WriteBand19(_csParameters* settings)
    {
        byte* band = settings->szBand19;
        // Writes 12, 11 and then 10 characters of szBand19, stopping at the first non-zero result.
        int result = WriteParameter(settings, 19, band, 12);
        if (result == 0)
        {
            result = WriteParameter(settings, 19, band, 11);
            if (result == 0)
            {
                result = WriteParameter(settings, 19, band, 10);
            }
        }
        return result;
    }

    internal static unsafe int WriteBand13x(_csParameters* settings)
    {
        return WriteParameter(settings, 20, settings->szBand13x, 9);
    }

    // Tries 25, then 24 characters
    internal static unsafe int WriteBand14x(_csParameters* settings)
    {
        byte* band = settings->szBand14x;
        int result = WriteParameter(settings, 21, band, 25);
        if (result == 0)
        {
            result = WriteParameter(settings, 21, band, 24);
        }
        return result;
    }

    // A failed write still counts as success
    internal static unsafe int WriteBand15x(_csParameters* settings)
    {
        // The forced result of 1 replaces only a 0; any other non-zero result passes through
        // unchanged.
        int result = WriteParameter(settings, 22, settings->szBand15x, 10);
        if (result == 0)
        {
            result = 1;
        }
        return result;
    }

    internal static unsafe int CheckBands(_csParameters* settings)
    {
        // Checks use the same field numbers and buffer lengths as the reads and writes, and return
        // CheckParameter's result directly.
        return CheckParameter(settings, 2, settings->szBands, 17);
    }

    internal static unsafe int CheckBand0(_csParameters* settings)
    {
        return CheckParameter(settings, 3, settings->szBand0, 4);
    }

    internal static unsafe int CheckBand1(_csParameters* settings)
    {
        return CheckParameter(settings, 4, settings->szBand1, 5);
    }

    internal static unsafe int CheckBand2(_csParameters* settings)
    {
        return CheckParameter(settings, 5, settings->szBand2, 5);
    }

    internal static unsafe int CheckBand3(_csParameters* settings)
    {
        return CheckParameter(settings, 6, settings->szBand3, 3);
    }

    internal static unsafe int CheckBand4(_csParameters* settings)
    {
        return CheckParameter(settings, 7, settings->szBand4, 3);
    }

    internal static unsafe int CheckBand5(_csParameters* settings)
    {
        return CheckParameter(settings, 8, settings->szBand5, 6);
    }

    internal static unsafe int CheckBand6(_csParameters* settings)
    {
        return CheckParameter(settings, 9, settings->szBand6, 6);
    }

    internal static unsafe int CheckBand7(_csParameters* settings)
    {
        return CheckParameter(settings, 10, settings->szBand7, 2);
    }

    internal static unsafe int CheckBand8(_csParameters* settings)
    {
        return CheckParameter(settings, 11, settings->szBand8, 2);
    }

    internal static unsafe int CheckBand9(_csParameters* settings)
    {
        // Checks only the full 18-character length, unlike WriteBand9, which falls back to 12.
        return CheckParameter(settings, 12, settings->szBand9, 18);
    }

    internal static unsafe int CheckBand10(_csParameters* settings)
    {
        return CheckParameter(settings, 13, settings->szBand10, 7);
    }

    internal static unsafe int CheckBand11(_csParameters* settings)
    {
        return CheckParameter(settings, 14, settings->szBand11, 7);
    }

    internal static unsafe int CheckBand12(_csParameters* settings)
    {
        return CheckParameter(settings, 15, settings->szBand12, 7);
    }

    internal static unsafe int CheckBand13(_csParameters* settings)
    {
        return CheckParameter(settings, 16, settings->szBand13, 7);
    }

    internal static unsafe int CheckBand14(_csParameters* settings)
    {
        return CheckParameter(settings, 17, settings->szBand14, 7);
    }

    internal static unsafe int CheckBand15(_csParameters* settings)
    {
        return CheckParameter(settings, 18, settings->szBand15, 7);
    }

    internal static unsafe int CheckBand19(_csParameters* settings)
    {
        // Checks only the longest length, 12, with no fallback to 11 or 10.
        return CheckParameter(settings, 19, settings->szBand19, 12);
    }

    internal static unsafe int CheckBand13x(_csParameters* settings)
    {
        return CheckParameter(settings, 20, settings->szBand13x, 9);
    }

    internal static unsafe int CheckBand14x(_csParameters* settings)
    {
        // Checks only 25 characters, with no fallback to 24.
        return CheckParameter(settings, 21, settings->szBand14x, 25);
    }

    internal static unsafe byte GetFix(_csParameters* settings)
    {
        // Returns the value InitParameters set to 16, unless other code changed it later.
        return settings->nfix;
    }

    // ---- communication port ----

    internal static unsafe void DestroyOtapCommPort(OtapCommPort* port)
    {
        DestroyCommPort((CommPort*)port);
    }

    internal static unsafe int CloseOtapCommPort(OtapCommPort* port)
    {
        // The port is flushed before closing only when the int stored 184 bytes into the port
        // object equals exactly 1. The close result is returned either way.
        if (*(int*)((byte*)port + 184) == 1)
        {
            FlushOtapCommPort(port);
        }
        return CloseCommPort((CommPort*)port);
    }

    internal static unsafe uint GetCommTimeout(CommPort* port)
    {
        // Returns 5000 for every port; the port argument is not read.
        return 5000u;
    }

    internal static unsafe void* GetCommContext(CommPort* port)
    {
        // Always returns null, and GetCommOption always returns 0, whatever the port.
        return null;
    }

    internal static unsafe uint GetCommOption(CommPort* port)
    {
        return 0u;
    }

    internal static unsafe int GetStatusBit5(CommPort* port)
    {
        // Each status getter masks the int stored 172 bytes into the port, so the result is the
        // bit's value and not 0 or 1. For example, a status of 0x30 gives 32 here and 16 from
        // GetStatusBit4.
        return *(int*)((byte*)port + 172) & 32;
    }

    internal static unsafe int GetStatusBit4(CommPort* port)
    {
        return *(int*)((byte*)port + 172) & 16;
    }

    internal static unsafe int GetStatusBit3(CommPort* port)
    {
        return *(int*)((byte*)port + 172) & 8;
    }

    internal static unsafe int GetStatusBit2(CommPort* port)
    {
        return *(int*)((byte*)port + 172) & 4;
    }

    internal static unsafe int GetStatusBit1(CommPort* port)
    {
        return *(int*)((byte*)port + 172) & 2;
    }

    internal static unsafe int GetStatusBit0(CommPort* port)
    {
        // A status of 0x30 gives 0 here, because bit 0 is clear.
        return *(int*)((byte*)port + 172) & 1;
    }

    // ---- other dialogs ----

    internal static unsafe void DestroyCommDialog(CommDialog* dialog)
    {
        // Tears down through the CommDialogBase destructor, not the DialogBase one used by the
        // form dialogs above.
        DestroyCommDialogBase((CommDialogBase*)dialog);
    }

    internal static unsafe void CommDialogDataExchange(CommDialog* dialog, DataExchange* exchange)
    {
    }

    internal static unsafe WinApp* GetAuxDialogApp()
    {
        return GetWinApp();
    }

    internal static unsafe void DestroyAuxFormsDialog(AuxFormsDialog* dialog)
    {
        DestroyDialog((DialogBase*)dialog);
    }

    internal static unsafe void AuxDialogDataExchange(AuxDialog* dialog, DataExchange* exchange)
    {
    }

    internal static unsafe MessageMap* GetAuxDialogMessageMap(AuxDialog* dialog)
    {
        // The aux dialog adds no entries of its own and returns the base message map.
        return GetBaseMessageMap();
    }

    internal static unsafe int AuxDialogAccepts(AuxDialog* dialog, uint first, uint second)
    {
        // Returns 1 for every pair of arguments, which are not read.
        return 1;
    }
}
