// Settings part of the base-unit stand-in. Region "settings.image" = the settings image the
// System Set dialog reads and writes: bytes 0..2594 of the settings block (everything before the
// dirty flag at 2595).
internal sealed partial class BaseUnitStandIn
{
    internal const int SettingsImageLength = 2595;

    partial void RegisterSettingsCommands()
    {
        Handle(DeviceCommand.ReadSettings, data => (byte[])Region("settings.image", SettingsImageLength).Clone());
        Handle(DeviceCommand.WriteSettings, data =>
        {
            if (data.Length != SettingsImageLength)
            {
                return null;
            }
            Store("settings.image", (byte[])data.Clone());
            return new byte[0];
        });
    }
}
