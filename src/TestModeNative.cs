// Native types of the test mode dialog.

/// <summary>GCHandle slot at +264 of the test mode dialog (`TestModeNativeDialog`), holding its FormTestMode.</summary>
internal unsafe partial struct TestModeFormRoot
{
}

/// <summary>Base-class view of the test mode dialog, used for its base initialisation.</summary>
internal unsafe partial struct TestModeBaseDialog
{
}
