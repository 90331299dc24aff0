// Part of the base-unit stand-in (stubs/BaseUnitStandIn.cs), a device that can't be had here.
// The base unit's log, model information, system kind, and each unit's versions and status.
// Regions: "log.lines" and "model.info" (ASCII lines ended by LF), "status.system" (kind, poll
// state), "status.unitN" (unit N's status bytes), "status.softN" and "status.tecN" (unit N's
// version texts); N is 0 for the master and 1–3 for the slaves.
using System.Collections.Generic;

internal sealed partial class BaseUnitStandIn
{
    partial void RegisterLogCommands()
    {
        Handle(DeviceCommand.LogRead, data => Region("log.lines", 0));
        Handle(DeviceCommand.LogClear, data =>
        {
            Store("log.lines", new byte[0]);
            return new byte[0];
        });
        Handle(DeviceCommand.ModelInfoRead, data => Region("model.info", 0));
    }

    partial void RegisterStatusCommands()
    {
        Handle(DeviceCommand.SystemKindRead, data => Region("status.system", 2));
        Handle(DeviceCommand.UnitStatusRead, data =>
        {
            if (data.Length != 1 || data[0] > 3)
            {
                return null;
            }
            byte[] soft = Region("status.soft" + data[0], 0);
            byte[] tec = Region("status.tec" + data[0], 0);
            List<byte> answer = new List<byte> { (byte)soft.Length };
            answer.AddRange(soft);
            answer.Add((byte)tec.Length);
            answer.AddRange(tec);
            answer.AddRange(Region("status.unit" + data[0], 0));
            return answer.ToArray();
        });
    }
}
