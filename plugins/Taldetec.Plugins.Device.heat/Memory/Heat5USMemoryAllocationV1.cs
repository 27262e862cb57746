/*
 * Gives each named Heat5US memory entry an address and a byte count for layout V1, takes the field
 * types from Heat5USMemoryAllocationFix, and exposes Heat5USReadDescriptionV1 as the windows to
 * read. Most entries sit back to back, each third argument equal to the distance to the next
 * address, and each group entry covers the same bytes as its parts. Every entry ends on or before
 * the end bound of a window in Heat5USReadDescriptionV1; for example, R_ud32MaxOperatingHour at
 * 0x18C0 plus 4 reaches 0x18C4, the second ROM window's end.
 */
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.heat.Memory
{
	public class Heat5USMemoryAllocationV1 : Heat5USMemoryAllocationFix
	{
		protected override void AddMemoryAllocation()
		{
			// Only entry in the first ROM window, 0x1012 to 0x1017, which its 5 bytes fill
			// exactly.
			Add(new MemoryAllocatorDescription("R_xDeviceItemCodeNumber", 0x1012, 0x05));
			// These three lie in the second ROM window; 0x18B4 to 0x18BF, between
			// R_ui16DeviceConfiguration and R_ud32MaxOperatingHour, is left unassigned.
			Add(new MemoryAllocatorDescription("R_xArtikelNummerQheat5", 0x18A2, 0x10));
			Add(new MemoryAllocatorDescription("R_ui16DeviceConfiguration", 0x18B2, 0x02));
			Add(new MemoryAllocatorDescription("R_ud32MaxOperatingHour", 0x18C0, 0x04));
			// R_xAutorisation and R_ui16UserID both start at 0x1C00, so the 4-byte authorisation
			// entry overlaps UserID and also UserPassword at 0x1C02.
			Add(new MemoryAllocatorDescription("R_xAutorisation", 0x1C00, 0x04)); 
			Add(new MemoryAllocatorDescription("R_ui16UserID", 0x1C00, 0x02));
			Add(new MemoryAllocatorDescription("R_ui16UserPassword", 0x1C02, 0x02)); 
			Add(new MemoryAllocatorDescription("R_ui16CutOffDate", 0x1C04, 0x02));
			Add(new MemoryAllocatorDescription("R_ud32CustomerLocation", 0x1C06, 0x04));
			Add(new MemoryAllocatorDescription("R_ui16DispLevelMaskPara", 0x1C0A, 0x02)); 
			Add(new MemoryAllocatorDescription("R_ui8DeviceSetup", 0x1C0C, 0x01));
			Add(new MemoryAllocatorDescription("R_ui16DateLastCutOff", 0x1C0E, 0x02));
			Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueHeat", 0x1C10, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueCold", 0x1C14, 0x04));
			Add(new MemoryAllocatorDescription("R_ui16DateLastMonthend", 0x1C18, 0x02)); 

			// 0x3C is 60 bytes, fifteen 4-byte values: the group runs from 0x1C1A up to 0x1C56,
			// with Heat15 at the lowest address and Heat01 at 0x1C52.
			Add(new MemoryAllocatorDescription("R_xLastMonthValuesHeat", 0x1C1A, 0x3C));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat15", 0x1C1A, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat14", 0x1C1E, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat13", 0x1C22, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat12", 0x1C26, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat11", 0x1C2A, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat10", 0x1C2E, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat09", 0x1C32, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat08", 0x1C36, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat07", 0x1C3A, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat06", 0x1C3E, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat05", 0x1C42, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat04", 0x1C46, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat03", 0x1C4A, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat02", 0x1C4E, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat01", 0x1C52, 0x04));

			// The cold group starts where the heat group ends and, at 0x1C56 plus 0x3C, ends at
			// 0x1C92, where R_ud16MaxInletTemp begins.
			Add(new MemoryAllocatorDescription("R_xLastMonthValuesCold", 0x1C56, 0x3C));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold15", 0x1C56, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold14", 0x1C5A, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold13", 0x1C5E, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold12", 0x1C62, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold11", 0x1C66, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold10", 0x1C6A, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold09", 0x1C6E, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold08", 0x1C72, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold07", 0x1C76, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold06", 0x1C7A, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold05", 0x1C7E, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold04", 0x1C82, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold03", 0x1C86, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold02", 0x1C8A, 0x04));
			Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold01", 0x1C8E, 0x04));
			Add(new MemoryAllocatorDescription("R_ud16MaxInletTemp", 0x1C92, 0x02));
			Add(new MemoryAllocatorDescription("R_ui16MaxInletTempDate", 0x1C94, 0x02));
			Add(new MemoryAllocatorDescription("R_ud32MaxInletTempDuration", 0x1C96, 0x04));
			Add(new MemoryAllocatorDescription("R_ud16MaxOutletTemp", 0x1C9A, 0x02));
			Add(new MemoryAllocatorDescription("R_ui16MaxOutletTempDate", 0x1C9C, 0x02));
			Add(new MemoryAllocatorDescription("R_ud32MaxOutletTempDuration", 0x1C9E, 0x04));
			// R_xMaxHeatFlow takes 3 bytes, leaving 0x1CA5 unassigned before the 2-byte date at
			// 0x1CA6.
			Add(new MemoryAllocatorDescription("R_xMaxHeatFlow", 0x1CA2, 0x03));
			Add(new MemoryAllocatorDescription("R_ui16MaxHeatFlowDate", 0x1CA6, 0x02));
			Add(new MemoryAllocatorDescription("R_ud32MaxHeatFlowDuration", 0x1CA8, 0x04));
			// R_ui16DeviceStatus follows a gap that starts at 0x1CAC and ends at 0x1CC0, the RAM
			// window's end bound, so growing it would pass that bound.
			Add(new MemoryAllocatorDescription("R_ui16DeviceStatus", 0x1CBE, 0x02));
		}
		
		/// <summary>
		/// Returns the single instance created with this object, so every caller sees the same
		/// collection.
		/// </summary>
		public override ReadDescriptionCollection ReadDescription { get { return _readDescription; } }
		
		private ReadDescriptionCollection _readDescription = new Heat5USReadDescriptionV1();
	}
}
