using System;

/// <summary>One Read/Write/Check function of the parameter block.</summary>
internal unsafe delegate int ParameterTransfer(_csParameters* settings);

/// <summary>Terminal parameter commands (J14): the request starts with the parameter index.</summary>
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

    /// <summary>
    /// Reads the ID code with its version decode, then every other readable field in the order of
    /// Module1.4, one field a step in a wait dialog (dd).
    /// Returns 1 when all were read, 0 at the first failure (a wrong ID code included).
    /// </summary>
    internal static unsafe int ReadTerminalParameters(_csParameters* settings, int* versionAtLeast11, int* versionAtLeast14)
    {
        ParameterTransfer[] reads =
        {
            ReadSetNo, ReadBands, ReadBand0, ReadBand1, ReadBand2, ReadBand3, ReadBand4, ReadBand5,
            ReadBand6, ReadBand7, ReadBand8, ReadBand10, ReadBand11, ReadBand12, ReadBand13, ReadBand14,
            ReadBand15, ReadBand19, ReadBand13x, ReadBand14x, ReadBand20,
        };
        IntPtr block = (IntPtr)settings;
        IntPtr atLeast11 = (IntPtr)versionAtLeast11;
        IntPtr atLeast14 = (IntPtr)versionAtLeast14;
        return RunParameterSteps(reads, block, () => ReadIdCodeVersion((_csParameters*)block, (int*)atLeast11, (int*)atLeast14));
    }

    /// <summary>
    /// Writes every writable field, then checks every checkable one, one field a step in a wait
    /// dialog (dd). Returns 1 when all were written and found equal, 0 at the first failure.
    /// </summary>
    internal static unsafe int WriteTerminalParameters(_csParameters* settings)
    {
        ParameterTransfer[] writes =
        {
            WriteSetNo, WriteBands, WriteBand0, WriteBand1, WriteBand2, WriteBand3, WriteBand4, WriteBand5,
            WriteBand6, WriteBand7, WriteBand8, WriteBand9, WriteBand10, WriteBand11, WriteBand12, WriteBand13,
            WriteBand14, WriteBand15, WriteBand19, WriteBand13x, WriteBand14x, WriteBand15x,
            CheckBands, CheckBand0, CheckBand1, CheckBand2, CheckBand3, CheckBand4, CheckBand5, CheckBand6,
            CheckBand7, CheckBand8, CheckBand9, CheckBand10, CheckBand11, CheckBand12, CheckBand13,
            CheckBand14, CheckBand15, CheckBand19, CheckBand13x, CheckBand14x,
        };
        return RunParameterSteps(writes, (IntPtr)settings, null);
    }

    /// <summary>Runs first (when given) and then each step in the wait dialog; the progress bar
    /// counts the steps.</summary>
    private static unsafe int RunParameterSteps(ParameterTransfer[] steps, IntPtr settings, Func<int> first)
    {
        int next = first != null ? -1 : 0;
        return RunWithWaitDialog(() =>
        {
            int result = next < 0 ? first() : steps[next]((_csParameters*)settings);
            next++;
            if (result != 1)
            {
                return WaitStepFailed;
            }
            return next == steps.Length ? WaitStepDone : next + (first != null ? 1 : 0);
        }, (short)(steps.Length + (first != null ? 1 : 0)));
    }
}
