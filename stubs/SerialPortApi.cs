// Stands in for the Win32 serial-port calls of kernel32.dll (CreateFile on a COM port, WriteFile,
// ReadFile, PurgeComm, CloseHandle). Mono's SerialPort can't open a
// pseudo-terminal here, so the port named in the settings is joined in-process to the base-unit
// stand-in: what the program writes reaches the stand-in, and its answers wait to be read.
using System;
using System.Collections.Generic;

internal static class SerialPortApi
{
    internal const uint GENERIC_READ = 0x80000000;
    internal const uint GENERIC_WRITE = 0x40000000;
    internal const uint OPEN_EXISTING = 3;
    internal const uint PURGE_TXCLEAR = 4;
    internal const uint PURGE_RXCLEAR = 8;
    internal static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

    private sealed class OpenPort
    {
        internal BaseUnitStandIn Device;
        internal readonly Queue<byte> Received = new Queue<byte>();
    }

    private static readonly Dictionary<int, OpenPort> OpenPorts = new Dictionary<int, OpenPort>();

    private static int lastHandle = 0x100;

    /// <summary>Opens a COM port: only the port the stand-in answers on exists.</summary>
    internal static IntPtr CreateFile(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile)
    {
        BaseUnitStandIn device = BaseUnitStandIn.Instance;
        if (!string.Equals(fileName, device.PortName, StringComparison.OrdinalIgnoreCase))
        {
            return INVALID_HANDLE_VALUE;
        }
        lock (OpenPorts)
        {
            OpenPorts[++lastHandle] = new OpenPort { Device = device };
            return new IntPtr(lastHandle);
        }
    }

    internal static bool WriteFile(IntPtr file, byte[] buffer, uint numberOfBytesToWrite, out uint numberOfBytesWritten, IntPtr overlapped)
    {
        numberOfBytesWritten = 0;
        OpenPort port = Find(file);
        if (port == null)
        {
            return false;
        }
        byte[] sent = new byte[numberOfBytesToWrite];
        Array.Copy(buffer, sent, sent.Length);
        foreach (byte answer in port.Device.Receive(sent))
        {
            port.Received.Enqueue(answer);
        }
        numberOfBytesWritten = numberOfBytesToWrite;
        return true;
    }

    /// <summary>Reads what the stand-in has answered so far, up to the count asked for.</summary>
    internal static bool ReadFile(IntPtr file, byte[] buffer, uint numberOfBytesToRead, out uint numberOfBytesRead, IntPtr overlapped)
    {
        numberOfBytesRead = 0;
        OpenPort port = Find(file);
        if (port == null)
        {
            return false;
        }
        while (numberOfBytesRead < numberOfBytesToRead && port.Received.Count > 0)
        {
            buffer[numberOfBytesRead++] = port.Received.Dequeue();
        }
        return true;
    }

    internal static bool PurgeComm(IntPtr file, uint flags)
    {
        OpenPort port = Find(file);
        if (port != null && (flags & PURGE_RXCLEAR) != 0)
        {
            port.Received.Clear();
        }
        return port != null;
    }

    internal static bool CloseHandle(IntPtr file)
    {
        lock (OpenPorts)
        {
            return OpenPorts.Remove(file.ToInt32());
        }
    }

    private static OpenPort Find(IntPtr file)
    {
        lock (OpenPorts)
        {
            OpenPorts.TryGetValue(file.ToInt32(), out OpenPort port);
            return port;
        }
    }
}
