/*
 * Builds a fixed table of named memory regions and pairs it with one read-description object. Each
 * entry gives a name, a start offset and a byte count. Consecutive entries bear that reading out:
 * 0x214 with 4 bytes is followed by 0x218. The offsets fall in three separate bands: 0x200 to
 * 0x5AF, 0x1000 to 0x10FF, and 0x8000 upward. Block entries are listed first, and their span
 * covers the smaller entries right after them. Some names share one start and size, so the same
 * bytes can appear under two or more names.
 */
namespace Taldetec.Plugins.Device.heat.Memory
{
    using Taldetec.Plugins.Device.Memory;

    /// <summary>
    /// Derives from the base allocation type and fills in only its two overridable members: the
    /// list of regions and the read-description object.
    /// </summary>
    public class Heat5BasicMemoryAllocationV1R1012 : Heat5BasicMemoryAllocationFix
    {
        /// <summary>
        /// Hands every region to the inherited Add in one fixed order, one call per name, reading
        /// no input and keeping no state of its own. Overlaps are not checked here. A block and its
        /// parts, or two names for one field, are written simply as entries with overlapping
        /// positions. Positions are written sometimes in decimal and sometimes in hex, so convert
        /// before comparing neighbours. Anyone inserting or resizing an entry has to shift every
        /// later part of the same block by hand, and the block's own size with it.
        /// </summary>
        protected override void AddMemoryAllocation()
        {
            // Sixteen bytes, 0x200 through 0x20F. The next entry starts at 0x210, directly after
            // it.
            Add(new MemoryAllocatorDescription("R_xAESKey", 0x200, 0x10));
            // A 4-byte block over 0x210 to 0x213. It covers the two 2-byte entries that follow it:
            // 0x210 and 530, which is 0x212.
            Add(new MemoryAllocatorDescription("R_xAutorisation", 0x210, 4));
            Add(new MemoryAllocatorDescription("R_ui16UserID", 0x210, 2));
            Add(new MemoryAllocatorDescription("R_ui16UserPassword", 530, 2));
            // Two 4-byte values back to back: 0x214 + 4 = 0x218. Most of the list follows this
            // start-plus-size rule to find the next position.
            Add(new MemoryAllocatorDescription("R_ud32CurrentValueImp1", 0x214, 4));
            Add(new MemoryAllocatorDescription("R_ud32CurrentValueImp2", 0x218, 4));
            // 540 is 0x21C. The 60-byte block holds fifteen 4-byte entries, listed from 15 down to
            // 01. Entry 15 therefore sits at the lowest position, 0x21C, and entry 01 at 0x21C +
            // 14 × 4 = 0x254. The block ends at 0x257, so the next block starts at 600, which is
            // 0x258.
            Add(new MemoryAllocatorDescription("R_xLastMonthValuesImp1", 540, 60));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue15Imp1", 540, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue14Imp1", 0x220, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue13Imp1", 0x224, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue12Imp1", 0x228, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue11Imp1", 0x22c, 4));
            // 560 is 0x230, which fits between 0x22C and 0x234 in the 4-byte steps.
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue10Imp1", 560, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue09Imp1", 0x234, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue08Imp1", 0x238, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue07Imp1", 0x23c, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue06Imp1", 0x240, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue05Imp1", 580, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue04Imp1", 0x248, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue03Imp1", 0x24c, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue02Imp1", 0x250, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue01Imp1", 0x254, 4));
            // 600 is 0x258, directly after the previous 60-byte block. Same layout: entry 15 at
            // 0x258, entry 01 at 0x290, and 640 (0x280) is entry 05.
            Add(new MemoryAllocatorDescription("R_xLastMonthValuesImp2", 600, 60));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue15Imp2", 600, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue14Imp2", 0x25c, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue13Imp2", 0x260, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue12Imp2", 0x264, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue11Imp2", 0x268, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue10Imp2", 0x26c, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue09Imp2", 0x270, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue08Imp2", 0x274, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue07Imp2", 0x278, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue06Imp2", 0x27c, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue05Imp2", 640, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue04Imp2", 0x284, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue03Imp2", 0x288, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue02Imp2", 0x28c, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue01Imp2", 0x290, 4));
            // 660 is 0x294, just past entry 01 of the previous block (0x290 + 4).
            Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueImp1", 660, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueImp2", 0x298, 4));
            Add(new MemoryAllocatorDescription("R_ui16CutOffDate", 0x29c, 2));
            Add(new MemoryAllocatorDescription("R_ui16DispLevelMaskPara", 0x29e, 2));
            Add(new MemoryAllocatorDescription("R_ui16DispIdleMask", 0x2a0, 2));
            // The 4-byte values at 0x2A2, 0x2A6 and 0x2AA start on even positions. The run of
            // single bytes from 0x2AE then leaves later entries on odd positions such as 0x2BB. No
            // alignment rule holds across this table.
            Add(new MemoryAllocatorDescription("R_ud32SerialnumberImp1", 0x2a2, 4));
            Add(new MemoryAllocatorDescription("R_ud32SerialnumberImp2", 0x2a6, 4));
            Add(new MemoryAllocatorDescription("R_ud32CustomerLocation", 0x2aa, 4));
            // One byte per entry from 0x2AE through 0x2BA, thirteen entries in a row.
            Add(new MemoryAllocatorDescription("R_ui8DeviceSetup", 0x2ae, 1));
            Add(new MemoryAllocatorDescription("R_ui8BusAddressHeat", 0x2af, 1));
            Add(new MemoryAllocatorDescription("R_ui8BusAddressCold", 0x2b0, 1));
            Add(new MemoryAllocatorDescription("R_ui8BusAddressImp1", 0x2b1, 1));
            Add(new MemoryAllocatorDescription("R_ui8BusAddressImp2", 0x2b2, 1));
            Add(new MemoryAllocatorDescription("R_ud8SolRatio", 0x2b3, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispTimeout", 0x2b4, 1));
            Add(new MemoryAllocatorDescription("R_ui8IdleTimeoutBlank", 0x2b5, 1));
            Add(new MemoryAllocatorDescription("R_ui8IdleTimeoutDraw", 0x2b6, 1));
            Add(new MemoryAllocatorDescription("R_ui8VolUnit1", 0x2b7, 1));
            Add(new MemoryAllocatorDescription("R_ui8VolUnit2", 0x2b8, 1));
            Add(new MemoryAllocatorDescription("R_ui8MediumImp1", 0x2b9, 1));
            Add(new MemoryAllocatorDescription("R_ui8MediumImp2", 0x2ba, 1));
            // Two 3-byte regions: 0x2BB to 0x2BD and 0x2BE to 0x2C0. Nothing is listed at 0x2C1,
            // and the next block starts at 0x2C2, so entries do not always touch.
            Add(new MemoryAllocatorDescription("R_xRatioImp1", 0x2bb, 3));
            Add(new MemoryAllocatorDescription("R_xRatioImp2", 0x2be, 3));
            // Ten-byte block split into three parts: 4 bytes at 0x2C2, 2 bytes at 710 (0x2C6) and
            // 4 bytes at 0x2C8. 4 + 2 + 4 = 10, ending at 0x2CB. Changing one part's size moves
            // the later parts and must still add up to the block size.
            Add(new MemoryAllocatorDescription("R_xEnergyValueHeat", 0x2c2, 10));
            Add(new MemoryAllocatorDescription("R_ui32EnergyValueHeatRest", 0x2c2, 4));
            Add(new MemoryAllocatorDescription("R_ud16EnergyValueHeatLow", 710, 2));
            Add(new MemoryAllocatorDescription("R_ud32EnergyValueHeatHigh", 0x2c8, 4));
            // Same 4 + 2 + 4 split starting at 0x2CC, with 720 (0x2D0) as the 2-byte part. The
            // block ends at 0x2D5.
            Add(new MemoryAllocatorDescription("R_xEnergyValueCold", 0x2cc, 10));
            Add(new MemoryAllocatorDescription("R_ui32EnergyValueColdRest", 0x2cc, 4));
            Add(new MemoryAllocatorDescription("R_ud16EnergyValueColdLow", 720, 2));
            Add(new MemoryAllocatorDescription("R_ud32EnergyValueColdHigh", 0x2d2, 4));
            // Eight-byte block: 2 bytes at 0x2D6, 2 bytes at 0x2D8 and 4 bytes at 730 (0x2DA),
            // ending at 0x2DD.
            Add(new MemoryAllocatorDescription("R_xCumVolumeCold", 0x2d6, 8));
            Add(new MemoryAllocatorDescription("R_ui16CumVolumeColdRest", 0x2d6, 2));
            Add(new MemoryAllocatorDescription("R_ud16CumVolumeColdLow", 0x2d8, 2));
            Add(new MemoryAllocatorDescription("R_ud32CumVolumeColdHigh", 730, 4));
            // Same 2 + 2 + 4 layout at 0x2DE. It ends at 0x2E5, so the next entry starts at 0x2E6.
            Add(new MemoryAllocatorDescription("R_xCumVolumeHeat", 0x2de, 8));
            Add(new MemoryAllocatorDescription("R_ui16CumVolumeHeatRest", 0x2de, 2));
            Add(new MemoryAllocatorDescription("R_ud16CumVolumeHeatLow", 0x2e0, 2));
            Add(new MemoryAllocatorDescription("R_ud32CumVolumeHeatHigh", 0x2e2, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastCutOffVolumeHeatHigh", 0x2e6, 4));
            Add(new MemoryAllocatorDescription("R_ui16DateLastCutOff", 0x2ea, 2));
            Add(new MemoryAllocatorDescription("R_ui16DateLastMonthend", 0x2ec, 2));
            // 750 is 0x2EE, directly after the 2-byte entry at 0x2EC. Same fifteen-by-four layout
            // as the earlier month blocks: entry 15 at 0x2EE, entry 01 at 0x326. The decimal 770
            // and 790 inside it are 0x302 and 0x316.
            Add(new MemoryAllocatorDescription("R_xLastMonthValuesHeat", 750, 60));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat15", 750, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat14", 0x2f2, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat13", 0x2f6, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat12", 0x2fa, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat11", 0x2fe, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat10", 770, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat09", 0x306, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat08", 0x30a, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat07", 0x30e, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat06", 0x312, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat05", 790, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat04", 0x31a, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat03", 0x31e, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat02", 0x322, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat01", 0x326, 4));
            // 810 is 0x32A, which is 750 + 60, so this block follows the previous one without a
            // gap. Entry 01 at 0x362 ends at 0x365. The decimal 830 and 850 inside it are 0x33E
            // and 0x352.
            Add(new MemoryAllocatorDescription("R_xLastMonthValuesCold", 810, 60));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold15", 810, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold14", 0x32e, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold13", 0x332, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold12", 0x336, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold11", 0x33a, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold10", 830, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold09", 0x342, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold08", 0x346, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold07", 0x34a, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold06", 0x34e, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold05", 850, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold04", 0x356, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold03", 0x35a, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold02", 0x35e, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold01", 0x362, 4));
            // 870 is 0x366, right after the 60-byte block above ends.
            Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueCold", 870, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueHeat", 0x36a, 4));
            // Two separate 4-byte regions at 0x36E and 0x372, despite their near-identical names.
            Add(new MemoryAllocatorDescription("R_ui32EnergyPower", 0x36e, 4));
            Add(new MemoryAllocatorDescription("R_ud32EnergyPower", 0x372, 4));
            // A 4-byte region, 0x376 to 0x379, whose last three bytes are also listed on their
            // own: one byte at 0x377 and two bytes at 0x378. The 4-byte entry spans both smaller
            // ones.
            Add(new MemoryAllocatorDescription("R_ud32FlowTemperature", 0x376, 4));
            Add(new MemoryAllocatorDescription("R_ud8FlowTemperatureHiRes", 0x377, 1));
            Add(new MemoryAllocatorDescription("R_ud16FlowTemperature", 0x378, 2));
            // 890 is 0x37A. Same nesting: 4 bytes from 0x37A, one byte at 0x37B, two bytes at
            // 0x37C.
            Add(new MemoryAllocatorDescription("R_ud32ReturnFlowTemperature", 890, 4));
            Add(new MemoryAllocatorDescription("R_ud8ReturnTemperatureHiRes", 0x37b, 1));
            Add(new MemoryAllocatorDescription("R_ud16ReturnTemperature", 0x37c, 2));
            // Same 4/1/2 nesting from 0x37E to 0x381. Here the one-byte position 0x37F carries two
            // names.
            Add(new MemoryAllocatorDescription("R_ud32DifferenceTemperature", 0x37e, 4));
            Add(new MemoryAllocatorDescription("R_ud8DifferenceTemperatureHiRes", 0x37f, 1));
            Add(new MemoryAllocatorDescription("R_ud8DifferTemperatureHiRes", 0x37f, 1));
            Add(new MemoryAllocatorDescription("R_ud16DifferenceTemperature", 0x380, 2));
            // Four bytes, 0x382 to 0x385. This does not overlap the 2-byte entry at 0x386.
            Add(new MemoryAllocatorDescription("R_ud32Flow", 0x382, 4));
            Add(new MemoryAllocatorDescription("R_si16Flow", 0x386, 2));
            Add(new MemoryAllocatorDescription("R_ud16MaxInletTemp", 0x388, 2));
            Add(new MemoryAllocatorDescription("R_ui16MaxInletTempDate", 0x38a, 2));
            Add(new MemoryAllocatorDescription("R_ud32MaxInletTempDuration", 0x38c, 4));
            Add(new MemoryAllocatorDescription("R_ud16MaxOutletTemp", 0x390, 2));
            Add(new MemoryAllocatorDescription("R_ui16MaxOutletTempDate", 0x392, 2));
            Add(new MemoryAllocatorDescription("R_ud32MaxOutletTempDuration", 0x394, 4));
            // 920 is 0x398, the 2 bytes after the 4-byte entry at 0x394.
            Add(new MemoryAllocatorDescription("R_ui16MaxHeatFlowDate", 920, 2));
            Add(new MemoryAllocatorDescription("R_ud32MaxHeatFlowDuration", 0x39a, 4));
            // Three bytes, 0x39E to 0x3A0. Position 0x3A1 has no name before the next entry at
            // 0x3A2.
            Add(new MemoryAllocatorDescription("R_xMaxHeatFlow", 0x39e, 3));
            Add(new MemoryAllocatorDescription("R_ui16DeviceStatus", 0x3a2, 2));
            Add(new MemoryAllocatorDescription("R_ui16ChecksumStatisticWater", 0x3a4, 2));
            Add(new MemoryAllocatorDescription("R_ui16ChecksumStatisticHeatCo", 0x3a6, 2));
            Add(new MemoryAllocatorDescription("R_ui16SystemStateFlag", 0x3a8, 2));
            // Six-byte block, 0x3AA to 0x3AF, with nested names. It holds one byte at 0x3AA and a
            // 5-byte span from 0x3AB that starts with a one-byte entry. Inside that span, 940
            // (0x3AC) is a 4-byte region under two names. That region is split into single bytes
            // at 0x3AC and 0x3AD and a 2-byte entry at 0x3AE, which is itself split into 0x3AE and
            // 0x3AF. Every nested entry ends at or before 0x3AF.
            Add(new MemoryAllocatorDescription("R_xDateClock", 0x3aa, 6));
            Add(new MemoryAllocatorDescription("R_ui8SystemTicker", 0x3aa, 1));
            Add(new MemoryAllocatorDescription("R_UHR_SEC", 0x3ab, 5));
            Add(new MemoryAllocatorDescription("R_ui8Second", 0x3ab, 1));
            Add(new MemoryAllocatorDescription("R_ui32MBusClock", 940, 4));
            Add(new MemoryAllocatorDescription("R_UHR", 940, 4));
            Add(new MemoryAllocatorDescription("R_ui8Minute", 940, 1));
            Add(new MemoryAllocatorDescription("R_ui8Hour", 0x3ad, 1));
            Add(new MemoryAllocatorDescription("R_ui16Date", 0x3ae, 2));
            Add(new MemoryAllocatorDescription("R_ui8Day", 0x3ae, 1));
            Add(new MemoryAllocatorDescription("R_ui8Month", 0x3af, 1));
            Add(new MemoryAllocatorDescription("R_ud32OperatingHourCounter", 0x3b0, 4));
            Add(new MemoryAllocatorDescription("R_ui16ErrorDateImp", 0x3b4, 2));
            // 950 is 0x3B6, following the 2-byte entry at 0x3B4.
            Add(new MemoryAllocatorDescription("R_ui16ErrorDateHeatCool", 950, 2));
            Add(new MemoryAllocatorDescription("R_ui16ErrorCode", 0x3b8, 2));
            Add(new MemoryAllocatorDescription("R_ui16InfoCode", 0x3ba, 2));
            Add(new MemoryAllocatorDescription("R_ui8InterruptGroupFlags", 0x3bc, 1));
            // Ten-byte block, 0x3BD to 0x3C6. It holds exactly the ten one-byte counters listed
            // after it. 960 is 0x3C0, the fourth of them.
            Add(new MemoryAllocatorDescription("R_xSystemErrorCounter", 0x3bd, 10));
            Add(new MemoryAllocatorDescription("R_ui8WatchdogCounter", 0x3bd, 1));
            Add(new MemoryAllocatorDescription("R_ui8NMICounter", 0x3be, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group01ErrLockCount", 0x3bf, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group01ErrUnLockCount", 960, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group02ErrLockCount", 0x3c1, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group02ErrUnLockCount", 0x3c2, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group03ErrLockCount", 0x3c3, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group03ErrUnLockCount", 0x3c4, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrDALockErrCounter", 0x3c5, 1));
            Add(new MemoryAllocatorDescription("R_ui8RfLockErrCounter", 0x3c6, 1));
            Add(new MemoryAllocatorDescription("R_ui8SystemCycle", 0x3c7, 1));
            Add(new MemoryAllocatorDescription("R_ui8SystemCycleCounter", 0x3c8, 1));
            Add(new MemoryAllocatorDescription("R_ui8TestCycleCounter", 0x3c9, 1));
            // 970 is 0x3CA, the byte just before the 6-byte block at 0x3CB.
            Add(new MemoryAllocatorDescription("R_ui8CalcHandFlags", 970, 1));
            // Six bytes, 0x3CB to 0x3D0, one per one-byte counter that follows.
            Add(new MemoryAllocatorDescription("R_xWarningCounter", 0x3cb, 6));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterTvBroken", 0x3cb, 1));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterTvShorted", 0x3cc, 1));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterTrBroken", 0x3cd, 1));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterTrShorted", 0x3ce, 1));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterElecFault", 0x3cf, 1));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterSifRange", 0x3d0, 1));
            Add(new MemoryAllocatorDescription("R_ui8StatusFieldImp", 0x3d1, 1));
            Add(new MemoryAllocatorDescription("R_ui8StatusFieldHeatCool", 0x3d2, 1));
            // 980 is 0x3D4. Position 0x3D3 is not listed, so this 2-byte entry starts on an even
            // position after the odd byte at 0x3D2.
            Add(new MemoryAllocatorDescription("R_ui16ChecksumUserSetup", 980, 2));
            Add(new MemoryAllocatorDescription("R_ui16SoftwareInterruptFlags", 0x3d6, 2));
            Add(new MemoryAllocatorDescription("R_ud32MaxOperatingHour", 0x3d8, 4));
            Add(new MemoryAllocatorDescription("R_ud32HeatPulsOutWight", 0x3dc, 4));
            Add(new MemoryAllocatorDescription("R_ud32CoolPulsOutWight", 0x3e0, 4));
            Add(new MemoryAllocatorDescription("R_ui16TemporaryPassword", 0x3e4, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifPulsesCurrent", 0x3e6, 2));
            Add(new MemoryAllocatorDescription("R_si16SifPulsCountFourSecons", 0x3e8, 2));
            Add(new MemoryAllocatorDescription("R_si16SifPulsCount", 0x3ea, 2));
            Add(new MemoryAllocatorDescription("R_si16SifPulsCycle", 0x3ec, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifRandomShifter", 0x3ee, 2));
            // Four 4-byte blocks from 0x3F0 to 0x3FF. Each is split into two 2-byte halves, at its
            // start and at start + 2.
            Add(new MemoryAllocatorDescription("R_xSifDacMeanValues", 0x3f0, 4));
            Add(new MemoryAllocatorDescription("R_ui16SifChanel0DacMeanValue", 0x3f0, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifChanel1DacMeanValue", 0x3f2, 2));
            Add(new MemoryAllocatorDescription("R_xSifDacStartValues", 0x3f4, 4));
            Add(new MemoryAllocatorDescription("R_ui16SifChanel0DacStartValue", 0x3f4, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifChanel1DacStartValue", 0x3f6, 2));
            Add(new MemoryAllocatorDescription("R_xSifDacMaxVar", 0x3f8, 4));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMaxVar0", 0x3f8, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMaxVar1", 0x3fa, 2));
            Add(new MemoryAllocatorDescription("R_xSifDacMinVar", 0x3fc, 4));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMinVar0", 0x3fc, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMinVar1", 0x3fe, 2));
            Add(new MemoryAllocatorDescription("R_ui16MinMaxCheck", 0x400, 2));
            Add(new MemoryAllocatorDescription("R_ui16LastVolMeasureTimeStamp", 0x402, 2));
            // Same start and size as the line above: two names for the 2 bytes at 0x404.
            Add(new MemoryAllocatorDescription("R_ui16BvLastVolMeasTimeStamp", 0x404, 2));
            Add(new MemoryAllocatorDescription("R_ui16BvLastVolMeasureTimeStamp", 0x404, 2));
            Add(new MemoryAllocatorDescription("R_ui32DisplayBuffer", 0x406, 4));
            Add(new MemoryAllocatorDescription("R_ui16DispDateBuffer", 0x40a, 2));
            Add(new MemoryAllocatorDescription("R_ud32DispValueBuffer", 0x40c, 4));
            Add(new MemoryAllocatorDescription("R_ud16DispCheckSum", 0x410, 2));
            Add(new MemoryAllocatorDescription("R_ui16EmiCreditsCntLow", 0x412, 2));
            Add(new MemoryAllocatorDescription("R_ui32DSxxxx", 0x414, 4));
            Add(new MemoryAllocatorDescription("R_ui16EmiTxPointer", 0x418, 2));
            // Eight-byte block at 0x41A: a 4-byte part at 0x41A and a 4-byte part at 0x41E.
            Add(new MemoryAllocatorDescription("R_xTestEnergy", 0x41a, 8));
            Add(new MemoryAllocatorDescription("R_ui32TestEnergyRest", 0x41a, 4));
            Add(new MemoryAllocatorDescription("R_ud32TestEnergy", 0x41e, 4));
            // 0x1A is 26 bytes, so this block spans 0x422 to 0x43B. The entries after it fill
            // 0x422 through 0x43A. The last byte, 0x43B, has no name of its own, and the 12-byte
            // block at 0x43C follows.
            Add(new MemoryAllocatorDescription("R_xIrdaStructure", 0x422, 0x1a));
            Add(new MemoryAllocatorDescription("R_ui16IrdaPointerToData", 0x422, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaHelpPointer", 0x424, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaTaskBuffer", 0x426, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaStatemachine", 0x428, 2));
            Add(new MemoryAllocatorDescription("R_ui16AppSelectionTemporary", 0x42a, 2));
            Add(new MemoryAllocatorDescription("R_ui16AppTemporaryTimer", 0x42c, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaRamReadAddress", 0x42e, 2));
            // Two single bytes at 0x430 and 0x431 put the next 2-byte entry back on the even
            // position 0x432.
            Add(new MemoryAllocatorDescription("R_ui8IrdaRamReadLength", 0x430, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaChecksum", 0x431, 1));
            Add(new MemoryAllocatorDescription("R_ui16IrdaStatusFlagsForMBus", 0x432, 2));
            Add(new MemoryAllocatorDescription("R_ui8IrdaStatusFlags", 0x434, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaRxTxFirstLengthField", 0x435, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaPrimaryAddress", 0x436, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh0", 0x437, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh1", 0x438, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh2", 0x439, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh3", 0x43a, 1));
            // Twelve bytes, 0x43C to 0x447. The next entry starts at 0x448.
            Add(new MemoryAllocatorDescription("R_xIrdaBuffer", 0x43c, 12));
            Add(new MemoryAllocatorDescription("R_ui16IrdaPhysicalLayerState", 0x448, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaLastTARValue", 0x44a, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaFlashCounter", 0x44c, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaTempValue", 0x44e, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaCommunicationCredit", 0x450, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaApplicationPointer", 0x452, 2));
            Add(new MemoryAllocatorDescription("R_ui16RemainTimne4TestMode", 0x454, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrImpOfLastCycle", 0x456, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrRestImp", 0x458, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrRestImpCycle", 0x45a, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrPulsPeriode", 0x45c, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrImpAufl", 0x45e, 2));
            Add(new MemoryAllocatorDescription("R_ui16CalcTempsDivisor", 0x460, 2));
            Add(new MemoryAllocatorDescription("R_ui16CalcTempsOffest", 0x462, 2));
            Add(new MemoryAllocatorDescription("R_ui16FlowTemperature", 0x464, 2));
            Add(new MemoryAllocatorDescription("R_ui16ReturnTemperature", 0x466, 2));
            Add(new MemoryAllocatorDescription("R_ui16FlowTemperatureLimited", 0x468, 2));
            Add(new MemoryAllocatorDescription("R_ui16ReturnTemperatureLimited", 0x46a, 2));
            // Two signed 4-byte regions at 0x46C and 0x470. The 2-byte entry at 0x474 follows.
            Add(new MemoryAllocatorDescription("R_si32TestFlowTemperature", 0x46c, 4));
            Add(new MemoryAllocatorDescription("R_si32TestReturnTemperature", 0x470, 4));
            Add(new MemoryAllocatorDescription("R_ui16CapturedValue", 0x474, 2));
            // Eight bytes, 0x476 to 0x47D, split into four 2-byte entries.
            Add(new MemoryAllocatorDescription("R_xTempMeasTimes", 0x476, 8));
            Add(new MemoryAllocatorDescription("R_ui16TempMeasRef1", 0x476, 2));
            Add(new MemoryAllocatorDescription("R_ui16TempMeasRef2", 0x478, 2));
            Add(new MemoryAllocatorDescription("R_ui16TempMeasT1", 0x47a, 2));
            Add(new MemoryAllocatorDescription("R_ui16TempMeasT2", 0x47c, 2));
            Add(new MemoryAllocatorDescription("R_ui16FlowSensorTempNOWA", 0x47e, 2));
            // Six bytes: a 2-byte part at 0x480 and a 4-byte part at 1154, which is 0x482. The
            // block ends at 0x485.
            Add(new MemoryAllocatorDescription("R_xTestVolume", 0x480, 6));
            Add(new MemoryAllocatorDescription("R_ui16TestVolumeRest", 0x480, 2));
            Add(new MemoryAllocatorDescription("R_ud32TestVolume", 1154, 4));
            Add(new MemoryAllocatorDescription("R_si32WheelImps4Test", 0x486, 4));
            Add(new MemoryAllocatorDescription("R_si32KValueXTempDif", 0x48a, 4));
            Add(new MemoryAllocatorDescription("R_ui8SystemTimeCounter", 0x48e, 1));
            Add(new MemoryAllocatorDescription("R_ui8MaxInletTempShift", 0x48f, 1));
            Add(new MemoryAllocatorDescription("R_ui8MaxOutletTempShift", 0x490, 1));
            Add(new MemoryAllocatorDescription("R_ui8MaxHeatFlowShift", 0x491, 1));
            Add(new MemoryAllocatorDescription("R_ui8SaveBufferState", 0x492, 1));
            Add(new MemoryAllocatorDescription("R_ui8FunkPara", 0x493, 1));
            // Six bytes, 0x494 to 0x499, one per single-byte entry that follows.
            Add(new MemoryAllocatorDescription("R_xWbInfoStruct", 0x494, 6));
            Add(new MemoryAllocatorDescription("R_ui8WbDaysPerSaison", 0x494, 1));
            Add(new MemoryAllocatorDescription("R_ui8WbDays4DelayWbStart", 0x495, 1));
            Add(new MemoryAllocatorDescription("R_ui8DaysOfWeekWithoutWB", 0x496, 1));
            Add(new MemoryAllocatorDescription("R_ui8WbStartHor", 0x497, 1));
            Add(new MemoryAllocatorDescription("R_ui8WbStopHor", 0x498, 1));
            Add(new MemoryAllocatorDescription("R_ui8WbTransmitPeriode", 0x499, 1));
            Add(new MemoryAllocatorDescription("R_ui8PulseWaerme", 0x49a, 1));
            Add(new MemoryAllocatorDescription("R_ui8PulseKaelte", 0x49b, 1));
            Add(new MemoryAllocatorDescription("R_ui8TauchHuelseKorrNrL", 0x49c, 1));
            Add(new MemoryAllocatorDescription("R_ui8TauchHuelseKorrNrH", 0x49d, 1));
            // Eight bytes, 0x49E to 0x4A5, with no smaller entries inside.
            Add(new MemoryAllocatorDescription("R_xLCDBuffer", 0x49e, 8));
            Add(new MemoryAllocatorDescription("R_ui8SifStaticCalibState", 0x4a6, 1));
            Add(new MemoryAllocatorDescription("R_ui8SifFlags", 0x4a7, 1));
            Add(new MemoryAllocatorDescription("R_ui8SifActivityState", 0x4a8, 1));
            Add(new MemoryAllocatorDescription("R_ui8SifActivityTimer", 0x4a9, 1));
            Add(new MemoryAllocatorDescription("R_si8SifTestdShifter", 0x4aa, 1));
            Add(new MemoryAllocatorDescription("R_ui8TimeStampHCnt", 0x4ab, 1));
            Add(new MemoryAllocatorDescription("R_ui8NowaTestLevel", 0x4ac, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispBlinkTimer", 0x4ad, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispTimer", 0x4ae, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispFlags", 0x4af, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispInterpreterSteps", 0x4b0, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispLevel", 0x4b1, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispStep", 0x4b2, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispEditStep", 0x4b3, 1));
            Add(new MemoryAllocatorDescription("R_ui8EmiCreditsCntHigh", 0x4b4, 1));
            Add(new MemoryAllocatorDescription("R_ui8EmiStatus", 0x4b5, 1));
            Add(new MemoryAllocatorDescription("R_ui8EmiState", 0x4b6, 1));
            Add(new MemoryAllocatorDescription("R_ui8RxState", 0x4b7, 1));
            Add(new MemoryAllocatorDescription("R_ui8TxState", 0x4b8, 1));
            // Three bytes, 0x4B9 to 0x4BB. The next entry starts at 0x4BC.
            Add(new MemoryAllocatorDescription("R_xEmiDate", 0x4b9, 3));
            Add(new MemoryAllocatorDescription("R_ui8EmiRxPointer", 0x4bc, 1));
            Add(new MemoryAllocatorDescription("R_ui8EmiFlags", 0x4bd, 1));
            Add(new MemoryAllocatorDescription("R_ui8EmiErrorMessage", 0x4be, 1));
            Add(new MemoryAllocatorDescription("R_ud8RestValueImp1", 0x4bf, 1));
            Add(new MemoryAllocatorDescription("R_ud8RestValueImp2", 0x4c0, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaTransmitByte", 0x4c1, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaTransmitCount", 0x4c2, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaTransmitBytesToSend", 0x4c3, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaPhysicalLayerStatusByte", 0x4c4, 1));
            // Same position as the line above: byte 0x4C4 has two names.
            Add(new MemoryAllocatorDescription("R_ui8IrdaPhysLayerStatusByte", 0x4c4, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaBitcount", 0x4c5, 1));
            Add(new MemoryAllocatorDescription("R_si8IrdaSessionTimeout", 0x4c6, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaReceiveTransmitByte", 0x4c7, 1));
            Add(new MemoryAllocatorDescription("R_ui8PhysicalLayerReceiveByte", 0x4c8, 1));
            // Byte 0x4C8 is listed under two names as well.
            Add(new MemoryAllocatorDescription("R_ui8PhysicalLayerTransmitByte", 0x4c8, 1));
            Add(new MemoryAllocatorDescription("R_ui8DataLinkStatus", 0x4c9, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaSavedRxLengthField", 0x4ca, 1));
            Add(new MemoryAllocatorDescription("R_ui8AddressedDeviceIndex", 0x4cb, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrDAKeyReadTimer", 0x4cc, 1));
            // A 2-byte entry starting on the odd position 0x4CD. Its two bytes are also listed
            // singly, at 0x4CD and 0x4CE.
            Add(new MemoryAllocatorDescription("R_ui16TestCommand", 0x4cd, 2));
            Add(new MemoryAllocatorDescription("R_ui8TestFunctionStates", 0x4cd, 1));
            Add(new MemoryAllocatorDescription("R_ui8TestFunctionValue", 0x4ce, 1));
            Add(new MemoryAllocatorDescription("R_ui8PrTestState", 0x4cf, 1));
            Add(new MemoryAllocatorDescription("R_ui8PrPruefpulseFlags", 0x4d0, 1));
            Add(new MemoryAllocatorDescription("R_ui8TestModeTimeoutCounter", 0x4d1, 1));
            Add(new MemoryAllocatorDescription("R_ui8RfTelegramCount", 0x4d2, 1));
            Add(new MemoryAllocatorDescription("R_ui8SingleMeasureState", 0x4d3, 1));
            Add(new MemoryAllocatorDescription("R_ui8GlobalMeasureState", 0x4d4, 1));
            Add(new MemoryAllocatorDescription("R_ui8TepmMessStatus", 0x4d5, 1));
            // Four bytes, 0x4D6 to 0x4D9. The first two bytes each carry two names, and the last
            // two carry one each.
            Add(new MemoryAllocatorDescription("R_xTastePhysicalLayer", 0x4d6, 4));
            Add(new MemoryAllocatorDescription("R_ui8TaState", 0x4d6, 1));
            Add(new MemoryAllocatorDescription("R_ui8TaStateV", 0x4d6, 1));
            Add(new MemoryAllocatorDescription("R_ui8TaTimer", 0x4d7, 1));
            Add(new MemoryAllocatorDescription("R_ui8TaTimerV", 0x4d7, 1));
            Add(new MemoryAllocatorDescription("R_ui8TaStateH", 0x4d8, 1));
            Add(new MemoryAllocatorDescription("R_ui8TaTimerH", 0x4d9, 1));
            // Four bytes, 0x4DA to 0x4DD, one per single-byte entry that follows.
            Add(new MemoryAllocatorDescription("R_xStateImpAndPinContact", 0x4da, 4));
            Add(new MemoryAllocatorDescription("R_ui8StateImp1", 0x4da, 1));
            Add(new MemoryAllocatorDescription("R_ui8StateImp2", 0x4db, 1));
            Add(new MemoryAllocatorDescription("R_ui8StatePinContactBat", 0x4dc, 1));
            Add(new MemoryAllocatorDescription("R_ui8StatePinContactPara", 0x4dd, 1));
            // 0xCE is 206 bytes, so this block spans 0x4DE to 0x5AB. The entries listed after it,
            // up to the 12-byte one, all lie inside it. They are eight 2-byte entries from 0x4DE
            // to 0x4ED, 80 bytes from 0x4EE, 16 bytes from 0x542 and 12 bytes from 0x552, ending
            // at 0x55D. Inner entries stay within the block only while they end at or before
            // 0x5AB.
            Add(new MemoryAllocatorDescription("R_xCommunicationBuffer", 0x4de, 0xce));
            Add(new MemoryAllocatorDescription("R_ui16CRC0", 0x4de, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC1", 0x4e0, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC2", 0x4e2, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC3", 0x4e4, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC4", 0x4e6, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC5", 0x4e8, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC6", 0x4ea, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC7", 0x4ec, 2));
            // Same position and size as the line above, a second name for those 2 bytes.
            Add(new MemoryAllocatorDescription("R_ui16CRCX", 0x4ec, 2));
            // Eighty bytes, 0x4EE to 0x53D. Positions 0x53E to 0x541 are not named before 0x542.
            Add(new MemoryAllocatorDescription("R_xRFTransmitBuffer", 0x4ee, 80));
            Add(new MemoryAllocatorDescription("R_xAESRoundKey", 0x542, 0x10));
            Add(new MemoryAllocatorDescription("R_xAESHelpMatrix", 0x552, 12));
            // Starts two bytes past the end of the 206-byte block (0x5AB), so it lies outside it.
            Add(new MemoryAllocatorDescription("R_ui16FirstWordInStack", 0x5ae, 2));
            // The second band starts here at 0x1000. Four names share the same 4 bytes, 0x1000 to
            // 0x1003.
            Add(new MemoryAllocatorDescription("R_ud32MBusFabNr", 0x1000, 4));
            Add(new MemoryAllocatorDescription("R_ud32SerialnumberCh0", 0x1000, 4));
            Add(new MemoryAllocatorDescription("R_FABNR", 0x1000, 4));
            Add(new MemoryAllocatorDescription("R_IDNR", 0x1000, 4));
            Add(new MemoryAllocatorDescription("R_ud32SerialnumberCh1", 0x1004, 4));
            Add(new MemoryAllocatorDescription("R_ud32ProductionNumber", 0x1008, 4));
            // Six bytes, 0x100C to 0x1011, then five bytes, 0x1012 to 0x1016. The single byte at
            // 0x1017 follows.
            Add(new MemoryAllocatorDescription("R_xAlbatrosID", 0x100c, 6));
            Add(new MemoryAllocatorDescription("R_xDeviceItemCodeNumber", 0x1012, 5));
            Add(new MemoryAllocatorDescription("R_ui8HardwareVersion", 0x1017, 1));
            Add(new MemoryAllocatorDescription("R_ud8ProductionStep", 0x1018, 1));
            Add(new MemoryAllocatorDescription("R_ud8FailNr", 0x1019, 1));
            // Same byte as the line above, 0x1019, under a name that differs only in its type
            // prefix.
            Add(new MemoryAllocatorDescription("R_ui8FailNr", 0x1019, 1));
            Add(new MemoryAllocatorDescription("R_ui16ChecksumMetrology", 0x101a, 2));
            Add(new MemoryAllocatorDescription("R_ud32ThresFlow4MaxDuration", 0x101c, 4));
            Add(new MemoryAllocatorDescription("R_ud16ThresFloTemp4MaxDuration", 0x1020, 2));
            Add(new MemoryAllocatorDescription("R_ud16ThresRetTemp4MaxDuration", 0x1022, 2));
            Add(new MemoryAllocatorDescription("R_ud32MaxOperatHourReloadVal", 0x1024, 4));
            // Fourteen bytes, 0x1028 to 0x1035, made of the seven 2-byte entries that follow. 7 ×
            // 2 = 14.
            Add(new MemoryAllocatorDescription("R_xSifRegulationValues", 0x1028, 14));
            Add(new MemoryAllocatorDescription("R_si16HystP", 0x1028, 2));
            Add(new MemoryAllocatorDescription("R_si16HystN", 0x102a, 2));
            Add(new MemoryAllocatorDescription("R_si16Watch", 0x102c, 2));
            Add(new MemoryAllocatorDescription("R_si16ShiftUp", 0x102e, 2));
            Add(new MemoryAllocatorDescription("R_si16ShiftDown", 0x1030, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMittelwertMax", 0x1032, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMittelwertMin", 0x1034, 2));
            Add(new MemoryAllocatorDescription("R_ui16DispSignatureProducerKey", 0x1036, 2));
            Add(new MemoryAllocatorDescription("R_ud16DeltaThetaThresHeat", 0x1038, 2));
            Add(new MemoryAllocatorDescription("R_ud16DeltaThetaThresCool", 0x103a, 2));
            Add(new MemoryAllocatorDescription("R_ud16HeatThresholdValue", 0x103c, 2));
            Add(new MemoryAllocatorDescription("R_ud16ColdThresholdValue", 0x103e, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrImpLimitEn", 0x1040, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrImpLimitVol", 0x1042, 2));
            Add(new MemoryAllocatorDescription("R_ui8MediumHeat", 0x1044, 1));
            Add(new MemoryAllocatorDescription("R_ui8MediumCold", 0x1045, 1));
            // Eight bytes, 0x1046 to 0x104D, holding nine names. The first byte is named twice,
            // then there is one name each for 0x1047 through 0x104D.
            Add(new MemoryAllocatorDescription("R_xVIFs", 0x1046, 8));
            Add(new MemoryAllocatorDescription("R_ui8VIFColdMeter", 0x1046, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFHeatMeter", 0x1046, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFVolume", 0x1047, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFWaterMeter01", 0x1048, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFWaterMeter02", 0x1049, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFTestEnergy", 0x104a, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFTestVolume", 0x104b, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFFlow", 0x104c, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFPower", 0x104d, 1));
            Add(new MemoryAllocatorDescription("R_ui8SystemCycleReference", 0x104e, 1));
            // Twelve bytes, 0x104F to 0x105A, one per single-byte entry that follows, up to the
            // one at 0x105A.
            Add(new MemoryAllocatorDescription("R_xDisplayUnit", 0x104f, 12));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnit1", 0x104f, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnit2", 0x1050, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnit3", 0x1051, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnit4", 0x1052, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnithr1", 0x1053, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnithr2", 0x1054, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnitpr1", 0x1055, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnitpr2", 0x1056, 1));
            Add(new MemoryAllocatorDescription("R_ui8CVolUnitHeatCool", 0x1057, 1));
            Add(new MemoryAllocatorDescription("R_ui8CVolUnitHeatCoolpr", 0x1058, 1));
            Add(new MemoryAllocatorDescription("R_ui8CPowUnit", 0x1059, 1));
            Add(new MemoryAllocatorDescription("R_ui8CFlowUnit", 0x105a, 1));
            Add(new MemoryAllocatorDescription("R_ui8EmiCreditsBudgetHigh", 0x105b, 1));
            // Six bytes, 0x105C to 0x1061, with no smaller entries inside. The two bytes after it
            // sit at 0x1062 and 0x1063.
            Add(new MemoryAllocatorDescription("R_xErrorCounterConfiguration", 0x105c, 6));
            Add(new MemoryAllocatorDescription("R_ui8PrImpAuflEn", 0x1062, 1));
            Add(new MemoryAllocatorDescription("R_ui8PrImpAuflVol", 0x1063, 1));
            // Twenty bytes, 0x1064 to 0x1077. Ten one-byte E entries run from 0x1064 to 0x106D,
            // and ten D entries from 0x106E to 0x1077.
            Add(new MemoryAllocatorDescription("R_xSolarIndex", 0x1064, 20));
            Add(new MemoryAllocatorDescription("R_E25", 0x1064, 1));
            Add(new MemoryAllocatorDescription("R_E30", 0x1065, 1));
            Add(new MemoryAllocatorDescription("R_E35", 0x1066, 1));
            Add(new MemoryAllocatorDescription("R_E40", 0x1067, 1));
            Add(new MemoryAllocatorDescription("R_E45", 0x1068, 1));
            Add(new MemoryAllocatorDescription("R_E50", 0x1069, 1));
            Add(new MemoryAllocatorDescription("R_E55", 0x106a, 1));
            Add(new MemoryAllocatorDescription("R_E60", 0x106b, 1));
            Add(new MemoryAllocatorDescription("R_E65", 0x106c, 1));
            Add(new MemoryAllocatorDescription("R_E70", 0x106d, 1));
            Add(new MemoryAllocatorDescription("R_D25", 0x106e, 1));
            Add(new MemoryAllocatorDescription("R_D30", 0x106f, 1));
            Add(new MemoryAllocatorDescription("R_D35", 0x1070, 1));
            Add(new MemoryAllocatorDescription("R_D40", 0x1071, 1));
            Add(new MemoryAllocatorDescription("R_D45", 0x1072, 1));
            Add(new MemoryAllocatorDescription("R_D50", 0x1073, 1));
            Add(new MemoryAllocatorDescription("R_D55", 0x1074, 1));
            Add(new MemoryAllocatorDescription("R_D60", 0x1075, 1));
            Add(new MemoryAllocatorDescription("R_D65", 0x1076, 1));
            Add(new MemoryAllocatorDescription("R_D70", 0x1077, 1));
            Add(new MemoryAllocatorDescription("R_ui16DeviceConfiguration", 0x1078, 2));
            Add(new MemoryAllocatorDescription("R_ud32WheelRatio", 0x107a, 4));
            Add(new MemoryAllocatorDescription("R_ui16ChecksumDeviceSetupFlash", 0x107e, 2));
            // 0x22 is 34 bytes, 0x1080 to 0x10A1, nested three levels deep. The 18-byte part holds
            // two 8-byte sensor groups plus 2 bytes at 0x1090. Then come 12 bytes at 0x1092 for
            // two 6-byte groups, and 4 bytes at 0x109E. 18 + 12 + 4 = 34.
            Add(new MemoryAllocatorDescription("R_xTempCalibAll", 0x1080, 0x22));
            Add(new MemoryAllocatorDescription("R_xTempCalibPhys", 0x1080, 0x12));
            Add(new MemoryAllocatorDescription("R_xTempCalibSensors", 0x1080, 0x10));
            // Each 8-byte sensor group holds three 2-byte entries and two 1-byte entries: 2 + 2 +
            // 2 + 1 + 1 = 8. The second group repeats this at 0x1088.
            Add(new MemoryAllocatorDescription("R_xTempCalibSensor1", 0x1080, 8));
            Add(new MemoryAllocatorDescription("R_ui16CiLo1", 0x1080, 2));
            Add(new MemoryAllocatorDescription("R_ui16DiLo1", 0x1082, 2));
            Add(new MemoryAllocatorDescription("R_ui16EiLo1", 0x1084, 2));
            Add(new MemoryAllocatorDescription("R_ui8CiHi1", 0x1086, 1));
            Add(new MemoryAllocatorDescription("R_ui8DiHi1", 0x1087, 1));
            Add(new MemoryAllocatorDescription("R_xTempCalibSensor2", 0x1088, 8));
            Add(new MemoryAllocatorDescription("R_ui16CiLo2", 0x1088, 2));
            Add(new MemoryAllocatorDescription("R_ui16DiLo2", 0x108a, 2));
            Add(new MemoryAllocatorDescription("R_ui16EiLo2", 0x108c, 2));
            Add(new MemoryAllocatorDescription("R_ui8CiHi2", 0x108e, 1));
            Add(new MemoryAllocatorDescription("R_ui8DiHi2", 0x108f, 1));
            Add(new MemoryAllocatorDescription("R_xTempCalibTempComp", 0x1090, 2));
            Add(new MemoryAllocatorDescription("R_ui8TkOffset", 0x1090, 1));
            Add(new MemoryAllocatorDescription("R_ui8TkSteilheit", 0x1091, 1));
            Add(new MemoryAllocatorDescription("R_xTempDokuSensors", 0x1092, 12));
            // Six bytes per group: three signed 2-byte entries. The second group starts at 0x1098,
            // and the 4-byte offsets block at 0x109E follows.
            Add(new MemoryAllocatorDescription("R_xTempDokuSensor1", 0x1092, 6));
            Add(new MemoryAllocatorDescription("R_si16DeltaR01", 0x1092, 2));
            Add(new MemoryAllocatorDescription("R_si16DeltaA1", 0x1094, 2));
            Add(new MemoryAllocatorDescription("R_si16DeltaB1", 0x1096, 2));
            Add(new MemoryAllocatorDescription("R_xTempDokuSensor2", 0x1098, 6));
            Add(new MemoryAllocatorDescription("R_si16DeltaR02", 0x1098, 2));
            Add(new MemoryAllocatorDescription("R_si16DeltaA2", 0x109a, 2));
            Add(new MemoryAllocatorDescription("R_si16DeltaB2", 0x109c, 2));
            Add(new MemoryAllocatorDescription("R_xTempDokuOffsets", 0x109e, 4));
            Add(new MemoryAllocatorDescription("R_si16TempOffset1", 0x109e, 2));
            Add(new MemoryAllocatorDescription("R_si16TempOffset2", 0x10a0, 2));
            // 0x36 is 54 bytes, 0x10A2 to 0x10D7. It is made of a 28-byte part (0x1C) at 0x10A2
            // and a 26-byte part (0x1A) at 0x10BE. 28 + 26 = 54.
            Add(new MemoryAllocatorDescription("R_xFlowCalibrationAll", 0x10a2, 0x36));
            // Twenty-eight bytes under two names. Ten 2-byte entries run from 0x10A2 to 0x10B5,
            // then four more 2-byte entries run up to 0x10BD.
            Add(new MemoryAllocatorDescription("R_xFlowCalibration", 0x10a2, 0x1c));
            Add(new MemoryAllocatorDescription("R_QK0_BL28", 0x10a2, 0x1c));
            Add(new MemoryAllocatorDescription("R_ui16QK0", 0x10a2, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK1", 0x10a4, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK2", 0x10a6, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK3", 0x10a8, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK4", 0x10aa, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK5", 0x10ac, 2));
            // 4270 is 0x10AE, between 0x10AC and 0x10B0.
            Add(new MemoryAllocatorDescription("R_ui16QK6", 4270, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK7", 0x10b0, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK8", 0x10b2, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK9", 0x10b4, 2));
            Add(new MemoryAllocatorDescription("R_ui16Qhi", 0x10b6, 2));
            Add(new MemoryAllocatorDescription("R_ui16Qlo", 0x10b8, 2));
            Add(new MemoryAllocatorDescription("R_ui16Vnorm", 0x10ba, 2));
            Add(new MemoryAllocatorDescription("R_ui16Qnorm", 0x10bc, 2));
            // Twenty-six bytes: two 2-byte entries at 0x10BE and 0x10C0, then 22 signed single
            // bytes in pairs from 0x10C2 to 0x10D7.
            Add(new MemoryAllocatorDescription("R_xFlowTempCalibration", 0x10be, 0x1a));
            Add(new MemoryAllocatorDescription("R_ui16TkTemplo", 0x10be, 2));
            Add(new MemoryAllocatorDescription("R_ui16TkTemphi", 0x10c0, 2));
            Add(new MemoryAllocatorDescription("R_si8TkQK0Alpha", 0x10c2, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK0Betha", 0x10c3, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK1Alpha", 0x10c4, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK1Betha", 0x10c5, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK2Alpha", 0x10c6, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK2Betha", 0x10c7, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK3Alpha", 0x10c8, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK3Betha", 0x10c9, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK4Alpha", 0x10ca, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK4Betha", 0x10cb, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK5Alpha", 0x10cc, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK5Betha", 0x10cd, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK6Alpha", 0x10ce, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK6Betha", 0x10cf, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK7Alpha", 0x10d0, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK7Betha", 0x10d1, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK8Alpha", 0x10d2, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK8Betha", 0x10d3, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK9Alpha", 0x10d4, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK9Betha", 0x10d5, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQShiftAlpha", 0x10d6, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQShiftBetha", 0x10d7, 1));
            // Twenty-two bytes, 0x10D8 to 0x10ED, made of eleven 2-byte entries.
            Add(new MemoryAllocatorDescription("R_xSifActivityControlValues", 0x10d8, 22));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValIdle", 0x10d8, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValSlow", 0x10da, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValMidle", 0x10dc, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValFast", 0x10de, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValPruef", 0x10e0, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValKalib", 0x10e2, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifActivityMaxPulses2", 0x10e4, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifActivityMaxPulses4", 0x10e6, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifActivityMinPulses2", 0x10e8, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifActivityMinPulses4", 0x10ea, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifActivityMinPulses6", 0x10ec, 2));
            // Sixteen bytes, 0x10EE to 0x10FD. The 2-byte entry at 0x10FE then ends this band at
            // 0x10FF.
            Add(new MemoryAllocatorDescription("R_xArtikelNummerQheat5", 0x10ee, 0x10));
            Add(new MemoryAllocatorDescription("R_ui16ChecksumCalibrationData", 0x10fe, 2));
            // The third band starts here at 0x8000.
            Add(new MemoryAllocatorDescription("R_ui16ChecksumDeviceFlash", 0x8000, 2));
            // 0x15 is 21 bytes, 0x8002 to 0x8016. It is made of an 11-byte part up to 0x800C,
            // single bytes at 0x800D and 0x800E, a 6-byte part at 0x800F and a 2-byte part at
            // 0x8015. 11 + 1 + 1 + 6 + 2 = 21.
            Add(new MemoryAllocatorDescription("R_xDeviceVersionData", 0x8002, 0x15));
            Add(new MemoryAllocatorDescription("R_xDeviceSerialData", 0x8002, 11));
            Add(new MemoryAllocatorDescription("R_ui8SoftwareVer", 0x800d, 1));
            Add(new MemoryAllocatorDescription("R_ui8SoftwareRevision", 0x800e, 1));
            Add(new MemoryAllocatorDescription("R_xSubVersionVersion", 0x800f, 6));
            Add(new MemoryAllocatorDescription("R_xHardwareVersion", 0x8015, 2));
            // Position 0x8017 is not named. This 2-byte entry starts at 0x8018.
            Add(new MemoryAllocatorDescription("R_ui16ManufactureCode", 0x8018, 2));
            // Positions jump from 0x8019 to 0x8176 here, with nothing listed in between.
            Add(new MemoryAllocatorDescription("R_ui8MBusSoftwareVersion", 0x8176, 1));
            // Twelve bytes, 0x8178 to 0x8183. The last entry follows at 0x8184.
            Add(new MemoryAllocatorDescription("R_DayOfMonthTable", 0x8178, 12));
            Add(new MemoryAllocatorDescription("R_ui8NowaToolversion", 0x8184, 1));
        }

        /// <summary>
        /// Returns the object built by the field initializer below. Every read of this property on
        /// one instance gives back that same object.
        /// </summary>
        public override ReadDescriptionCollection ReadDescription
        {
            get
            {
                return this._readDescription;
            }
        }

        /// <summary>
        /// Set once per instance. C# runs instance field initializers before the base constructor,
        /// so this field already holds its object if the base type reads the property while it is
        /// still being constructed.
        /// </summary>
        private ReadDescriptionCollection _readDescription = new Heat5BasicReadDescriptionV1();
    }
}
