using System;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.ServerManager
{
	/// <summary>
	/// Represents a WMI object of the management class type <b>MSFT_ServerManagerRequestGuid</b>.
	/// </summary>
	[ManagementType ( Namespace = @"root\Microsoft\Windows\ServerManager", Class = "MSFT_ServerManagerRequestGuid" )]
	public class MSFT_ServerManagerRequestGuid : ManagementEntity
	{
		/// <summary>
		/// Gets/sets the high order byte(s) of a GUID.
		/// </summary>
		public ulong HighHalf { get { return (ulong)DataItem["HighHalf"]; } set { DataItem ["HighHalf"] = value; } }


		/// <summary>
		/// Gets/sets the low order byte(s) of a GUID.
		/// </summary>
		public ulong LowHalf { get { return (ulong)DataItem["LowHalf"]; } set { DataItem ["LowHalf"] = value; } }


		/// <summary>
		/// Configures the HighHalf and LowHalf properties.
		/// </summary>
		/// <param name="guid"></param>
		public void SetGuid ( Guid guid )
		{
			// ToByteArray uses the Guid's internal order, with the first three fields
			// little-endian, not the order of the printed string.
			var bytes = guid.ToByteArray ();

			// Bytes 0 to 7 become LowHalf and bytes 8 to 15 become HighHalf.
			ulong lowPart = 0x0;
			ulong highPart = 0x0;

			// Lets do this backwards. I have no idea why, but its what works
			for ( int i = bytes.Length / 2 - 1; i >= 0; i-- )
			{
				// There are seven shifts per half, not eight, so the first byte read is never
				// shifted out.
				if ( i < 7 )// avoid the awkward int values in the mask shifting
				{
					// Bytes are read from index 7 down to 0 and each is shifted left once more per
					// step, so bytes[0] ends in the lowest 8 bits. For example, bytes[0] = 0x01
					// with the rest zero gives lowPart = 1. If bytes[7] = 0x01 with the rest zero,
					// lowPart is 0x0100000000000000.
					lowPart <<= 8;
					highPart <<= 8;
				}

				// OR is used instead of addition. That is exact because the low 8 bits are zero
				// after each shift.
				lowPart |= bytes[i];
				highPart |= bytes[i + 8];
			}

			// Both halves are written only after the loop, so a partly built value never reaches
			// DataItem.
			LowHalf = lowPart;
			HighHalf = highPart;
		}
	}
}
