// Stand-in for the coordinator board (the device), used for running and testing TelvaNixKit on a
// machine without the board. This file: TI Z-Stack MT frames and the serial link (the device end
// of a pseudo-terminal, opened as a plain file).
namespace TelvaNixStandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>The data field of an MT frame, built field by field, little-endian.</summary>
    internal sealed class FrameData
    {
        private readonly List<byte> _bytes = new List<byte>();

        public FrameData U8(int value)
        {
            _bytes.Add((byte)value);
            return this;
        }

        public FrameData U16(int value) => U8(value).U8(value >> 8);

        public FrameData U32(uint value) => U16((int)(value & 0xFFFF)).U16((int)(value >> 16));

        public FrameData U64(ulong value) => U32((uint)value).U32((uint)(value >> 32));

        public FrameData Bytes(byte[] bytes)
        {
            _bytes.AddRange(bytes);
            return this;
        }

        public byte[] ToArray() => _bytes.ToArray();
    }

    /// <summary>One MT frame: FE | LEN | CMD0 | CMD1 | DATA | FCS, FCS = XOR of LEN..DATA.</summary>
    internal sealed class MtFrame
    {
        public const byte StartOfFrame = 0xFE;
        public const int MaxDataLength = 250;

        public MtFrame(ushort command, byte[] data)
        {
            if (data.Length > MaxDataLength)
            {
                throw new ArgumentException("MT data longer than " + MaxDataLength);
            }
            Command = command;
            Data = data;
        }

        public ushort Command { get; private set; }

        public byte[] Data { get; private set; }

        /// <summary>Frame type: 0x20 SREQ, 0x40 AREQ, 0x60 SRSP.</summary>
        public int Type => (Command >> 8) & 0xE0;

        public ushort U16(int offset) => (ushort)(Data[offset] | Data[offset + 1] << 8);

        public byte[] Encode(bool corruptChecksum)
        {
            byte[] frame = new byte[Data.Length + 5];
            frame[0] = StartOfFrame;
            frame[1] = (byte)Data.Length;
            frame[2] = (byte)(Command >> 8);
            frame[3] = (byte)Command;
            Data.CopyTo(frame, 4);
            byte fcs = 0;
            for (int i = 1; i < frame.Length - 1; i++)
            {
                fcs ^= frame[i];
            }
            frame[frame.Length - 1] = corruptChecksum ? (byte)~fcs : fcs;
            return frame;
        }

        public override string ToString() => string.Format("0x{0:X4} [{1}] {2}", Command, Data.Length, BitConverter.ToString(Data));
    }

    /// <summary>
    /// The device end of the serial link. Reading and writing use separate streams so the reply
    /// thread and the sampler thread never share a buffer; each frame goes out in one write.
    /// </summary>
    internal sealed class MtLink
    {
        private readonly FileStream _input;
        private readonly FileStream _output;
        private readonly object _writeLock = new object();
        private readonly byte[] _buffer = new byte[256];
        private int _count;
        private int _position;

        public MtLink(string path)
        {
            _input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            _output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        }

        /// <summary>Set by the program for the log: whether to print every frame.</summary>
        public bool Trace { get; set; }

        public void Send(ushort command, FrameData data) => Send(new MtFrame(command, data.ToArray()), false);

        public void Send(MtFrame frame, bool corruptChecksum)
        {
            byte[] bytes = frame.Encode(corruptChecksum);
            lock (_writeLock)
            {
                _output.Write(bytes, 0, bytes.Length);
                _output.Flush();
            }
            if (Trace)
            {
                Log.Write("-> " + frame + (corruptChecksum ? " (bad FCS)" : ""));
            }
        }

        /// <summary>
        /// Blocks until a whole frame with a correct FCS arrives (others are dropped); throws
        /// EndOfStreamException when the link closes.
        /// </summary>
        public MtFrame Receive()
        {
            while (true)
            {
                if (ReadByte() != MtFrame.StartOfFrame)
                {
                    continue;
                }
                byte length = ReadByte();
                byte[] rest = new byte[length + 3];
                byte check = length;
                for (int i = 0; i < rest.Length; i++)
                {
                    rest[i] = ReadByte();
                    check ^= rest[i];
                }
                if (check != 0 || length > MtFrame.MaxDataLength)
                {
                    Log.Write("dropped a frame with a bad FCS or length " + length);
                    continue;
                }
                MtFrame frame = new MtFrame((ushort)(rest[0] << 8 | rest[1]), rest.Skip(2).Take(length).ToArray());
                if (Trace)
                {
                    Log.Write("<- " + frame);
                }
                return frame;
            }
        }

        private byte ReadByte()
        {
            if (_position == _count)
            {
                _count = _input.Read(_buffer, 0, _buffer.Length);
                _position = 0;
                if (_count <= 0)
                {
                    throw new EndOfStreamException("end of input");
                }
            }
            return _buffer[_position++];
        }
    }

    internal static class Log
    {
        private static readonly object Sync = new object();

        public static void Write(string text)
        {
            lock (Sync)
            {
                Console.Error.WriteLine("{0:HH:mm:ss.fff} {1}", DateTime.Now, text);
            }
        }
    }
}
