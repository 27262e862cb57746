/*
 * Gives each named entry of the Heat5US memory map a data field type and a second numeric argument
 * through the base Update call. This class adds no addresses itself. Every name updated here
 * matches a name that Heat5USMemoryAllocationV1 adds with an address and a byte count. A layout
 * version therefore only supplies positions, and the types stay in this one method.
 */
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Memory;
using EDataFieldType = Taldetec.Plugins.Device.heat.Memory.Heat5USDataFieldType;

namespace Taldetec.Plugins.Device.heat.Memory
{
	public abstract class Heat5USMemoryAllocationFix : MemoryAllocation
	{
		/// <summary>
		/// Types line up with V1 sizes: there every C, B and CP16 entry is 2 bytes, every H entry
		/// 4, the single L entry 1 and the single F entry 3.
		/// </summary>
		protected override void UpdateMemoryType()
		{
			// Both identification strings are VStrings; in V1 one is 5 bytes at 0x1012 and the
			// other 16 bytes at 0x18A2.
			Update("R_xDeviceItemCodeNumber", 0x100000FE, EDataFieldType.VString);
			Update("R_xArtikelNummerQheat5", 0x100000FE, EDataFieldType.VString);
			Update("R_ui16DeviceConfiguration", 0x100000FC, EDataFieldType.B);
			Update("R_ud32MaxOperatingHour", 0x100000FD, EDataFieldType.H);
			// R_xAutorisation gets its own Heat5USAutorisation type; in V1 its 4 bytes cover the
			// same addresses as R_ui16UserID and R_ui16UserPassword.
			Update("R_xAutorisation", 0x100000FD, EDataFieldType.Heat5USAutorisation);
			Update("R_ui16UserID", 0x100000FC, EDataFieldType.B);
			Update("R_ui16UserPassword", 0x100000FC, EDataFieldType.B);
			// Every CP16 entry in this method gets 0x6C as its second argument, and each one is 2
			// bytes long in V1.
			Update("R_ui16CutOffDate", 0x6C, EDataFieldType.CP16);
			Update("R_ud32CustomerLocation", 0x100000FD, EDataFieldType.H);
			Update("R_ui16DispLevelMaskPara", 0x100000FC, EDataFieldType.B);
			Update("R_ui8DeviceSetup", 0x100000FB, EDataFieldType.L);
			Update("R_ui16DateLastCutOff", 0x6C, EDataFieldType.CP16);
			// int.MaxValue appears only for these two cut-off values and for
			// R_xLastMonthValuesHeat.
			Update("R_ud32LastCutOffValueHeat", int.MaxValue, EDataFieldType.H);
			Update("R_ud32LastCutOffValueCold", int.MaxValue, EDataFieldType.H);
			Update("R_ui16DateLastMonthend", 0x6C, EDataFieldType.CP16);

			// The group string spans the fifteen 4-byte monthly values below; each monthly entry,
			// heat and cold alike, gets type H and 0x100000C0.
			Update("R_xLastMonthValuesHeat", int.MaxValue, EDataFieldType.VString);
			Update("R_ud32LastMonthValueHeat15", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat14", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat13", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat12", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat11", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat10", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat09", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat08", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat07", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat06", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat05", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat04", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat03", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat02", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueHeat01", 0x100000C0, EDataFieldType.H);

			Update("R_xLastMonthValuesCold", 0x100000C0, EDataFieldType.VString);
			Update("R_ud32LastMonthValueCold15", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold14", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold13", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold12", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold11", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold10", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold09", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold08", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold07", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold06", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold05", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold04", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold03", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold02", 0x100000C0, EDataFieldType.H);
			Update("R_ud32LastMonthValueCold01", 0x100000C0, EDataFieldType.H);
			Update("R_ud16MaxInletTemp", 0x100000FC, EDataFieldType.C);
			Update("R_ui16MaxInletTempDate", 0x6C, EDataFieldType.CP16);
			Update("R_ud32MaxInletTempDuration", 0x100000FD, EDataFieldType.H);
			Update("R_ud16MaxOutletTemp", 0x100000FC, EDataFieldType.C);
			Update("R_ui16MaxOutletTempDate", 0x6C, EDataFieldType.CP16);
			Update("R_ud32MaxOutletTempDuration", 0x100000FD, EDataFieldType.H);
			Update("R_xMaxHeatFlow", 0x100000C0, EDataFieldType.F);
			Update("R_ui16MaxHeatFlowDate", 0x6C, EDataFieldType.CP16);
			Update("R_ud32MaxHeatFlowDuration", 0x100000FD, EDataFieldType.H);
			Update("R_ui16DeviceStatus", 0x100000FC, EDataFieldType.B);
		}
	}
}
