// Test mode part of the base-unit stand-in. Regions: "testmode.rf" = running (0/1) and the last
// 8 settings bytes sent (function, mode, channel, slot length, output, antenna, data, option);
// "testmode.tuning" = the tuning value in use; "testmode.mm" = running and function;
// "testmode.memory.<device>" = the bytes written, 5 bytes each (address low byte first, data);
// "testmode.model" = model type and device type; "testmode.rfpi", "testmode.ipei" = 5 bytes;
// "testmode.initreset" = the last init/reset function executed.
using System;

internal sealed partial class BaseUnitStandIn
{
    private const int RfTestSettingsLength = 8;

    private const int IdentityLength = 5;

    partial void RegisterTestModeCommands()
    {
        Handle(DeviceCommand.TestModeRfTestStart, data => StartRfTest(data, false));
        Handle(DeviceCommand.TestModeSpecialRfTestStart, data => StartRfTest(data, true));
        Handle(DeviceCommand.TestModeRfTestStop, data =>
        {
            byte[] rf = (byte[])Region("testmode.rf", 1 + RfTestSettingsLength).Clone();
            rf[0] = 0;
            Store("testmode.rf", rf);
            return new byte[0];
        });
        Handle(DeviceCommand.TestModeRfTestApply, data =>
        {
            if (data.Length != RfTestSettingsLength)
            {
                return null;
            }
            byte[] rf = (byte[])Region("testmode.rf", 1 + RfTestSettingsLength).Clone();
            Array.Copy(data, 0, rf, 1, RfTestSettingsLength);
            Store("testmode.rf", rf);
            return new byte[0];
        });
        Handle(DeviceCommand.TestModeTuningValue, data => StoreAndAnswer("testmode.tuning", data, 1));
        Handle(DeviceCommand.TestModeMmTestStart, data => data.Length != 1 ? null : StoreAndAnswer("testmode.mm", new byte[] { 1, data[0] }, 2, new byte[0]));
        Handle(DeviceCommand.TestModeMmTestStop, data => StoreAndAnswer("testmode.mm", new byte[] { 0, Region("testmode.mm", 2)[1] }, 2, new byte[0]));
        Handle(DeviceCommand.TestModeMemRead, data => data.Length != 5 ? null : new[] { ReadTestMemory(data[0], BitConverter.ToInt32(data, 1)) });
        Handle(DeviceCommand.TestModeMemWrite, data =>
        {
            if (data.Length != 6)
            {
                return null;
            }
            WriteTestMemory(data[0], BitConverter.ToInt32(data, 1), data[5]);
            return new byte[0];
        });
        Handle(DeviceCommand.TestModeModelRead, data =>
        {
            byte[] answer = new byte[2 + IdentityLength * 2];
            Array.Copy(Region("testmode.model", 2), answer, 2);
            Array.Copy(Region("testmode.rfpi", IdentityLength), 0, answer, 2, IdentityLength);
            Array.Copy(Region("testmode.ipei", IdentityLength), 0, answer, 2 + IdentityLength, IdentityLength);
            return answer;
        });
        Handle(DeviceCommand.TestModeModelWrite, data => StoreAndAnswer("testmode.model", data, 2, new byte[0]));
        Handle(DeviceCommand.TestModeInitReset, data => StoreAndAnswer("testmode.initreset", data, 1, new byte[0]));
        Handle(DeviceCommand.TestModeRfpi, data => StoreAndAnswer("testmode.rfpi", data, IdentityLength, new byte[0]));
        Handle(DeviceCommand.TestModeIpei, data => StoreAndAnswer("testmode.ipei", data, IdentityLength, new byte[0]));
    }

    /// <summary>Keeps the settings and runs the test; the special test answers the tuning value.</summary>
    private byte[] StartRfTest(byte[] data, bool special)
    {
        if (data.Length != RfTestSettingsLength)
        {
            return null;
        }
        byte[] rf = new byte[1 + RfTestSettingsLength];
        rf[0] = 1;
        Array.Copy(data, 0, rf, 1, RfTestSettingsLength);
        Store("testmode.rf", rf);
        return special ? new[] { Region("testmode.tuning", 1)[0] } : new byte[0];
    }

    /// <summary>Stores a request of the given length; answers it back, or the given answer.</summary>
    private byte[] StoreAndAnswer(string region, byte[] data, int length, byte[] answer = null)
    {
        if (data.Length != length)
        {
            return null;
        }
        Store(region, data);
        return answer ?? data;
    }

    /// <summary>A byte never written reads 0.</summary>
    private byte ReadTestMemory(byte device, int address)
    {
        byte[] entries = Region("testmode.memory." + device, 0);
        for (int offset = 0; offset + 5 <= entries.Length; offset += 5)
        {
            if (BitConverter.ToInt32(entries, offset) == address)
            {
                return entries[offset + 4];
            }
        }
        return 0;
    }

    private void WriteTestMemory(byte device, int address, byte value)
    {
        string name = "testmode.memory." + device;
        byte[] entries = Region(name, 0);
        for (int offset = 0; offset + 5 <= entries.Length; offset += 5)
        {
            if (BitConverter.ToInt32(entries, offset) == address)
            {
                entries[offset + 4] = value;
                Store(name, entries);
                return;
            }
        }
        byte[] grown = new byte[entries.Length + 5];
        entries.CopyTo(grown, 0);
        BitConverter.GetBytes(address).CopyTo(grown, entries.Length);
        grown[entries.Length + 4] = value;
        Store(name, grown);
    }
}
