// Part of the base-unit stand-in (stubs/BaseUnitStandIn.cs), a device that can't be had here.
// The base unit's terminal tables: the line and radio terminals known to the unit
// ("terminals.line": number and option, 2 bytes each; "terminals.radio": number, 1 byte each)
// and the registered sets ("terminals.lineset": number and flag; "terminals.radioset": number).
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed partial class BaseUnitStandIn
{
    partial void RegisterTerminalCommands()
    {
        Handle(DeviceCommand.ListLineTerminals, data => Region("terminals.line", 0));
        Handle(DeviceCommand.ListLineRegistered, data => Region("terminals.lineset", 0));
        Handle(DeviceCommand.RegisterLineTerminals, data => RegisterTerminals("terminals.line", "terminals.lineset", 2, data));
        Handle(DeviceCommand.RemoveLineTerminals, data => RemoveTerminals("terminals.lineset", 2, data));
        Handle(DeviceCommand.ClearLineTerminals, data => RemoveTerminals("terminals.lineset", 2, null));
        Handle(DeviceCommand.ListRadioTerminals, data => Region("terminals.radio", 0));
        Handle(DeviceCommand.ListRadioRegistered, data => Region("terminals.radioset", 0));
        Handle(DeviceCommand.RegisterRadioTerminals, data => RegisterTerminals("terminals.radio", "terminals.radioset", 1, data));
        Handle(DeviceCommand.RemoveRadioTerminals, data => RemoveTerminals("terminals.radioset", 1, data));
        Handle(DeviceCommand.ClearRadioTerminals, data => RemoveTerminals("terminals.radioset", 1, null));
    }

    private static List<byte[]> Entries(byte[] bytes, int size)
    {
        List<byte[]> entries = new List<byte[]>();
        for (int index = 0; index + size <= bytes.Length; index += size)
        {
            entries.Add(bytes.Skip(index).Take(size).ToArray());
        }
        return entries;
    }

    /// <summary>Adds the sent entries to the set (an entry for the same terminal number is
    /// replaced); refuses all when one names a terminal the unit does not know.</summary>
    private byte[] RegisterTerminals(string known, string set, int size, byte[] data)
    {
        List<byte[]> sent = Entries(data, size);
        List<byte[]> knownEntries = Entries(Region(known, 0), size);
        if (data.Length % size != 0 || sent.Any(entry => !knownEntries.Any(unit => unit[0] == entry[0])))
        {
            return null;
        }
        List<byte[]> registered = Entries(Region(set, 0), size);
        foreach (byte[] entry in sent)
        {
            int at = registered.FindIndex(old => old[0] == entry[0]);
            if (at >= 0)
            {
                registered[at] = entry;
            }
            else
            {
                registered.Add(entry);
            }
        }
        Store(set, registered.SelectMany(entry => entry).ToArray());
        return new byte[0];
    }

    /// <summary>Removes the entries of the sent terminal numbers (all of them when none is given).</summary>
    private byte[] RemoveTerminals(string set, int size, byte[] numbers)
    {
        Store(set, Entries(Region(set, 0), size).Where(entry => numbers != null && !numbers.Contains(entry[0])).SelectMany(entry => entry).ToArray());
        return new byte[0];
    }
}
