using System;
using System.Collections.Generic;
using WD_ZS10_FORM;

/// <summary>
/// Named view of the test mode dialog object (`TestModeNativeDialog*`): the form and window handle come from the
/// native object, the test settings are kept here.
/// </summary>
internal sealed unsafe class TestMode
{
    private static readonly Dictionary<IntPtr, TestMode> testModesByDialog = new Dictionary<IntPtr, TestMode>();

    internal readonly TestModeNativeDialog* Dialog;

    private TestMode(TestModeNativeDialog* dialog)
    {
        Dialog = dialog;
    }

    /// <summary>
    /// Returns the TestMode of the dialog, creating it on first use.
    /// </summary>
    internal static TestMode FromDialog(TestModeNativeDialog* dialog)
    {
        IntPtr key = (IntPtr)dialog;
        TestMode testMode;
        if (!testModesByDialog.TryGetValue(key, out testMode))
        {
            testMode = new TestMode(dialog);
            testModesByDialog.Add(key, testMode);
        }
        return testMode;
    }

    /// <summary>
    /// Forgets the dialog's TestMode; called when the dialog object is freed.
    /// </summary>
    internal static void Detach(TestModeNativeDialog* dialog)
    {
        testModesByDialog.Remove((IntPtr)dialog);
    }

    /// <summary>The form held by the GCHandle slot at +264.</summary>
    internal FormTestMode Form => Module1.cul((TestModeFormRoot*)((nint)Dialog + 264));

    /// <summary>The window handle at +32.</summary>
    internal IntPtr WindowHandle => new IntPtr(*(int*)((nint)Dialog + 32));

    internal int ModelType { get; set; }

    internal int DeviceType { get; set; }

    internal byte DectMode { get; set; }

    internal byte SlotChNum { get; set; }

    internal byte SlotLen { get; set; }

    internal byte SlotOutputControl { get; set; }

    internal byte SlotAntenna { get; set; }

    internal byte SlotTransmitData { get; set; }

    internal byte SlotOption { get; set; }

    internal byte RfTestFunction { get; set; }

    internal int RfTestCurrentValue { get; set; }

    internal int RfTestTuningValue { get; set; }

    internal int RfTestStatus { get; set; }

    internal byte MmTestFunction { get; set; }

    internal int MmTestStatus { get; set; }

    internal int MemTestAddress { get; set; }

    internal sbyte MemTestData { get; set; }

    internal byte MemTestDevice { get; set; }

    internal byte InitResetFunction { get; set; }

    /// <summary>The unit's RFPI and IPEI (5 bytes each), from the model read; null before it.</summary>
    internal byte[] Rfpi { get; set; }

    internal byte[] Ipei { get; set; }
}

/// <summary>The test mode dialog as GetForm and GetApplication take it: its form.</summary>
internal sealed class TestModeDialog
{
    internal FormTestMode Form { get; }
}

internal sealed class TestApplication
{
    /// <summary>The one application object, returned by GetTestApplication.</summary>
    internal static readonly TestApplication Current = new TestApplication();
}
