// Stands in for the base unit of the DECT system on the serial line (a device that can't be had
// here). It runs in-process behind the serial-port stand-in: it takes the program's request
// frames, answers each command from its own memory and keeps what it is sent. Its memory is a set
// of named regions kept in a plain text file (appSettings "DeviceStandInMemory", one region a
// line, name=bytes in hex); the file is read again when someone edits it, so a change made there
// shows at the next request, like a change on the real unit.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

internal sealed partial class BaseUnitStandIn
{
    internal const byte StartOfFrame = 0x02;
    internal const byte EndOfFrame = 0x03;
    internal const byte ResultOk = 0;
    internal const byte ResultUnknownCommand = 1;
    internal const byte ResultBadFrame = 2;
    internal const byte ResultRefused = 3;

    private static BaseUnitStandIn instance;

    private readonly Dictionary<byte, Func<byte[], byte[]>> handlers = new Dictionary<byte, Func<byte[], byte[]>>();

    private readonly Dictionary<string, byte[]> memory = new Dictionary<string, byte[]>();

    private readonly List<byte> pending = new List<byte>();

    private DateTime memoryFileTime;

    internal string PortName { get; }

    internal string MemoryPath { get; }

    /// <summary>The unit answers only while the region "power" holds a nonzero byte.</summary>
    internal bool PoweredOn => Region("power", 1)[0] != 0;

    internal static BaseUnitStandIn Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new BaseUnitStandIn(
                    ConfigurationManager.AppSettings["DeviceStandInPort"] ?? "COM1",
                    ConfigurationManager.AppSettings["DeviceStandInMemory"] ?? "BaseUnitStandIn.txt");
            }
            return instance;
        }
        set
        {
            instance = value;
        }
    }

    internal BaseUnitStandIn(string portName, string memoryPath)
    {
        PortName = portName;
        MemoryPath = Path.IsPathRooted(memoryPath) ? memoryPath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, memoryPath);
        LoadMemory();
        RegisterParameterCommands();
        RegisterSettingsCommands();
        RegisterTerminalCommands();
        RegisterLogCommands();
        RegisterStatusCommands();
        RegisterFirmwareCommands();
        RegisterTestModeCommands();
    }

    partial void RegisterParameterCommands();
    partial void RegisterSettingsCommands();
    partial void RegisterTerminalCommands();
    partial void RegisterLogCommands();
    partial void RegisterStatusCommands();
    partial void RegisterFirmwareCommands();
    partial void RegisterTestModeCommands();

    /// <summary>A command's handler gets the request's data and returns the answer's data, or
    /// null to refuse it.</summary>
    internal void Handle(byte command, Func<byte[], byte[]> handler)
    {
        handlers[command] = handler;
    }

    /// <summary>Takes the bytes the program sent and returns the bytes the unit answers: one
    /// answer frame for each whole request frame received.</summary>
    internal byte[] Receive(byte[] bytes)
    {
        List<byte> answer = new List<byte>();
        ReloadMemoryIfEdited();
        if (!PoweredOn)
        {
            return answer.ToArray();
        }
        pending.AddRange(bytes);
        while (true)
        {
            int start = pending.IndexOf(StartOfFrame);
            if (start < 0)
            {
                pending.Clear();
                break;
            }
            pending.RemoveRange(0, start);
            if (pending.Count < 4)
            {
                break;
            }
            int length = pending[2] | (pending[3] << 8);
            if (pending.Count < length + 6)
            {
                break;
            }
            byte[] frame = pending.Take(length + 6).ToArray();
            pending.RemoveRange(0, frame.Length);
            answer.AddRange(Answer(frame));
        }
        return answer.ToArray();
    }

    private byte[] Answer(byte[] frame)
    {
        byte command = frame[1];
        int length = frame.Length - 6;
        byte[] data = new byte[length];
        Array.Copy(frame, 4, data, 0, length);
        byte[] reply;
        byte result;
        if (frame[frame.Length - 1] != EndOfFrame || frame[frame.Length - 2] != Checksum(frame, 1, length + 3))
        {
            result = ResultBadFrame;
            reply = new byte[0];
        }
        else if (!handlers.TryGetValue(command, out Func<byte[], byte[]> handler))
        {
            result = ResultUnknownCommand;
            reply = new byte[0];
        }
        else
        {
            reply = handler(data);
            result = reply == null ? ResultRefused : ResultOk;
            reply = reply ?? new byte[0];
        }
        byte[] answer = new byte[reply.Length + 7];
        answer[0] = StartOfFrame;
        answer[1] = (byte)(command | 0x80);
        answer[2] = (byte)((reply.Length + 1) & 0xFF);
        answer[3] = (byte)((reply.Length + 1) >> 8);
        answer[4] = result;
        Array.Copy(reply, 0, answer, 5, reply.Length);
        answer[answer.Length - 2] = Checksum(answer, 1, reply.Length + 4);
        answer[answer.Length - 1] = EndOfFrame;
        return answer;
    }

    private static byte Checksum(byte[] bytes, int offset, int count)
    {
        int sum = 0;
        for (int index = offset; index < offset + count; index++)
        {
            sum += bytes[index];
        }
        return (byte)sum;
    }

    /// <summary>The named region of memory, grown with zeros to at least the given size.</summary>
    internal byte[] Region(string name, int size)
    {
        if (!memory.TryGetValue(name, out byte[] region) || region.Length < size)
        {
            byte[] grown = new byte[size];
            if (region != null)
            {
                Array.Copy(region, grown, region.Length);
            }
            memory[name] = region = grown;
        }
        return region;
    }

    /// <summary>Replaces a region and keeps the memory in its file.</summary>
    internal void Store(string name, byte[] contents)
    {
        memory[name] = contents;
        SaveMemory();
    }

    internal void SaveMemory()
    {
        StringBuilder text = new StringBuilder();
        foreach (KeyValuePair<string, byte[]> region in memory.OrderBy(pair => pair.Key, StringComparer.Ordinal))
        {
            text.Append(region.Key).Append('=').Append(BitConverter.ToString(region.Value).Replace('-', ' ')).Append('\n');
        }
        File.WriteAllText(MemoryPath, text.ToString());
        memoryFileTime = File.GetLastWriteTimeUtc(MemoryPath);
    }

    private void LoadMemory()
    {
        memory.Clear();
        if (!File.Exists(MemoryPath))
        {
            return;
        }
        foreach (string line in File.ReadAllLines(MemoryPath))
        {
            int equals = line.IndexOf('=');
            if (line.StartsWith("#") || equals <= 0)
            {
                continue;
            }
            string[] hex = line.Substring(equals + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            memory[line.Substring(0, equals).Trim()] = hex.Select(pair => byte.Parse(pair, NumberStyles.HexNumber)).ToArray();
        }
        memoryFileTime = File.GetLastWriteTimeUtc(MemoryPath);
    }

    private void ReloadMemoryIfEdited()
    {
        if (File.Exists(MemoryPath) && File.GetLastWriteTimeUtc(MemoryPath) != memoryFileTime)
        {
            LoadMemory();
        }
    }
}
