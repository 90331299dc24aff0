using System;

/// <summary>Terminal parameter commands: the request starts with the parameter index.</summary>
internal static partial class DeviceCommand
{
    /// <summary>Request: index, length. Answer: the parameter's bytes when the unit keeps that
    /// many for it.</summary>
    internal const byte ReadParameter = 0x10;

    /// <summary>Request: index, bytes. The unit keeps them when it keeps that many for it.</summary>
    internal const byte WriteParameter = 0x11;

    /// <summary>Request: index, bytes. Answer: 1 when they equal what the unit keeps, else 0.</summary>
    internal const byte CheckParameter = 0x12;
}

// Terminal parameter transfer and comm port members that the parameter block and the port
// helpers call.
internal partial class Module1
{
    /// <summary>Reads an integer parameter (32, 33): its 4 bytes, low first; 0 when refused.</summary>
    internal static unsafe int ReadParameterValue(_csParameters* settings, int index)
    {
        int value = 0;
        return ReadParameter(settings, index, (byte*)&value, 4) == 1 ? value : 0;
    }

    /// <summary>
    /// Reads parameter index into buffer (length bytes); 1 = ok, 0 = fail.
    /// </summary>
    internal static unsafe int ReadParameter(_csParameters* settings, int index, byte* buffer, int length)
    {
        if (RequestDevice(DeviceCommand.ReadParameter, new[] { (byte)index, (byte)length }, out byte[] reply) != 1 || reply.Length != length)
        {
            return 0;
        }
        for (int offset = 0; offset < length; offset++)
        {
            buffer[offset] = reply[offset];
        }
        return 1;
    }

    internal static unsafe int WriteParameter(_csParameters* settings, int index, byte* buffer, int length)
    {
        return RequestDevice(DeviceCommand.WriteParameter, ParameterRequest(index, buffer, length), out byte[] reply);
    }

    internal static unsafe int CheckParameter(_csParameters* settings, int index, byte* buffer, int length)
    {
        return RequestDevice(DeviceCommand.CheckParameter, ParameterRequest(index, buffer, length), out byte[] reply) == 1 && reply.Length == 1 && reply[0] == 1 ? 1 : 0;
    }

    private static unsafe byte[] ParameterRequest(int index, byte* buffer, int length)
    {
        byte[] request = new byte[length + 1];
        request[0] = (byte)index;
        for (int offset = 0; offset < length; offset++)
        {
            request[offset + 1] = buffer[offset];
        }
        return request;
    }
}
