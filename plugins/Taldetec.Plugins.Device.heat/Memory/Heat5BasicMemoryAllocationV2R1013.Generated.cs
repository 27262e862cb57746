/*
 * Builds the field map of one Heat5Basic device layout as a flat list of named descriptions, each
 * holding a name, a start offset and a byte length, and pairs that map with a fixed read
 * description. The AddMemoryAllocation override makes one Add call per field and leaves storage
 * and lookup to the inherited Add. ReadDescription hands out a single Heat5BasicReadDescriptionV2
 * created together with the object. Entries whose name starts with R_x usually span several
 * smaller entries registered right after them at the same or following offsets, so one byte range
 * can be reached both under a block name and under field names. The offsets never decrease from
 * one call to the next; they jump from 1455 to 4096, then to 32768 and 33142.
 */
namespace Taldetec.Plugins.Device.heat.Memory
{
    /// <summary>
    /// Implements the <see cref="Taldetec.Plugins.Device.Memory.MemoryAllocation"/> class.
    /// </summary>
    public class Heat5BasicMemoryAllocationV2R1013 : Heat5BasicMemoryAllocationFix
    {
        #region Protected Members

        /// <summary>
        /// Adds the memory allocation.
        /// </summary>
        protected override void AddMemoryAllocation()
        {
	// Each call wraps a name, a start offset and a length in a MemoryAllocatorDescription and
	// passes it to the inherited Add. The method returns nothing, so the map exists only through
	// what Add keeps. The third argument reads as a byte count because it matches the type
	// prefixes: ui8, ud8 and si8 names get 1, ui16, ud16 and si16 get 2, and ud32, ui32 and si32
	// get 4. This 16-byte block spans offsets 512 through 527, so the next field starts at 528.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xAESKey",512,16));
	// R_xAutorisation covers 528 to 531, and the next two entries split it into R_ui16UserID at
	// 528 and R_ui16UserPassword at 530, each two bytes. Reading the block name returns both words
	// at once. Changing either word's offset or size without changing the block's makes the two
	// views disagree.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xAutorisation",528,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16UserID",528,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16UserPassword",530,2));
	// The two current values are four bytes each, at 532 to 535 and 536 to 539. The month history
	// block that follows therefore starts exactly at 540, with no padding byte.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32CurrentValueImp1",532,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32CurrentValueImp2",536,4));
	// This 60-byte block holds fifteen 4-byte month values, since 15 × 4 = 60, and runs from 540
	// to 599. The counter in the names counts down as the offset rises: Value15 sits at the start
	// of the block and Value01 at its end.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLastMonthValuesImp1",540,60));
	// Month value n of this block sits at 540 + (15 − n) × 4. For n = 15 that gives 540, and for n
	// = 1 it gives 540 + 56 = 596, which matches the last entry of the group.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue15Imp1",540,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue14Imp1",544,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue13Imp1",548,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue12Imp1",552,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue11Imp1",556,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue10Imp1",560,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue09Imp1",564,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue08Imp1",568,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue07Imp1",572,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue06Imp1",576,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue05Imp1",580,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue04Imp1",584,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue03Imp1",588,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue02Imp1",592,4));
	// Value01 ends at 599, the last byte of the 60-byte block, so the second channel's block can
	// begin at 600.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue01Imp1",596,4));
	// The Imp2 history repeats the Imp1 layout shifted up by 60 bytes: the block and Value15 both
	// start at 600, and Value01 sits at 656 and ends at 659.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLastMonthValuesImp2",600,60));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue15Imp2",600,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue14Imp2",604,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue13Imp2",608,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue12Imp2",612,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue11Imp2",616,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue10Imp2",620,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue09Imp2",624,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue08Imp2",628,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue07Imp2",632,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue06Imp2",636,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue05Imp2",640,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue04Imp2",644,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue03Imp2",648,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue02Imp2",652,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValue01Imp2",656,4));
	// The two cut-off values follow directly at 660 and 664, right after the second history block
	// ends at 659.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastCutOffValueImp1",660,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastCutOffValueImp2",664,4));
	// From here the 2-byte fields are packed back to back at 668, 670 and 672, and the serial
	// numbers after them start at 674.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CutOffDate",668,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DispLevelMaskPara",670,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DispIdleMask",672,2));
	// The 4-byte fields here start at 674, 678 and 682, which are not multiples of four. The
	// layout is byte-exact with no alignment padding, so each offset must be copied exactly and
	// cannot be found by rounding up to a word boundary.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32SerialnumberImp1",674,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32SerialnumberImp2",678,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32CustomerLocation",682,4));
	// Thirteen single-byte settings fill 686 through 698 in order, one byte each, and end just
	// before the 3-byte ratio fields.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DeviceSetup",686,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8BusAddressHeat",687,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8BusAddressCold",688,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8BusAddressImp1",689,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8BusAddressImp2",690,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud8SolRatio",691,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DispTimeout",692,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IdleTimeoutBlank",693,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IdleTimeoutDraw",694,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VolUnit1",695,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VolUnit2",696,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8MediumImp1",697,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8MediumImp2",698,1));
	// The two ratio fields are 3 bytes wide: the Imp1 field covers 699 to 701 and the Imp2 field
	// covers 702 to 704.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRatioImp1",699,3));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRatioImp2",702,3));
	// R_xEnergyValueHeat spans 706 to 715. It splits into a 4-byte rest part at 706, a 2-byte low
	// part at 710 and a 4-byte high part at 712. Since 4 + 2 + 4 = 10, the parts fill the block
	// exactly.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xEnergyValueHeat",706,10));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32EnergyValueHeatRest",706,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16EnergyValueHeatLow",710,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32EnergyValueHeatHigh",712,4));
	// The cold energy block uses the same split 10 bytes higher: rest at 716, low at 720 and high
	// at 722, ending at 725.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xEnergyValueCold",716,10));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32EnergyValueColdRest",716,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16EnergyValueColdLow",720,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32EnergyValueColdHigh",722,4));
	// The cumulative volume blocks are 8 bytes each, split 2 + 2 + 4 into rest, low and high
	// parts. The cold block comes first at 726 and the heat block follows at 734, ending at 741.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xCumVolumeCold",726,8));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CumVolumeColdRest",726,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16CumVolumeColdLow",728,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32CumVolumeColdHigh",730,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xCumVolumeHeat",734,8));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CumVolumeHeatRest",734,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16CumVolumeHeatLow",736,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32CumVolumeHeatHigh",738,4));
	// After the volume blocks end at 741 come a 4-byte cut-off volume at 742 and two 2-byte date
	// words at 746 and 748.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastCutOffVolumeHeatHigh",742,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DateLastCutOff",746,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DateLastMonthend",748,2));
	// The heat month history uses the same 15 × 4 = 60 byte pattern as the Imp histories. It spans
	// 750 to 809, with Heat15 at 750 and Heat01 at 750 + 14 × 4 = 806.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLastMonthValuesHeat",750,60));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat15",750,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat14",754,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat13",758,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat12",762,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat11",766,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat10",770,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat09",774,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat08",778,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat07",782,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat06",786,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat05",790,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat04",794,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat03",798,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat02",802,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueHeat01",806,4));
	// The cold month history starts at 810, right after the heat history, and ends at 869, with
	// Cold01 at 866.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLastMonthValuesCold",810,60));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold15",810,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold14",814,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold13",818,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold12",822,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold11",826,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold10",830,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold09",834,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold08",838,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold07",842,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold06",846,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold05",850,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold04",854,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold03",858,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold02",862,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueCold01",866,4));
	// The cold cut-off value at 870 comes before the heat one at 874, while the month histories
	// put heat first. Heat-then-cold order is not uniform in this map, so each offset must be
	// taken from its own entry.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastCutOffValueCold",870,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastCutOffValueHeat",874,4));
	// Two 4-byte energy power fields with different type prefixes sit side by side at 878 and 882
	// and do not overlap.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32EnergyPower",878,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32EnergyPower",882,4));
	// R_ud32FlowTemperature covers 886 to 889, and the two entries after it fall inside that
	// range: a 1-byte field at 887 and a 2-byte field at 888 to 889. The same pattern of a 4-byte
	// field with nested parts repeats for the return temperature at 890 and the difference
	// temperature at 894.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32FlowTemperature",886,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud8FlowTemperatureHiRes",887,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16FlowTemperature",888,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32ReturnFlowTemperature",890,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud8ReturnTemperatureHiRes",891,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16ReturnTemperature",892,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32DifferenceTemperature",894,4));
	// Two names share the single byte at 895, so a read or write through either name touches the
	// same storage.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud8DifferenceTemperatureHiRes",895,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud8DifferTemperatureHiRes",895,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16DifferenceTemperature",896,2));
	// The flow fields are not nested: the 4-byte one covers 898 to 901 and the 2-byte one starts
	// at 902.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32Flow",898,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16Flow",902,2));
	// The maximum-value group stores each temperature as a 2-byte value, a 2-byte date and a
	// 4-byte duration. The inlet fields sit at 908, 910 and 912, and the outlet fields at 916, 918
	// and 920.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32MaxOperatingHour",904,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16MaxInletTemp",908,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16MaxInletTempDate",910,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32MaxInletTempDuration",912,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16MaxOutletTemp",916,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16MaxOutletTempDate",918,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32MaxOutletTempDuration",920,4));
	// The heat flow maximum uses a different order: the date at 924 and the duration at 926 come
	// first. The 3-byte value at 930 spans 930 to 932, and the device status word follows at 934.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16MaxHeatFlowDate",924,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32MaxHeatFlowDuration",926,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xMaxHeatFlow",930,3));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DeviceStatus",934,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ChecksumStatisticWater",936,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ChecksumStatisticHeatCo",938,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SystemStateFlag",940,2));
	// R_xDateClock spans 942 to 947 and nests several views. The first byte stands alone, a 5-byte
	// R_UHR_SEC runs from 943 to 947, and inside that a 4-byte clock from 944 to 947 is split into
	// minute, hour and a date word.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDateClock",942,6));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SystemTicker",942,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_UHR_SEC",943,5));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Second",943,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32MBusClock",944,4));
	// R_ui32MBusClock and R_UHR name the same 4 bytes at 944. Those bytes begin with the minute
	// byte at 944 and the hour byte at 945.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_UHR",944,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Minute",944,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Hour",945,1));
	// The date word at 946 is the last two bytes of the clock block. It splits into a day byte at
	// 946 and a month byte at 947, so the block ends at 947.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16Date",946,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Day",946,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Month",947,1));
	// The operating hour counter at 948 starts directly after the 6-byte clock block ends at 947.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32OperatingHourCounter",948,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ErrorDateImp",952,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ErrorDateHeatCool",954,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ErrorCode",956,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16InfoCode",958,2));
	// A single flag byte at 960 comes before the 10-byte system error counter block, which spans
	// 961 to 970.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8InterruptGroupFlags",960,1));
	// The ten entries inside this block take one byte each from 961 to 970. The count of named
	// counters equals the block length: 1 + 1 + 6 group counters + 2 = 10.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSystemErrorCounter",961,10));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WatchdogCounter",961,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8NMICounter",962,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group01ErrLockCount",963,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group01ErrUnLockCount",964,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group02ErrLockCount",965,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group02ErrUnLockCount",966,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group03ErrLockCount",967,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group03ErrUnLockCount",968,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrDALockErrCounter",969,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RfLockErrCounter",970,1));
	// Four single-byte fields fill 971 to 974, and the flag byte at 975 sits just before the
	// warning counter block.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Timer4SetDeviceSeal",971,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SystemCycle",972,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SystemCycleCounter",973,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TestCycleCounter",974,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CalcHandFlags",975,1));
	// R_xWarningCounter covers 976 to 981 and holds the six 1-byte counters that follow, so its
	// length matches the number of counters.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xWarningCounter",976,6));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WarningCounterTvBroken",976,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WarningCounterTvShorted",977,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WarningCounterTrBroken",978,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WarningCounterTrShorted",979,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WarningCounterElecFault",980,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WarningCounterSifRange",981,1));
	// Two status bytes at 982 and 983 bring the offset to 984, where the 2-byte checksum word
	// starts.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8StatusFieldImp",982,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8StatusFieldHeatCool",983,1));
	// A run of 2-byte and 4-byte fields follows without gaps. Words sit at 984 and 986, 4-byte
	// fields at 988 and 992, and then 2-byte words from 996 up to 1006.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ChecksumUserSetup",984,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SoftwareInterruptFlags",986,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32HeatPulsOutWight",988,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32CoolPulsOutWight",992,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TemporaryPassword",996,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifPulsesCurrent",998,2));
	// The three si16 pulse fields sit at 1000, 1002 and 1004, each two bytes wide, matching the 16
	// in their prefix.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16SifPulsCountFourSecons",1000,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16SifPulsCount",1002,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16SifPulsCycle",1004,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifRandomShifter",1006,2));
	// Four 4-byte blocks from 1008 to 1023 each split into a channel 0 word and a channel 1 word,
	// with channel 0 at the lower offset. The mean values sit at 1008, the start values at 1012,
	// the maximum variations at 1016 and the minimum variations at 1020.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSifDacMeanValues",1008,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifChanel0DacMeanValue",1008,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifChanel1DacMeanValue",1010,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSifDacStartValues",1012,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifChanel0DacStartValue",1012,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifChanel1DacStartValue",1014,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSifDacMaxVar",1016,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifDacMaxVar0",1016,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifDacMaxVar1",1018,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSifDacMinVar",1020,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifDacMinVar0",1020,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifDacMinVar1",1022,2));
	// The 2-byte check word at 1024 follows the last DAC block, which ends at 1023.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16MinMaxCheck",1024,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16LastVolMeasureTimeStamp",1026,2));
	// Two spellings name the same 2-byte word at 1028, so either name reads the same two bytes.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16BvLastVolMeasTimeStamp",1028,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16BvLastVolMeasureTimeStamp",1028,2));
	// The display buffers are packed as 4, 2, 4 and 2 bytes from 1030 to 1041. The 2-byte credit
	// counter follows at 1042.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32DisplayBuffer",1030,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DispDateBuffer",1034,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32DispValueBuffer",1036,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16DispCheckSum",1040,2));
	// The low credit counter is a 2-byte word here at 1042, while the matching high byte is
	// registered far away at 1206. The two are separate entries, and no block name covers both.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EmiCreditsCntLow",1042,2));
	// This 4-byte field spans 1044 to 1047, and the 2-byte transmit pointer takes 1048 to 1049.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32DSxxxx",1044,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EmiTxPointer",1048,2));
	// R_xTestEnergy spans 1050 to 1057. It splits into a 4-byte rest part at 1050 and a 4-byte
	// value at 1054, the same rest-then-value order as the energy blocks above but without a low
	// part.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTestEnergy",1050,8));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32TestEnergyRest",1050,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32TestEnergy",1054,4));
	// R_xIrdaStructure spans 26 bytes, from 1058 to 1083. It holds seven 2-byte words from 1058 to
	// 1071, single bytes at 1072 and 1073, a word at 1074, and single bytes from 1076 to 1082.
	// Byte 1083 is covered only by the block name.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xIrdaStructure",1058,26));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaPointerToData",1058,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaHelpPointer",1060,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaTaskBuffer",1062,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaStatemachine",1064,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16AppSelectionTemporary",1066,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16AppTemporaryTimer",1068,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaRamReadAddress",1070,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaRamReadLength",1072,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaChecksum",1073,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaStatusFlagsForMBus",1074,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaStatusFlags",1076,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaRxTxFirstLengthField",1077,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaPrimaryAddress",1078,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh0",1079,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh1",1080,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh2",1081,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh3",1082,1));
	// The 12-byte buffer spans 1084 to 1095, and the 2-byte words after it begin at 1096.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xIrdaBuffer",1084,12));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaPhysicalLayerState",1096,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaLastTARValue",1098,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaFlashCounter",1100,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaTempValue",1102,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaCommunicationCredit",1104,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16IrdaApplicationPointer",1106,2));
	// R_ui16TestCommand at 1108 is split into a state byte at 1108 and a value byte at 1109, so
	// writing the word changes both.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TestCommand",1108,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TestFunctionStates",1108,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TestFunctionValue",1109,1));
	// 2-byte words continue from 1110 through 1132 with no gaps, each starting two bytes after the
	// previous one.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RemainTimne4TestMode",1110,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrImpOfLastCycle",1112,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrRestImp",1114,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrRestImpCycle",1116,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrPulsPeriode",1118,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrImpAufl",1120,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CalcTempsDivisor",1122,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CalcTempsOffest",1124,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16FlowTemperature",1126,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ReturnTemperature",1128,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16FlowTemperatureLimited",1130,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ReturnTemperatureLimited",1132,2));
	// Two 4-byte si32 fields at 1134 and 1138 break the run of words, and the captured value word
	// follows at 1142.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si32TestFlowTemperature",1134,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si32TestReturnTemperature",1138,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CapturedValue",1142,2));
	// R_xTempMeasTimes covers 1144 to 1151 as four 2-byte words: two reference words first, then
	// the T1 and T2 words.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTempMeasTimes",1144,8));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TempMeasRef1",1144,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TempMeasRef2",1146,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TempMeasT1",1148,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TempMeasT2",1150,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16FlowSensorTempNOWA",1152,2));
	// R_xTestVolume is 6 bytes long, from 1154 to 1159. It holds a 2-byte rest part at 1154 and a
	// 4-byte value at 1156, the same rest-then-value order as the test energy block.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTestVolume",1154,6));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TestVolumeRest",1154,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32TestVolume",1156,4));
	// Two 4-byte si32 fields at 1160 and 1164 end at 1167, and single-byte fields start at 1168.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si32WheelImps4Test",1160,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si32KValueXTempDif",1164,4));
	// Six single bytes fill 1168 to 1173. The three MaxShift bytes at 1169 to 1171 are stored
	// apart from the maximum-value fields at 908 to 932.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SystemTimeCounter",1168,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8MaxInletTempShift",1169,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8MaxOutletTempShift",1170,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8MaxHeatFlowShift",1171,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SaveBufferState",1172,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8FunkPara",1173,1));
	// R_xWbInfoStruct spans 1174 to 1179 and holds six single-byte settings, one for each entry
	// that follows.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xWbInfoStruct",1174,6));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WbDaysPerSaison",1174,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WbDays4DelayWbStart",1175,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DaysOfWeekWithoutWB",1176,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WbStartHor",1177,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WbStopHor",1178,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WbTransmitPeriode",1179,1));
	// Four more single bytes at 1180 to 1183 come right after the 6-byte block ends at 1179.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8PulseWaerme",1180,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8PulseKaelte",1181,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TauchHuelseKorrNrL",1182,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TauchHuelseKorrNrH",1183,1));
	// The 8-byte LCD buffer covers 1184 to 1191 and has no named parts. The fields after it resume
	// at 1192.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLCDBuffer",1184,8));
	// From 1192 a long run of single-byte fields follows, each one byte past the previous, up to
	// 1210.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SifStaticCalibState",1192,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SifFlags",1193,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SifActivityState",1194,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SifActivityTimer",1195,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8SifTestdShifter",1196,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TimeStampHCnt",1197,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8NowaTestLevel",1198,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DispBlinkTimer",1199,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DispTimer",1200,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DispFlags",1201,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DispInterpreterSteps",1202,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DispLevel",1203,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DispStep",1204,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DispEditStep",1205,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8EmiCreditsCntHigh",1206,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8EmiStatus",1207,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8EmiState",1208,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RxState",1209,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TxState",1210,1));
	// R_xEmiDate is 3 bytes wide, from 1211 to 1213, with no named parts. The next byte field is
	// at 1214.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xEmiDate",1211,3));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8EmiRxPointer",1214,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8EmiFlags",1215,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8EmiErrorMessage",1216,1));
	// The Imp1 and Imp2 rest bytes sit at 1217 and 1218. As in the other Imp pairs, Imp1 takes the
	// lower offset.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud8RestValueImp1",1217,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud8RestValueImp2",1218,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaTransmitByte",1219,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaTransmitCount",1220,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaTransmitBytesToSend",1221,1));
	// Two spellings name the same byte at 1222.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaPhysicalLayerStatusByte",1222,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaPhysLayerStatusByte",1222,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaBitcount",1223,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8IrdaSessionTimeout",1224,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaReceiveTransmitByte",1225,1));
	// The receive byte and the transmit byte share the single byte at 1226, so a write under
	// either name overwrites the other.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8PhysicalLayerReceiveByte",1226,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8PhysicalLayerTransmitByte",1226,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DataLinkStatus",1227,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrdaSavedRxLengthField",1228,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8AddressedDeviceIndex",1229,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IrDAKeyReadTimer",1230,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8PrTestState",1231,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8PrPruefpulseFlags",1232,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TestModeTimeoutCounter",1233,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RfTelegramCount",1234,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SingleMeasureState",1235,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8GlobalMeasureState",1236,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TepmMessStatus",1237,1));
	// R_xTastePhysicalLayer covers 1238 to 1241. The V-suffixed names alias the first two bytes:
	// R_ui8TaState and R_ui8TaStateV both point at 1238, and both timer names point at 1239. The H
	// pair takes 1240 and 1241.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTastePhysicalLayer",1238,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TaState",1238,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TaStateV",1238,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TaTimer",1239,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TaTimerV",1239,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TaStateH",1240,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TaTimerH",1241,1));
	// R_xStateImpAndPinContact covers 1242 to 1245 as four single-byte states.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xStateImpAndPinContact",1242,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8StateImp1",1242,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8StateImp2",1243,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8StatePinContactBat",1244,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8StatePinContactPara",1245,1));
	// R_xCommunicationBuffer spans 206 bytes, from 1246 to 1451, and each entry after it up to the
	// stack word lies inside it. These are eight CRC words from 1246 to 1261, an 80-byte buffer
	// from 1262 to 1341, a 16-byte block from 1346 to 1361 and a 12-byte block from 1362 to 1373.
	// Bytes 1342 to 1345 and 1374 to 1451 are named only by the block.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xCommunicationBuffer",1246,206));
	// The CRC words are 2 bytes apart, so word n sits at 1246 + 2n. For n = 7 that gives 1260.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CRC0",1246,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CRC1",1248,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CRC2",1250,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CRC3",1252,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CRC4",1254,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CRC5",1256,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CRC6",1258,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CRC7",1260,2));
	// R_ui16CRCX is a second name for the word at 1260 that R_ui16CRC7 already uses.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CRCX",1260,2));
	// The 80-byte buffer ends at 1341, and the next entry starts at 1346.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRFTransmitBuffer",1262,80));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xAESRoundKey",1346,16));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xAESHelpMatrix",1362,12));
	// This word at 1454 lies just past the communication buffer's end at 1451. It is the last
	// entry below 4096.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16FirstWordInStack",1454,2));
	// Offsets jump from 1455 to 4096 here. Four names, R_ud32MBusFabNr, R_ud32SerialnumberCh0,
	// R_FABNR and R_IDNR, describe the same 4 bytes from 4096 to 4099.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32MBusFabNr",4096,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32SerialnumberCh0",4096,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_FABNR",4096,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_IDNR",4096,4));
	// The second serial number and the production number are 4 bytes each, at 4100 and 4104. The
	// 6-byte block at 4108 ends at 4113.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32SerialnumberCh1",4100,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32ProductionNumber",4104,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xAlbatrosID",4108,6));
	// This 5-byte item code block spans 4114 to 4118, which leaves 4119 for the 1-byte hardware
	// version.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDeviceItemCodeNumber",4114,5));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8HardwareVersion",4119,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud8ProductionStep",4120,1));
	// R_ud8FailNr and R_ui8FailNr both name the byte at 4121; only the type prefix differs.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud8FailNr",4121,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8FailNr",4121,1));
	// The 2-byte checksum at 4122 is followed by threshold fields of 4, 2, 2 and 4 bytes from 4124
	// to 4135.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ChecksumMetrology",4122,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32ThresFlow4MaxDuration",4124,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16ThresFloTemp4MaxDuration",4128,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16ThresRetTemp4MaxDuration",4130,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32MaxOperatHourReloadVal",4132,4));
	// R_xSifRegulationValues spans 14 bytes, from 4136 to 4149, as seven 2-byte words: five si16
	// fields and two ui16 fields.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSifRegulationValues",4136,14));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16HystP",4136,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16HystN",4138,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16Watch",4140,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16ShiftUp",4142,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16ShiftDown",4144,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifDacMittelwertMax",4146,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifDacMittelwertMin",4148,2));
	// Seven 2-byte words fill 4150 to 4163 between the regulation block and the medium bytes at
	// 4164.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DispSignatureProducerKey",4150,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16DeltaThetaThresHeat",4152,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16DeltaThetaThresCool",4154,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16HeatThresholdValue",4156,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16ColdThresholdValue",4158,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrImpLimitEn",4160,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrImpLimitVol",4162,2));
	// Two medium bytes at 4164 and 4165 sit right before the VIF block at 4166.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8MediumHeat",4164,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8MediumCold",4165,1));
	// R_xVIFs spans 8 bytes, from 4166 to 4173. The cold meter and heat meter bytes share 4166,
	// and the remaining seven entries take 4167 to 4173, so nine names cover eight bytes.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xVIFs",4166,8));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFColdMeter",4166,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFHeatMeter",4166,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFVolume",4167,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFWaterMeter01",4168,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFWaterMeter02",4169,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFTestEnergy",4170,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFTestVolume",4171,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFFlow",4172,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFPower",4173,1));
	// A single reference byte at 4174 separates the VIF block from the display unit block.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SystemCycleReference",4174,1));
	// R_xDisplayUnit spans 4175 to 4186 as twelve single-byte unit fields, one for each entry that
	// follows. The last unit byte at 4186 is the end of the block.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDisplayUnit",4175,12));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CEnUnit1",4175,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CEnUnit2",4176,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CEnUnit3",4177,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CEnUnit4",4178,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CEnUnithr1",4179,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CEnUnithr2",4180,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CEnUnitpr1",4181,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CEnUnitpr2",4182,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CVolUnitHeatCool",4183,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CVolUnitHeatCoolpr",4184,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CPowUnit",4185,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CFlowUnit",4186,1));
	// This high budget byte at 4187 is followed by a 6-byte configuration block from 4188 to 4193
	// with no named parts.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8EmiCreditsBudgetHigh",4187,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xErrorCounterConfiguration",4188,6));
	// These two 1-byte fields at 4194 and 4195 are separate from R_ui16PrImpAufl at 1120, which is
	// a single 2-byte word under a similar name.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8PrImpAuflEn",4194,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8PrImpAuflVol",4195,1));
	// R_xSolarIndex covers 20 bytes, from 4196 to 4215: ten E bytes first, then ten D bytes, with
	// the number in the name rising in steps of 5 from 25 to 70. The E byte for number s sits at
	// 4196 + (s − 25) / 5, which gives 4205 for 70. The D group adds 10, which gives 4215 for D70.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSolarIndex",4196,20));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_E25",4196,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_E30",4197,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_E35",4198,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_E40",4199,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_E45",4200,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_E50",4201,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_E55",4202,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_E60",4203,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_E65",4204,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_E70",4205,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_D25",4206,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_D30",4207,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_D35",4208,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_D40",4209,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_D45",4210,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_D50",4211,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_D55",4212,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_D60",4213,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_D65",4214,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_D70",4215,1));
	// After the solar block ends at 4215 come a configuration word at 4216, a 4-byte ratio at 4218
	// and a checksum word at 4222.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DeviceConfiguration",4216,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32WheelRatio",4218,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ChecksumDeviceSetupFlash",4222,2));
	// R_xTempCalibAll spans 34 bytes, from 4224 to 4257, and nests three levels. First comes an
	// 18-byte block at 4224, made of a 16-byte sensor block plus a 2-byte block at 4240. Then come
	// a 12-byte block at 4242 and a 4-byte offset block at 4254. Since 18 + 12 + 4 = 34, the inner
	// blocks fill the outer one exactly.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTempCalibAll",4224,34));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTempCalibPhys",4224,18));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTempCalibSensors",4224,16));
	// Each sensor block is 8 bytes: three 2-byte words followed by two single bytes, since 2 + 2 +
	// 2 + 1 + 1 = 8. Sensor 1 covers 4224 to 4231.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTempCalibSensor1",4224,8));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CiLo1",4224,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DiLo1",4226,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EiLo1",4228,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CiHi1",4230,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DiHi1",4231,1));
	// Sensor 2 repeats the 8-byte layout at 4232 to 4239, which closes the 16-byte sensor block.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTempCalibSensor2",4232,8));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CiLo2",4232,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DiLo2",4234,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EiLo2",4236,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CiHi2",4238,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DiHi2",4239,1));
	// This 2-byte block at 4240 splits into two single bytes and, together with the 16-byte sensor
	// block, makes up the 18-byte block.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTempCalibTempComp",4240,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TkOffset",4240,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TkSteilheit",4241,1));
	// The 12-byte block at 4242 holds two 6-byte sensor groups of three si16 words each, at 4242
	// and 4248.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTempDokuSensors",4242,12));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTempDokuSensor1",4242,6));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16DeltaR01",4242,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16DeltaA1",4244,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16DeltaB1",4246,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTempDokuSensor2",4248,6));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16DeltaR02",4248,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16DeltaA2",4250,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16DeltaB2",4252,2));
	// The 4-byte offset block at 4254 holds two si16 words and ends at 4257, the last byte of the
	// 34-byte calibration block.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTempDokuOffsets",4254,4));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16TempOffset1",4254,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16TempOffset2",4256,2));
	// R_xFlowCalibrationAll spans 54 bytes, from 4258 to 4311: a 28-byte block at 4258 followed by
	// a 26-byte block at 4286, and 28 + 26 = 54.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xFlowCalibrationAll",4258,54));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xFlowCalibration",4258,28));
	// R_QK0_BL28 names the same 28 bytes as R_xFlowCalibration. Inside, ten 2-byte QK words take
	// 20 bytes from 4258 to 4277, and four more words from 4278 to 4285 make up the other 8.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_QK0_BL28",4258,28));
	// The QK words are 2 bytes apart, so QKn sits at 4258 + 2n; QK9 is at 4276.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK0",4258,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK1",4260,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK2",4262,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK3",4264,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK4",4266,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK5",4268,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK6",4270,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK7",4272,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK8",4274,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK9",4276,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16Qhi",4278,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16Qlo",4280,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16Vnorm",4282,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16Qnorm",4284,2));
	// R_xFlowTempCalibration spans 26 bytes, from 4286 to 4311. It holds two 2-byte words (4
	// bytes) followed by 22 si8 bytes: an Alpha and a Betha byte for each of QK0 to QK9, plus the
	// shift pair. Since 4 + 22 = 26, these fill the block.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xFlowTempCalibration",4286,26));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TkTemplo",4286,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TkTemphi",4288,2));
	// The Alpha byte for QKn sits at 4290 + 2n, with the Betha byte one higher. For n = 9 that
	// gives 4308 and 4309, which leaves 4310 and 4311 for the shift pair.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK0Alpha",4290,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK0Betha",4291,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK1Alpha",4292,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK1Betha",4293,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK2Alpha",4294,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK2Betha",4295,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK3Alpha",4296,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK3Betha",4297,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK4Alpha",4298,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK4Betha",4299,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK5Alpha",4300,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK5Betha",4301,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK6Alpha",4302,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK6Betha",4303,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK7Alpha",4304,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK7Betha",4305,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK8Alpha",4306,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK8Betha",4307,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK9Alpha",4308,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQK9Betha",4309,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQShiftAlpha",4310,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TkQShiftBetha",4311,1));
	// R_xSifActivityControlValues spans 22 bytes, from 4312 to 4333, as eleven 2-byte words. Six
	// CTL4 words run from 4312 to 4322 and five pulse limits from 4324 to 4332.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSifActivityControlValues",4312,22));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifCTL4ValIdle",4312,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifCTL4ValSlow",4314,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifCTL4ValMidle",4316,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifCTL4ValFast",4318,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifCTL4ValPruef",4320,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifCTL4ValKalib",4322,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifActivityMaxPulses2",4324,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifActivityMaxPulses4",4326,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifActivityMinPulses2",4328,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifActivityMinPulses4",4330,2));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SifActivityMinPulses6",4332,2));
	// The 16-byte article number block covers 4334 to 4349 with no named parts. The checksum word
	// at 4350 is the last entry below 32768.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xArtikelNummerQheat5",4334,16));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ChecksumCalibrationData",4350,2));
	// Offsets jump again to 32768, where a 2-byte checksum word is followed by the version data
	// block at 32770.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ChecksumDeviceFlash",32768,2));
	// R_xDeviceVersionData spans 21 bytes, from 32770 to 32790. It holds an 11-byte serial block,
	// single bytes at 32781 and 32782, a 6-byte block at 32783 and a 2-byte block at 32789, since
	// 11 + 1 + 1 + 6 + 2 = 21.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDeviceVersionData",32770,21));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDeviceSerialData",32770,11));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SoftwareVer",32781,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SoftwareRevision",32782,1));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSubVersionVersion",32783,6));
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xHardwareVersion",32789,2));
	// The manufacture code word at 32792 lies outside the 21-byte version block, which ends at
	// 32790.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ManufactureCode",32792,2));
	// After a jump to 33142 come a 1-byte version field, a 12-byte table covering 33144 to 33155
	// and a last single byte at 33156.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8MBusSoftwareVersion",33142,1));
	// The table has no named parts, so its 12 bytes from 33144 to 33155 can only be reached as a
	// whole through this name.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_DayOfMonthTable",33144,12));
	// This byte at 33156 is the highest offset in the map and the last Add call.
	Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8NowaToolversion",33156,1));
}

        #endregion

        #region Public Members

        /// <summary>
        /// Gets the memory read description.
        /// </summary>
        /// <value>The memory read description.</value>
        public override global::Taldetec.Plugins.Device.ReadDescriptionCollection ReadDescription
        {
            // The getter returns the same instance on every call, created by the field initializer
            // below. C# runs field initializers before any base constructor, so the value is
            // already set even if a base constructor reads this property.
            get { return _readDescription; }
        }
        
        /// <summary>
        /// The _memory read description
        /// </summary>
        private global::Taldetec.Plugins.Device.ReadDescriptionCollection _readDescription = new global::Taldetec.Plugins.Device.heat.Memory.Heat5BasicReadDescriptionV2();

        #endregion
    }
}
