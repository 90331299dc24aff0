using System;
using System.Configuration;
using System.Threading;

/// <summary>
/// The command codes the base unit answers on the serial link. Each job declares its own in a
/// part of this class, in its own range of codes.
/// </summary>
internal static partial class DeviceCommand
{
}

// The serial link to the base unit: the CommPort object (port handle at +0, status word at +172,
// flush-before-close flag at +184) and the request/reply framing. A request is
// STX, command, length (2 bytes, low first), data, checksum (the byte sum of command, length and
// data), ETX; the answer has the same frame with command | 0x80 and a result byte (0 = ok) before
// its data.
internal partial class Module1
{
    private const byte FrameStart = 0x02;
    private const byte FrameEnd = 0x03;

    /// <summary>Opens the port named in the settings; null when it can't be opened.</summary>
    internal static unsafe CommPort* OpenCommPort()
    {
        string portName = ConfigurationManager.AppSettings["PortName"] ?? "COM1";
        IntPtr file = SerialPortApi.CreateFile(portName, SerialPortApi.GENERIC_READ | SerialPortApi.GENERIC_WRITE, 0, IntPtr.Zero, SerialPortApi.OPEN_EXISTING, 0, IntPtr.Zero);
        if (file == SerialPortApi.INVALID_HANDLE_VALUE)
        {
            return null;
        }
        CommPort* port = AllocNativeObject<CommPort>();
        *(int*)port = file.ToInt32();
        return port;
    }

    internal static unsafe int CloseCommPort(CommPort* port)
    {
        int file = *(int*)port;
        *(int*)port = 0;
        return file != 0 && SerialPortApi.CloseHandle(new IntPtr(file)) ? 1 : 0;
    }

    internal static unsafe void DestroyCommPort(CommPort* port)
    {
        if (*(int*)port != 0)
        {
            CloseCommPort(port);
        }
        FreeNativeObject(port);
    }

    internal static unsafe void FlushOtapCommPort(OtapCommPort* port)
    {
        SerialPortApi.PurgeComm(new IntPtr(*(int*)port), SerialPortApi.PURGE_TXCLEAR | SerialPortApi.PURGE_RXCLEAR);
    }

    /// <summary>
    /// Sends one request and waits, up to the port's timeout, for its answer. Returns 1 with the
    /// answer's data when the unit answered ok; 0 when it refused, answered a broken frame or
    /// did not answer. The answer's result byte is kept in the status word at +172.
    /// </summary>
    internal static unsafe int Transact(CommPort* port, byte command, byte[] request, out byte[] reply)
    {
        reply = null;
        IntPtr file = new IntPtr(*(int*)port);
        byte[] frame = new byte[request.Length + 6];
        frame[0] = FrameStart;
        frame[1] = command;
        frame[2] = (byte)(request.Length & 0xFF);
        frame[3] = (byte)(request.Length >> 8);
        Array.Copy(request, 0, frame, 4, request.Length);
        frame[frame.Length - 2] = FrameChecksum(frame, 1, request.Length + 3);
        frame[frame.Length - 1] = FrameEnd;
        SerialPortApi.PurgeComm(file, SerialPortApi.PURGE_RXCLEAR);
        if (!SerialPortApi.WriteFile(file, frame, (uint)frame.Length, out uint written, IntPtr.Zero) || written != frame.Length)
        {
            return 0;
        }
        byte[] answer = ReadAnswerFrame(file, GetCommTimeout(port));
        if (answer == null || answer[1] != (command | 0x80) || answer[answer.Length - 2] != FrameChecksum(answer, 1, answer.Length - 3))
        {
            return 0;
        }
        *(int*)((byte*)port + 172) = answer[4];
        if (answer[4] != 0)
        {
            return 0;
        }
        reply = new byte[answer.Length - 7];
        Array.Copy(answer, 5, reply, 0, reply.Length);
        return 1;
    }

    /// <summary>Opens the port, sends one request, closes the port: 1 with the answer's data, 0
    /// when the port can't be opened or the unit did not answer ok.</summary>
    internal static unsafe int RequestDevice(byte command, byte[] request, out byte[] reply)
    {
        reply = null;
        CommPort* port = OpenCommPort();
        if (port == null)
        {
            return 0;
        }
        int result = Transact(port, command, request, out reply);
        DestroyCommPort(port);
        return result;
    }

    private static byte[] ReadAnswerFrame(IntPtr file, uint timeoutMilliseconds)
    {
        byte[] received = new byte[4096];
        int count = 0;
        DateTime end = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
        byte[] chunk = new byte[4096];
        while (DateTime.Now < end)
        {
            if (!SerialPortApi.ReadFile(file, chunk, (uint)chunk.Length, out uint read, IntPtr.Zero))
            {
                return null;
            }
            if (count + read > received.Length)
            {
                Array.Resize(ref received, (int)(count + read) * 2);
            }
            Array.Copy(chunk, 0, received, count, read);
            count += (int)read;
            if (count >= 5 && received[0] == FrameStart)
            {
                int length = received[2] | (received[3] << 8);
                if (count >= length + 6)
                {
                    byte[] frame = new byte[length + 6];
                    Array.Copy(received, frame, frame.Length);
                    return frame[frame.Length - 1] == FrameEnd ? frame : null;
                }
            }
            if (read == 0)
            {
                Thread.Sleep(10);
            }
        }
        return null;
    }

    private static byte FrameChecksum(byte[] bytes, int offset, int count)
    {
        int sum = 0;
        for (int index = offset; index < offset + count; index++)
        {
            sum += bytes[index];
        }
        return (byte)sum;
    }
}
