// Stand-in for the coordinator board (the device), used for running and testing TelvaNixKit on a
// machine without the board. This file: the board itself. It answers the program's requests from
// the network's state, sends the nodes' I/O samples and plays the stand-in's commands.
namespace TelvaNixStandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;

    internal sealed class CoordinatorBoard
    {
        private const byte AfEndpoint = 0xE8;
        private const byte ZdoEndpoint = 0x00;
        private const byte StatusMacNoAck = 0xE9;
        private const byte StatusNoRoute = 0xCD;
        private const byte DeviceTypeFlags = 0x07;
        private const byte StateCoordinator = 9;
        private const int LqiRecordsPerFrame = 2;
        private const int JoinDelayMs = 2000;

        private readonly Network _net;
        private readonly MtLink _link;
        private readonly Random _random = new Random();
        private readonly DateTime _start = DateTime.Now;
        private volatile bool _active;
        private byte _state = StateCoordinator;
        private byte _zdoSequence;
        private Node _joinParent;
        private DateTime _joinAt = DateTime.MaxValue;

        public CoordinatorBoard(Network network, MtLink link)
        {
            _net = network;
            _link = link;
        }

        private double Seconds => (DateTime.Now - _start).TotalSeconds;

        /// <summary>Reply thread: answers requests until the link fails (IOException).</summary>
        public void Serve()
        {
            while (true)
            {
                MtFrame request = _link.Receive();
                try
                {
                    Handle(request);
                }
                catch (Exception ex) when (!(ex is IOException))
                {
                    Log.Write("request " + request + " failed: " + ex);
                }
            }
        }

        /// <summary>Sampler thread: timed I/O samples and end devices joining.</summary>
        public void RunTimers()
        {
            while (true)
            {
                Thread.Sleep(20);
                List<MtFrame> frames = new List<MtFrame>();
                lock (_net.Sync)
                {
                    DateTime now = DateTime.Now;
                    foreach (Node node in _net.Nodes.Where(n => _active && n.Sampling && now >= n.NextSample))
                    {
                        frames.Add(DataFrame(node, 0x0101, node.Sample(Seconds, _random)));
                        node.NextSample = node.NextSample.AddSeconds(node.SamplingPeriod);
                        if (node.NextSample <= now)
                        {
                            node.NextSample = now.AddSeconds(node.SamplingPeriod);
                        }
                    }
                    if (_active && now >= _joinAt)
                    {
                        _joinAt = DateTime.MaxValue;
                        if (_joinParent.PermitsJoining(now) && _net.CanJoinMore)
                        {
                            Node node = _net.Join(_joinParent);
                            Log.Write(string.Format("0x{0:X4} joins under 0x{1:X4}", node.Nwk, _joinParent.Nwk));
                            frames.Add(new MtFrame(0x45C1, new FrameData()
                                .U16(node.Nwk).U16(node.Nwk).U64(node.Ieee).U8(0x80).ToArray()));
                        }
                    }
                }
                frames.ForEach(f => _link.Send(f, false));
            }
        }

        public void Reset(byte reason)
        {
            lock (_net.Sync)
            {
                _state = 0;
                _joinAt = DateTime.MaxValue;
                _net.Nodes.ForEach(n => n.PermitUntil = DateTime.MinValue);
            }
            _link.Send(0x4180, new FrameData().U8(reason).Bytes(_net.Coordinator.MtVersion()));
            foreach (byte state in new byte[] { 1, 8, StateCoordinator })
            {
                // In this stub the start-up states 1, 8 and 9 come at fixed 300 ms steps whatever
                // the network does, unlike a real coordinator, whose steps take as long as its
                // start-up takes.
                Thread.Sleep(300);
                _state = state;
                _link.Send(0x45C0, new FrameData().U8(state));
            }
        }

        public void Garbage()
        {
            MtFrame frame;
            lock (_net.Sync)
            {
                Node node = _net.Nodes.First(n => n.Role != Role.Coordinator && n.Reachable);
                frame = DataFrame(node, 0x0101, node.Sample(Seconds, _random));
            }
            _link.Send(frame, true);
        }

        public void Silence(ushort nwk, bool silenced)
        {
            lock (_net.Sync)
            {
                Node node = _net.Find(nwk);
                if (node == null)
                {
                    Log.Write(string.Format("no node 0x{0:X4}", nwk));
                    return;
                }
                node.Silenced = silenced;
                node.NextSample = DateTime.Now;
            }
        }

        public void Button(ushort nwk)
        {
            MtFrame frame;
            lock (_net.Sync)
            {
                Node node = _net.Find(nwk);
                if (node == null || !node.Reachable)
                {
                    Log.Write(string.Format("no reachable node 0x{0:X4}", nwk));
                    return;
                }
                frame = DataFrame(node, 0x0102, node.Sample(Seconds, _random));
            }
            _link.Send(frame, false);
        }

        public void ListNodes()
        {
            lock (_net.Sync)
            {
                foreach (Node n in _net.Nodes)
                {
                    Log.Write(string.Format(
                        "0x{0:X4} {1:X16} {2,-11} parent {3} board 0x{4:X2} period {5} s{6}{7}{8}",
                        n.Nwk, n.Ieee, n.Role, n.Parent == null ? "-     " : "0x" + n.Parent.Nwk.ToString("X4"),
                        n.BoardId, n.SamplingPeriod, n.Reachable ? "" : " out of reach",
                        n.Silenced ? " silenced" : "", n.Dio1 ? " DIO1 on" : ""));
                }
            }
        }

        private void Handle(MtFrame request)
        {
            if (request.Type != 0x20)
            {
                Log.Write("ignored " + request);
                return;
            }
            if (!_active)
            {
                Activate();
            }
            switch (request.Command)
            {
                case 0x2700: DeviceInfo(); break;
                // The capability word is fixed in this stub, whereas a real coordinator's SYS_PING
                // reply lists the MT subsystems its firmware includes.
                case 0x2101: _link.Send(0x6101, new FrameData().U16(0x0159)); break;
                case 0x2530: if (Needs(request, 8)) NetworkDiscovery(request); break;
                case 0x2531: if (Needs(request, 3)) NeighborTable(request); break;
                case 0x2536: if (Needs(request, 4)) PermitJoining(request); break;
                case 0x2501: if (Needs(request, 4)) IeeeAddress(request); break;
                case 0x2401: if (Needs(request, 10) && Needs(request, 10 + request.Data[9])) AfData(request); break;
                default: RpcError(request, 0x02); break;
            }
        }

        /// <summary>The first request after a quiet start: from now on the nodes sample.</summary>
        private void Activate()
        {
            lock (_net.Sync)
            {
                DateTime first = DateTime.Now.AddMilliseconds(700);
                foreach (Node node in _net.Nodes)
                {
                    node.NextSample = first.AddMilliseconds(400 * _net.Nodes.IndexOf(node));
                }
                _active = true;
            }
            Log.Write("first request: sampling starts");
        }

        private bool Needs(MtFrame request, int length)
        {
            if (request.Data.Length >= length)
            {
                return true;
            }
            RpcError(request, 0x04);
            return false;
        }

        /// <summary>MT RPC error SRSP: status (2 bad command, 4 bad length), then the command.</summary>
        private void RpcError(MtFrame request, byte status)
        {
            Log.Write(string.Format("RPC error 0x{0:X2} for {1}", status, request));
            _link.Send(0x6000, new FrameData().U8(status).U8(request.Command >> 8).U8(request.Command));
        }

        private void DeviceInfo()
        {
            FrameData data = new FrameData();
            lock (_net.Sync)
            {
                Node me = _net.Coordinator;
                List<Node> children = _net.ChildrenOf(me);
                data.U8(0).U64(me.Ieee).U16(me.Nwk).U8(DeviceTypeFlags).U8(_state).U8(children.Count);
                children.ForEach(c => data.U16(c.Nwk));
            }
            _link.Send(0x6700, data);
        }

        private static bool IsBroadcast(ushort nwk) => nwk >= 0xFFFC && nwk != 0xFFFE;

        /// <summary>
        /// ZDO requests: SRSP, then AF_DATA_CONFIRM (endpoint 0); returns the target when the
        /// request reached it, null when the confirm reported a failure.
        /// </summary>
        private Node BeginZdo(MtFrame request)
        {
            _link.Send((ushort)(request.Command | 0x4000), new FrameData().U8(0));
            ushort target = request.U16(0);
            Node node;
            lock (_net.Sync)
            {
                node = IsBroadcast(target) ? _net.Coordinator : _net.Find(target);
            }
            byte status = node == null ? StatusNoRoute : node.Reachable ? (byte)0 : StatusMacNoAck;
            Hop(node);
            _link.Send(0x4480, new FrameData().U8(status).U8(ZdoEndpoint).U8(_zdoSequence++));
            return status == 0 ? node : null;
        }

        /// <summary>Air time to a node: a few milliseconds per hop.</summary>
        private static void Hop(Node node)
        {
            // This stub waits a fixed time instead of real air time: 30 ms when no node is known,
            // else 10 ms plus 15 ms per level of depth, so a node at depth 2 takes 40 ms. A real
            // radio's delay varies with traffic and retries.
            Thread.Sleep(node == null ? 30 : 10 + 15 * node.Depth);
        }

        private void NetworkDiscovery(MtFrame request)
        {
            if (BeginZdo(request) == null)
            {
                return;
            }
            uint channels = BitConverter.ToUInt32(request.Data, 2);
            byte start = request.Data[7];
            Thread.Sleep(150);
            // A real scan reports the networks heard on the masked channels, but this stub reports
            // at most its own network as one record. A mask of 0, or one with bit 15 (0x00008000)
            // set, gives count 1, and a start index of 1 or more then gives no record.
            int count = channels == 0 || (channels & 1u << Network.Channel) != 0 ? 1 : 0;
            int k = Math.Max(0, count - start);
            FrameData data = new FrameData().U16(request.U16(0)).U8(0).U8(count).U8(start).U8(k);
            if (k > 0)
            {
                lock (_net.Sync)
                {
                    data.U64(_net.ExtendedPanId).U8(Network.Channel).U8(0x22).U8(0xFF)
                        .U8(_net.PermitsJoining(DateTime.Now) ? 1 : 0);
                }
            }
            _link.Send(0x45B0, data);
        }

        /// <summary>Mgmt LQI: the node's parent (relationship 0) and children (1), paged.</summary>
        private void NeighborTable(MtFrame request)
        {
            Node node = BeginZdo(request);
            if (node == null)
            {
                return;
            }
            byte start = request.Data[2];
            FrameData data = new FrameData();
            lock (_net.Sync)
            {
                DateTime now = DateTime.Now;
                // This stub's table holds only the node's parent and children, whereas a real
                // neighbor table also lists other nearby routers. With a parent and three
                // children, start 2 gives a total of 4 and the records of the second and third
                // child.
                List<Node> table = _net.ChildrenOf(node);
                if (node.Parent != null)
                {
                    table.Insert(0, node.Parent);
                }
                List<Node> page = table.Skip(start).Take(LqiRecordsPerFrame).ToList();
                data.U16(request.U16(0)).U8(0).U8(table.Count).U8(start).U8(page.Count);
                foreach (Node n in page)
                {
                    int relationship = n == node.Parent ? 0 : 1;
                    int rxOn = n.Role == Role.EndDevice ? 0 : 1;
                    data.U64(_net.ExtendedPanId).U64(n.Ieee).U16(n.Nwk)
                        .U8((int)n.Role | rxOn << 2 | relationship << 4)
                        .U8(n.PermitsJoining(now) ? 1 : 0)
                        .U8(n.Depth)
                        .U8(n == node.Parent ? node.LinkQuality : n.LinkQuality);
                }
            }
            _link.Send(0x45B1, data);
        }

        /// <summary>Permit joining: 0 closes, 255 opens for good, else for that many seconds.</summary>
        private void PermitJoining(MtFrame request)
        {
            ushort target = request.U16(0);
            Node node = BeginZdo(request);
            if (node == null)
            {
                return;
            }
            byte duration = request.Data[2];
            lock (_net.Sync)
            {
                DateTime now = DateTime.Now;
                DateTime until = duration == 0 ? DateTime.MinValue
                    : duration == 255 ? DateTime.MaxValue : now.AddSeconds(duration);
                List<Node> routers = IsBroadcast(target)
                    ? _net.Nodes.Where(n => n.Role != Role.EndDevice && n.Reachable).ToList()
                    : new List<Node> { node };
                routers.ForEach(n => n.PermitUntil = until);
                if (duration != 0 && node.Role != Role.EndDevice && _net.CanJoinMore)
                {
                    _joinParent = node;
                    _joinAt = now.AddMilliseconds(JoinDelayMs);
                }
                Log.Write(string.Format("permit joining 0x{0:X4}: {1}", target,
                    duration == 0 ? "closed" : duration == 255 ? "always" : duration + " s"));
            }
            _link.Send(0x45B6, new FrameData().U16(target).U8(0));
        }

        private void IeeeAddress(MtFrame request)
        {
            Node node = BeginZdo(request);
            if (node == null)
            {
                return;
            }
            bool extended = request.Data[2] == 1;
            byte start = request.Data[3];
            FrameData data = new FrameData();
            lock (_net.Sync)
            {
                List<Node> list = extended ? _net.ChildrenOf(node).Skip(start).ToList() : new List<Node>();
                data.U8(0).U64(node.Ieee).U16(node.Nwk).U8(start).U8(list.Count);
                list.ForEach(c => data.U16(c.Nwk));
            }
            _link.Send(0x4581, data);
        }

        /// <summary>AF_DATA_REQUEST to a node: SRSP, confirm (endpoint 0xE8), then a read's data.</summary>
        private void AfData(MtFrame request)
        {
            ushort cluster = request.U16(4);
            byte transaction = request.Data[6];
            byte[] payload = request.Data.Skip(10).Take(request.Data[9]).ToArray();
            _link.Send(0x6401, new FrameData().U8(0));
            Node node;
            lock (_net.Sync)
            {
                node = _net.Find(request.U16(0));
            }
            byte status = node == null ? StatusNoRoute : node.Reachable ? (byte)0 : StatusMacNoAck;
            Hop(node);
            _link.Send(0x4480, new FrameData().U8(status).U8(AfEndpoint).U8(transaction));
            if (status != 0)
            {
                return;
            }
            MtFrame reply = null;
            lock (_net.Sync)
            {
                byte[] afData = Apply(node, cluster, payload);
                if (afData != null)
                {
                    reply = DataFrame(node, cluster, afData);
                }
            }
            if (reply != null)
            {
                Thread.Sleep(node.Role == Role.EndDevice ? 120 : 20);
                Hop(node);
                _link.Send(reply, false);
            }
        }

        /// <summary>Carries out a node request; returns the AfData of the answer, null for none.</summary>
        private byte[] Apply(Node node, ushort cluster, byte[] payload)
        {
            ushort word = payload.Length == 2 ? BitConverter.ToUInt16(payload, 0) : (ushort)0;
            bool wordWrite = payload.Length == 2;
            switch (cluster)
            {
                case 0x0207: return new FrameData().U64(node.Aggregator).ToArray();
                case 0x0202: return new FrameData().U16(node.SamplingPeriod).ToArray();
                case 0x0201: return new FrameData().U16(node.PollPeriod).ToArray();
                case 0x0209: return new FrameData().U16(node.TemperatureAdjust).ToArray();
                case 0x0100: return node.MtVersion();
                case 0x00FF: return new FrameData().U32(node.BuildStamp).ToArray();
                case 0x0103: return node.Sample(Seconds, _random);
                case 0x0001: node.Dio1 = true; break;
                case 0x0081: node.Dio1 = false; break;
                case 0x0407 when payload.Length == 8: node.Aggregator = BitConverter.ToUInt64(payload, 0); break;
                case 0x0402 when wordWrite:
                    node.SamplingPeriod = word;
                    node.NextSample = word == 0 ? DateTime.MaxValue : DateTime.Now.AddSeconds(word);
                    break;
                case 0x0401 when wordWrite: node.PollPeriod = word; break;
                case 0x0409 when wordWrite: node.TemperatureAdjust = word; break;
                default:
                    Log.Write(string.Format("0x{0:X4}: cluster 0x{1:X4} with {2} bytes not handled", node.Nwk, cluster, payload.Length));
                    break;
            }
            return null;
        }

        /// <summary>An AF_INCOMING_MSG (0x4881) from a node.</summary>
        private MtFrame DataFrame(Node node, ushort cluster, byte[] afData)
        {
            // Link quality here is not measured. The node's fixed value is jittered by -6 to +6
            // and clamped to 0..255, and RSSI follows from it on a straight line, so LQI 255 gives
            // -30 dBm and LQI 0 gives -90 dBm, sent as one byte.
            int lqi = Math.Max(0, Math.Min(255, node.LinkQuality + _random.Next(-6, 7)));
            int rssi = -90 + lqi * 60 / 255;
            FrameData data = new FrameData()
                .U16(cluster).U8(AfEndpoint).U8(0).U8(lqi).U8(rssi)
                .U64(node.Ieee).U16(node.Nwk).U8(afData.Length).Bytes(afData);
            return new MtFrame(0x4881, data.ToArray());
        }
    }
}
