/*
 * Holds a device announcement: the capabilities and source address are stored here, while the IEEE
 * and network addresses live in a BppNetwork that serves the INetwork properties.
 */
using System;

namespace Sellezo.TelvaNix
{
	public class DevAnnounce : INetwork
	{
		readonly BppNetwork _network;

		public DevAnnounce(UInt64 ieeeAddress, UInt16 networkAddress, UInt16 sourceAddress, ZigBeeCapabilities capabilities)
		{
			Capabilities = capabilities;
			SourceAddress = sourceAddress;
			_network = new BppNetwork(ieeeAddress, networkAddress);
		}

		public ZigBeeCapabilities Capabilities { get; private set; }
		public UInt16 SourceAddress{ get; private set; }

		
		public UInt16 NetworkAddress
		{
			get 
			{
				return _network.NetworkAddress;
			}
		}

		public UInt64 IeeeAddress
		{
			get
			{
				return _network.IeeeAddress;
			}
		}

		
		/// <summary>
		/// Prints the source address line, then the BppNetwork text, then the capabilities, with
		/// each label padded to 18 characters.
		/// </summary>
		public override string ToString()
		{
			return string.Format(" {0} 0x{1:X4}\r\n", "SourceAddress".PadRight(18), SourceAddress)
				+ _network.ToString() + "\r\n"
				+ string.Format(" {0} {1}", "Capabilities".PadRight(18), Capabilities);
		}
	}
}
