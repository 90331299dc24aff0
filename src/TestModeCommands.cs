// Device commands of test mode (0x70-0x7F). Requests and answers (answer data after the result byte):
//   RF test start / special start: function, mode, channel, slot length, output, antenna, data,
//     option; the special start answers the unit's tuning value (signed byte).
//   RF test stop: nothing. RF test apply: the same 8 bytes as start.
//   Tuning value: the value (signed byte); answers the value the unit now uses.
//   MM test start: function. MM test stop: nothing.
//   Memory read: device, address (4 bytes, low first); answers the data byte.
//   Memory write: device, address, data byte.
//   Model read: nothing; answers model type, device type, RFPI (5 bytes), IPEI (5 bytes).
//   Model write: model type, device type. Init/reset: function. RFPI, IPEI: 5 bytes.
internal static partial class DeviceCommand
{
    internal const byte TestModeRfTestStart = 0x70;
    internal const byte TestModeSpecialRfTestStart = 0x71;
    internal const byte TestModeRfTestStop = 0x72;
    internal const byte TestModeRfTestApply = 0x73;
    internal const byte TestModeTuningValue = 0x74;
    internal const byte TestModeMmTestStart = 0x75;
    internal const byte TestModeMmTestStop = 0x76;
    internal const byte TestModeMemRead = 0x77;
    internal const byte TestModeMemWrite = 0x78;
    internal const byte TestModeModelRead = 0x79;
    internal const byte TestModeModelWrite = 0x7A;
    internal const byte TestModeInitReset = 0x7B;
    internal const byte TestModeRfpi = 0x7C;
    internal const byte TestModeIpei = 0x7D;
}
