/*
 * Packed layout of a device byte, a 16-bit start address and a length. ToString prints the end
 * address as start plus length.
 */
using System.Runtime.InteropServices;

namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct MbusRamSelectStruct
	{
		public byte   DeviceByte;
		public ushort StartAddress;
		public byte   Length;

		public override string ToString()
		{
			string myStr = string.Format("Dev=0x{0:X02}, Addr=0x{1:X04}-0x{2:X04},  (Len=0x{3:X02}={3})", DeviceByte, StartAddress, StartAddress + Length, Length);
			return(myStr);
		}
	}
}
