// Stand-in for the coordinator board (the device), used for running and testing TelvaNixKit on a
// machine without the board. This file: the network it plays, its nodes, their parameters and the
// I/O samples they take.
namespace TelvaNixStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>ZigBee device type, as coded in an LQI record (bits 0-1).</summary>
    internal enum Role : byte
    {
        Coordinator = 0,
        Router = 1,
        EndDevice = 2,
    }

    internal sealed class Node
    {
        private const byte ProjectTelvaNixKit = 2;
        private const byte Transport = 2;
        private static readonly DateTime StampEpoch = new DateTime(2011, 1, 1);

        public Node(Role role, ushort nwk, ulong ieee, Node parent, ushort samplingPeriod)
        {
            Role = role;
            Nwk = nwk;
            Ieee = ieee;
            Parent = parent;
            SamplingPeriod = samplingPeriod;
            Reachable = true;
            PollPeriod = 1000;
            TemperatureAdjust = 1480;
            PermitUntil = DateTime.MinValue;
            NextSample = DateTime.MaxValue;
            // Board, radio and firmware of the stand-in's own boards, one kind per role.
            BoardId = (byte)(0x10 + (int)role);
            TxPowerId = (byte)(0xF5 - 0x10 * (int)role);
            LinkQuality = (byte)(role == Role.Coordinator ? 255 : 230 - 25 * Depth - nwk % 17);
            DateTime built = new DateTime(2013, 4, 22, 14, 37, 20).AddDays(-9 * (int)role);
            BuildStamp = (uint)(built - StampEpoch).Days << 16 | (uint)(built.TimeOfDay.TotalSeconds / 2);
        }

        public Role Role { get; private set; }
        public ushort Nwk { get; private set; }
        public ulong Ieee { get; private set; }
        public Node Parent { get; private set; }
        public byte BoardId { get; private set; }
        public byte TxPowerId { get; private set; }
        public uint BuildStamp { get; private set; }
        public byte LinkQuality { get; private set; }

        public bool Reachable { get; set; }
        public bool Silenced { get; set; }
        public ulong Aggregator { get; set; }
        public ushort SamplingPeriod { get; set; }
        public ushort PollPeriod { get; set; }
        public ushort TemperatureAdjust { get; set; }
        public bool Dio1 { get; set; }
        public DateTime NextSample { get; set; }
        public DateTime PermitUntil { get; set; }

        public int Depth => Parent == null ? 0 : Parent.Depth + 1;

        /// <summary>Samples on its own timer: reachable, not silenced, period not 0.</summary>
        public bool Sampling => Reachable && !Silenced && SamplingPeriod > 0;

        /// <summary>Z-Stack build: 1 coordinator, 2 router, 4 end device.</summary>
        public byte ZStackBuild => (byte)(1 << (int)Role);

        public byte[] MtVersion() => new byte[] { Transport, TxPowerId, ProjectTelvaNixKit, ZStackBuild, BoardId };

        public bool PermitsJoining(DateTime now) => Role != Role.EndDevice && now < PermitUntil;

        /// <summary>
        /// I/O sample AfData: MT version, sampling period, digital mask, analog mask, ext mask,
        /// digital data (bit 0 input, bit 1 DIO1), one word per analog channel, Vdd, temperature.
        /// </summary>
        public byte[] Sample(double t, Random random)
        {
            const ushort digitalMask = 0x0003;
            const byte extMask = 0x03;
            byte analogMask = (byte)(Role == Role.Router ? 0x07 : Nwk % 2 == 0 ? 0x03 : 0x0B);
            bool input = (int)(t / (6 + Nwk % 5)) % 2 == 1;
            FrameData data = new FrameData()
                .Bytes(MtVersion())
                .U16(SamplingPeriod)
                .U16(digitalMask)
                .U8(analogMask)
                .U8(extMask)
                .U16((input ? 1 : 0) | (Dio1 ? 2 : 0));
            for (int i = 0; i < 8; i++)
            {
                if ((analogMask & 1 << i) != 0)
                {
                    double wave = Math.Sin(2 * Math.PI * t / (20 + 7 * i) + Nwk % 7 + i);
                    data.U16((int)Math.Max(0, Math.Min(2047, 1024 + 700 * wave + random.Next(-8, 9))));
                }
            }
            double volts = Role == Role.EndDevice ? 3.0 - 0.0002 * t % 0.4 : 3.3;
            double celsius = 21.5 + Nwk % 4 + 1.5 * Math.Sin(2 * Math.PI * t / 90) + random.NextDouble() * 0.2;
            return data
                .U16((int)(volts / 0.00168539) + random.Next(-3, 4))
                .U16((int)((celsius - 25) * 4.5 + 1480))
                .ToArray();
        }
    }

    /// <summary>
    /// The network: a coordinator, one router, end devices under both, one of them out of reach,
    /// and end devices that join while joining is permitted.
    /// </summary>
    internal sealed class Network
    {
        public const byte Channel = 15;
        private const ulong IeeeBase = 0x00124B0001D5E100;
        private static readonly ushort[] JoinAddresses = { 0x6A4C, 0x2F1D, 0xD08B, 0x47E6 };
        private int _joined;

        public Network()
        {
            Coordinator = Add(Role.Coordinator, 0x0000, null, 0);
            Node router = Add(Role.Router, 0x1A2B, Coordinator, 3);
            Add(Role.EndDevice, 0x5C31, Coordinator, 2);
            Add(Role.EndDevice, 0x8E07, router, 4);
            Add(Role.EndDevice, 0xB6F2, router, 5);
            Add(Role.EndDevice, 0x3D94, Coordinator, 5).Reachable = false;
        }

        /// <summary>Guards all node state; the reply, sampler and command threads share it.</summary>
        public object Sync { get; } = new object();

        public Node Coordinator { get; private set; }

        public List<Node> Nodes { get; } = new List<Node>();

        public ulong ExtendedPanId => Coordinator.Ieee;

        public bool CanJoinMore => _joined < JoinAddresses.Length;

        /// <summary>The node at a network address; 0xFFFE means the local node.</summary>
        public Node Find(ushort nwk) => nwk == 0xFFFE ? Coordinator : Nodes.FirstOrDefault(n => n.Nwk == nwk);

        public List<Node> ChildrenOf(Node parent) => Nodes.Where(n => n.Parent == parent).ToList();

        public bool PermitsJoining(DateTime now) => Nodes.Any(n => n.PermitsJoining(now));

        /// <summary>A new end device joins under the given parent.</summary>
        public Node Join(Node parent)
        {
            Node node = Add(Role.EndDevice, JoinAddresses[_joined++], parent, 3);
            node.NextSample = DateTime.Now.AddSeconds(1);
            return node;
        }

        private Node Add(Role role, ushort nwk, Node parent, ushort samplingPeriod)
        {
            Node node = new Node(role, nwk, IeeeBase + (ulong)Nodes.Count, parent, samplingPeriod);
            node.Aggregator = Coordinator == null ? node.Ieee : Coordinator.Ieee;
            Nodes.Add(node);
            return node;
        }
    }
}
