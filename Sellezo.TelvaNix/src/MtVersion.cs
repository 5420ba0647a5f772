/*
 * Decodes five consecutive frame bytes into transport, TX power ID, project, stack build type and
 * board ID, and converts the power ID to dBm.
 */
using System;

namespace Sellezo.TelvaNix
{
	public class MtVersion
	{
		/// <summary>
		/// Finds TxPowerId in txIds and returns the dBm value at the same position, adding 17 dB on
		/// the two listed boards. For example, 0x65 gives -10.0, or 7.0 on TelvaNixV21. IDs that
		/// are not listed throw ArgumentException.
		/// </summary>
		public static float TxToDbm(MtVersion mtv)
		{
			float[] txValues = new float[] { 0.0F, -22.0F, -20.0F, -18.0F, -16.0F, -14.0F, -12.0F, -10.0F, -8.0F, -6.0F, -4.0F, -3.0F, -1.5F, -0.5F, 1.0F, 2.5F, 4.5F };
			byte[] txIds = new byte[] { 0, 0x05, 0x15, 0x25, 0x35, 0x45, 0x55, 0x65, 0x75, 0x85, 0x95, 0xA5, 0xB5, 0xC5, 0xD5, 0xE5, 0xF5 };

			for (int i = 0; i < txIds.Length; i++)
			{
				if (txIds[i] == mtv.TxPowerId)
				{
					float result = txValues[i];
					if (mtv.TelvaNixBoardId == SellezoTelvaNixBoardId.TelvaNixV20 || mtv.TelvaNixBoardId == SellezoTelvaNixBoardId.TelvaNixV21)
					{
						result += 17.0F;
					}
					return result;
				}
			}
			throw new ArgumentException("txPowerId not found in txIds");
		}

		/// <summary>
		/// Reads frame[offset] through frame[offset+4]. The offset is a local copy, so callers must
		/// skip the five bytes themselves, as TelvaNixIoSample does.
		/// </summary>
		public MtVersion(byte[] frame, int offset)
		{
			Transport = frame[offset++];
			TxPowerId = frame[offset++];
			ProjectId = (SellezoProjectId)frame[offset++];
			ZStackDevBuild = (TiDeviceBuildTypes)frame[offset++];
			TelvaNixBoardId = (SellezoTelvaNixBoardId)frame[offset];
		}

		public byte Transport { get; private set; }
		public byte TxPowerId { get; private set; }
		public SellezoProjectId ProjectId { get; private set; }
		public TiDeviceBuildTypes ZStackDevBuild { get; private set; }
		public SellezoTelvaNixBoardId TelvaNixBoardId { get; private set; }

		
		public override string ToString()
		{
			return string.Format("  {0} {1}\r\n", "Transport".PadRight(18), Transport)
				+ string.Format("  {0} {1}\r\n", "TxPowerId".PadRight(18), TxPowerId)
				+ string.Format("  {0} {1}\r\n", "ProjectId".PadRight(18), ProjectId)
				+ string.Format("  {0} {1}\r\n", "ZStackDevBuild".PadRight(18), ZStackDevBuild)
				+ string.Format("  {0} {1}", "TelvaNixBoardId".PadRight(18), TelvaNixBoardId);
		}
	}
}
