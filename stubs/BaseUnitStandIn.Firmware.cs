// Part of the base-unit stand-in (stubs/BaseUnitStandIn.cs), a device that can't be had here.
// The base unit's firmware commands (0x60-0x6F): the OTAP terminal entries, the line units and
// the radio units, each receiving a firmware file as start, blocks and end. A file received
// whole is kept per target: "firmware.otap.terminal<slot>", "firmware.line.unit<number>",
// "firmware.radio.unit<number>".
using System;
using System.Collections.Generic;

internal sealed partial class BaseUnitStandIn
{
    private const int OtapEntrySize = 29;

    /// <summary>The bytes received so far for each target ("otap<slot>", "line", "radio<unit>").</summary>
    private readonly Dictionary<string, List<byte>> firmwareReceiving = new Dictionary<string, List<byte>>();

    /// <summary>The length each start announced.</summary>
    private readonly Dictionary<string, int> firmwareLength = new Dictionary<string, int>();

    partial void RegisterFirmwareCommands()
    {
        Handle(DeviceCommand.OtapTerminals, data => Region("firmware.otap.terminals", 12 * OtapEntrySize));
        Handle(DeviceCommand.OtapWriteStart, data => OtapEligible(data[0]) ? StartFirmware("otap" + data[0], BitConverter.ToInt32(data, 1)) : null);
        Handle(DeviceCommand.OtapWriteBlock, data => ReceiveFirmwareBlock("otap" + data[0], data, 1));
        Handle(DeviceCommand.OtapWriteEnd, data => EndFirmware("otap" + data[0], data, 1, "firmware.otap.terminal" + data[0]) ? new byte[0] : null);

        Handle(DeviceCommand.LineUnits, data => Region("firmware.line.units", 0));
        Handle(DeviceCommand.LineUpdateStart, data => StartFirmware("line", BitConverter.ToInt32(data, 0)));
        Handle(DeviceCommand.LineUpdateBlock, data => ReceiveFirmwareBlock("line", data, 0));
        Handle(DeviceCommand.LineUpdateEnd, data =>
        {
            if (!firmwareReceiving.TryGetValue("line", out List<byte> received) || received.Count != BitConverter.ToInt32(data, 0))
            {
                return null;
            }
            // Each answering unit (state 1) takes the file: result 3; the others fail: 4.
            byte[] units = Region("firmware.line.units", 0);
            byte[] results = new byte[units.Length / 2 * 2];
            for (int index = 0; index + 1 < units.Length; index += 2)
            {
                results[index] = units[index];
                results[index + 1] = (byte)(units[index + 1] == 1 ? 3 : 4);
                if (units[index + 1] == 1)
                {
                    memory["firmware.line.unit" + units[index]] = received.ToArray();
                }
            }
            firmwareReceiving.Remove("line");
            SaveMemory();
            return results;
        });

        Handle(DeviceCommand.RadioUnits, data => Region("firmware.radio.units", 0));
        Handle(DeviceCommand.RadioUpdateStart, data => RadioUnitState(data[0]) == 0 ? null : Concat(new byte[] { 0 }, StartFirmware("radio" + data[0], BitConverter.ToInt32(data, 1))));
        Handle(DeviceCommand.RadioUpdateBlock, data =>
        {
            if (ReceiveFirmwareBlock("radio" + data[0], data, 1) == null)
            {
                return null;
            }
            // Process code 1 while receiving, 2 once the announced length is in.
            return new byte[] { (byte)(firmwareReceiving["radio" + data[0]].Count == firmwareLength["radio" + data[0]] ? 2 : 1) };
        });
        Handle(DeviceCommand.RadioUpdateEnd, data =>
        {
            // Process code 3 and the exit code: 0 when the file came whole to a ready unit, which
            // keeps it; 500 when the unit asks for its ID information; 1 otherwise.
            byte state = RadioUnitState(data[0]);
            bool whole = firmwareReceiving.TryGetValue("radio" + data[0], out List<byte> received) && received.Count == BitConverter.ToInt32(data, 1);
            int exitCode = state == 2 ? 500 : whole && state == 1 ? 0 : 1;
            if (exitCode == 0)
            {
                Store("firmware.radio.unit" + data[0], received.ToArray());
            }
            firmwareReceiving.Remove("radio" + data[0]);
            return Concat(new byte[] { 3 }, BitConverter.GetBytes(exitCode));
        });
    }

    /// <summary>An OTAP terminal takes a file when its status is 0 and it is selectable.</summary>
    private bool OtapEligible(byte slot)
    {
        byte[] entries = Region("firmware.otap.terminals", 12 * OtapEntrySize);
        return slot < 12 && entries[slot * OtapEntrySize] == 0 && BitConverter.ToInt32(entries, slot * OtapEntrySize + 25) == 1;
    }

    /// <summary>A radio unit's state from its list entry (number, state); 0 when it is not listed.</summary>
    private byte RadioUnitState(byte unit)
    {
        byte[] units = Region("firmware.radio.units", 0);
        for (int index = 0; index + 1 < units.Length; index += 2)
        {
            if (units[index] == unit)
            {
                return units[index + 1];
            }
        }
        return 0;
    }

    private byte[] StartFirmware(string target, int length)
    {
        firmwareReceiving[target] = new List<byte>();
        firmwareLength[target] = length;
        return new byte[0];
    }

    /// <summary>Appends a block (offset int, then bytes, after the target's skip bytes); refused
    /// when nothing was started or the offset is not where the received bytes end.</summary>
    private byte[] ReceiveFirmwareBlock(string target, byte[] data, int skip)
    {
        if (!firmwareReceiving.TryGetValue(target, out List<byte> received) || BitConverter.ToInt32(data, skip) != received.Count)
        {
            return null;
        }
        for (int index = skip + 4; index < data.Length; index++)
        {
            received.Add(data[index]);
        }
        return new byte[0];
    }

    /// <summary>Keeps the file in the region when all of its length (int after the skip bytes)
    /// was received.</summary>
    private bool EndFirmware(string target, byte[] data, int skip, string region)
    {
        if (!firmwareReceiving.TryGetValue(target, out List<byte> received) || received.Count != BitConverter.ToInt32(data, skip))
        {
            return false;
        }
        firmwareReceiving.Remove(target);
        Store(region, received.ToArray());
        return true;
    }

    private static byte[] Concat(byte[] first, byte[] second)
    {
        byte[] both = new byte[first.Length + second.Length];
        Array.Copy(first, both, first.Length);
        Array.Copy(second, 0, both, first.Length, second.Length);
        return both;
    }
}
