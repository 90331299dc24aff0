// Native types the dialog code names that had no declaration: the base class of e0 (M3:36),
// the device-context handle passed to BitBlt (M3:145) and the common-dialog base (M4:918).
internal unsafe partial struct ae
{
}

internal unsafe partial struct hb
{
}

internal unsafe partial struct CommDialogBase
{
}
