// Native types the dialog code names: the base class of e0, the device-context handle passed to
// BitBlt and the common-dialog base.
internal unsafe partial struct ae
{
}

internal unsafe partial struct DeviceContextHandle
{
}

internal unsafe partial struct CommDialogBase
{
}
