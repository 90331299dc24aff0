// The base-unit stand-in's terminal parameters: parameter idx is the region
// "parameters.<idx>". The unit keeps a fixed length for each parameter it has; a read, write or
// check of another length, or of a parameter it does not have, is refused (older firmware keeps
// shorter fields, which is what the program's length fallbacks try).
using System.Linq;

internal sealed partial class BaseUnitStandIn
{
    partial void RegisterParameterCommands()
    {
        Handle(DeviceCommand.ReadParameter, data =>
            data.Length == 2 && KeptParameter(data[0], data[1]) is byte[] kept ? kept : null);
        Handle(DeviceCommand.WriteParameter, data =>
        {
            if (data.Length < 1 || KeptParameter(data[0], data.Length - 1) == null)
            {
                return null;
            }
            Store("parameters." + data[0], data.Skip(1).ToArray());
            return new byte[0];
        });
        Handle(DeviceCommand.CheckParameter, data =>
        {
            byte[] kept = data.Length < 1 ? null : KeptParameter(data[0], data.Length - 1);
            return kept == null ? null : new[] { kept.SequenceEqual(data.Skip(1)) ? (byte)1 : (byte)0 };
        });
    }

    /// <summary>The parameter's bytes when the unit keeps exactly length of them, else null.</summary>
    private byte[] KeptParameter(int index, int length)
    {
        return memory.TryGetValue("parameters." + index, out byte[] kept) && kept.Length == length ? kept : null;
    }
}
