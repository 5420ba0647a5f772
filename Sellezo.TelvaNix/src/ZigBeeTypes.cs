/*
 * Byte-backed enums describing a ZigBee node's relationship, device type and capability flags;
 * members without explicit values number upward from zero.
 */
using System;

namespace Sellezo.TelvaNix
{
	public enum ZigBeeRelationship : byte
	{
		Parent,
		Child,
		Sibling,
		NoneOfTheAbove,
		/// <summary>
		/// Unknown4 through Unknown7 take values 4 to 7, so every three-bit value has a named
		/// member.
		/// </summary>
		Unknown4,
		Unknown5,
		Unknown6,
		Unknown7,
	}

	public enum ZigBeeDeviceType : byte
	{
		Coordinator,
		Router,
		EndDevice,
		Unknown,
	}

	/// <summary>
	/// 06.06.06 Secured Ready User Manual - Page 18
	/// </summary>
	[Flags]
	public enum ZigBeeCapabilities : byte
	{
		NoBits = 0x00,
		AlterPanCoordinator = 0x01,
		IsRouter = 0x02,
		IsMainPowered = 0x04,
		IsRxOnWhenIdle = 0x08,
		ReservedBit4 = 0x10,
		ReservedBit5 = 0x20,
		IsSecurityCap = 0x40,
		ReservedBit7 = 0x80,
	}
}
