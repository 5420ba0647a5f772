/*
 * Builds a flat list of network nodes by asking the local device for its info and then walking
 * neighbour tables depth-first from it. Go clears the shared list, stops if the local device is
 * neither coordinator nor router, builds the starting node and hands it to DiscoverNodeNeighbors.
 * That method adds each node, queries its neighbour table, and recurses into parents and children
 * whose network address is not yet listed. Failures are reported through ErrorText rather than
 * thrown. Every call returns the same list instance, cleared at the start.
 */
using System;
using System.Windows.Forms;

namespace Sellezo.TelvaNix
{
	class InteractionNetworkMapDiscovery
	{
		private ZigBeeNodeList _nodeList = new ZigBeeNodeList();
		public string ErrorText { get; protected set; }
		public delegate ZigBeeNodeList GoAsyncDelegate(SellezoPort sellezoPort);
		public void GoAsync(AsyncCallback callback, SellezoPort sellezoPort)
		{
			GoAsyncDelegate del = new GoAsyncDelegate(Go);
			del.BeginInvoke(sellezoPort, callback, this);
		}
		public ZigBeeNodeList Go(SellezoPort sellezoPort)
		{
			_nodeList.Clear();
			InteractionUtilGetDevInfo ium_get_dev_info = new InteractionUtilGetDevInfo();
			TimtRxFrameDevInfo rx_frame_dev_info = ium_get_dev_info.Go(sellezoPort);
			// A non-empty ErrorText from the device-info query means failure; the list was just
			// cleared, so it comes back empty.
			if( (ErrorText = ium_get_dev_info.ErrorText).Length != 0) { return _nodeList; }
			if (rx_frame_dev_info.DeviceState != DeviceStates.DEV_ZB_COORD && rx_frame_dev_info.DeviceState != DeviceStates.DEV_ROUTER)
			{
				ErrorText = String.Format("{0} {1}", "Local Device State ", rx_frame_dev_info.DeviceState);
				return _nodeList;
			}
			ZigBeeNode petitioner;
			// Parent 0xffff and depth/LQI 0xff are only starting values; they are overwritten if a
			// Parent entry appears in this node's neighbour table.
			if(rx_frame_dev_info.DeviceBuildType == TiDeviceBuildTypes.CC2530){ petitioner = new ZigBeeNode(rx_frame_dev_info.IeeeAddress, rx_frame_dev_info.NetworkAddress, 0, ZigBeeDeviceType.Coordinator, 0, 0); }
			else
			{ 
				// The device type is the build type's integer value shifted right by one bit, then
				// cast.
				ZigBeeDeviceType devtype = (ZigBeeDeviceType)((int)rx_frame_dev_info.DeviceBuildType >> 1);
				petitioner = new ZigBeeNode(rx_frame_dev_info.IeeeAddress, rx_frame_dev_info.NetworkAddress, 0xffff, devtype, 0xff, 0xff); 
			}
			try
			{
				// An unknown relationship throws from deep in the recursion; catching it keeps the
				// nodes found so far and puts the message in ErrorText.
				DiscoverNodeNeighbors(sellezoPort, petitioner);
			}
			catch(NotImplementedException ex)
			{
				ErrorText = ex.Message;
			}
			return _nodeList;
		}
		private void DiscoverNodeNeighbors(SellezoPort sellezoPort, ZigBeeNode petitioner)
		{
			_nodeList.Add(petitioner);
			if (petitioner.DeviceType == ZigBeeDeviceType.EndDevice) { return; } // Ej can not have neighbors.
			InteractionZdoMgmtLqiReq ium_zdo_mgmt_lqi_req = new InteractionZdoMgmtLqiReq();
			NeighborLqiListItem[] neighbors = ium_zdo_mgmt_lqi_req.Go(sellezoPort, petitioner.NetworkAddress, 0);
			// A node that does not answer is marked NotResponded and is not explored.
			if(ium_zdo_mgmt_lqi_req.ErrorText.Length != 0)
			{
				petitioner.NodeLinkStatus = NetworkMapNodeLinkStatus.NotResponded;
				return;
			}
			petitioner.NodeLinkStatus = NetworkMapNodeLinkStatus.Alive;
			ZigBeeNode dig;
			foreach (NeighborLqiListItem neighbor in neighbors)
			{
				dig = null;
				switch (neighbor.Relationship)
				{
					case ZigBeeRelationship.Parent:
						petitioner.ParentAddress = neighbor.NetworkAddress;
						// The node sits one level below its parent, so a parent at depth 2 gives
						// this node depth 3.
						petitioner.Depth = (byte)(neighbor.Depth + 1);
						petitioner.Lqi = neighbor.Lqi;
						// Only coordinator or router parents are explored, and they get the same
						// parent values the starting node would get; parents of other types leave
						// dig null.
						if (neighbor.DeviceType == ZigBeeDeviceType.Coordinator) { dig = new ZigBeeNode(neighbor.IeeeAddress, neighbor.NetworkAddress, 0, neighbor.DeviceType, neighbor.Depth, neighbor.Lqi); }
						else if (neighbor.DeviceType == ZigBeeDeviceType.Router) { dig = new ZigBeeNode(neighbor.IeeeAddress, neighbor.NetworkAddress, 0xffff, neighbor.DeviceType, neighbor.Depth, neighbor.Lqi); }
						break;
					case ZigBeeRelationship.Child:
						// A child records the current node as its parent.
						dig = new ZigBeeNode(neighbor.IeeeAddress, neighbor.NetworkAddress, petitioner.NetworkAddress, neighbor.DeviceType, neighbor.Depth, neighbor.Lqi);
						break;
					case ZigBeeRelationship.NoneOfTheAbove:
						break;
					default:
						throw new NotImplementedException("NotImplemented " + neighbor.Relationship);
				}
				// The address check stops endless recursion, because links run both ways: if A
				// lists child B and B lists parent A, A is already in the list and is not visited
				// again.
				if (dig != null && _nodeList.IsNetworkAddressExist(dig.NetworkAddress) == false) { DiscoverNodeNeighbors(sellezoPort, dig); } // Continue discovery recursively.
			}
		}

	}
}
