/*
 * Builds a table of named byte ranges. The override registers one description per name, and each
 * description pairs a start position with a length. Entries climb upward, so each one usually
 * begins where the previous one ended. Many names share bytes on purpose: some are aliases for the
 * same start and length, and others are a wide block entry followed by the narrower entries that
 * tile it. The class also holds one read-description object per instance, created with the object
 * and handed out unchanged through the ReadDescription property.
 */
using System;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.heat.Memory;

namespace Taldetec.Plugins.Device.heat.Memory
{
    /// <summary>
    /// Supplies data only: the layout table in AddMemoryAllocation and a fixed read-description
    /// object. Storing and using the entries is left to the inherited Add and the base class.
    /// </summary>
    public class Heat5ComMemoryAllocationV1R1108 : Heat5ComMemoryAllocationFix
    {
        /// <summary>
        /// Registers every named range through the inherited Add, in non-decreasing order of start,
        /// with each block entry listed before the narrower entries it contains. That order makes
        /// the table checkable by hand: each start should equal the previous start plus its length
        /// unless the entry overlaps on purpose or a gap is left. Several positions carry more than
        /// one name, so a lookup that assumes one name per start position does not fit this table.
        /// </summary>
        protected override void AddMemoryAllocation()
        {
            // Stands alone at 81, far below the next entry at 512, so the bytes in between have no
            // name anywhere in this table.
            Add(new MemoryAllocatorDescription("R_ui8SCFI1", 81, 1));
            // Four-byte block at 512..515 that covers the two 2-byte entries after it, at 512 and
            // 514. Changing its length without moving them breaks the overlap.
            Add(new MemoryAllocatorDescription("R_xAutorisation", 512, 4));
            Add(new MemoryAllocatorDescription("R_ui16UserID", 512, 2));
            Add(new MemoryAllocatorDescription("R_ui16UserPassword", 514, 2));
            // The two 4-byte values sit back to back: 516 + 4 = 520, and 520 + 4 = 524, where the
            // first monthly block begins.
            Add(new MemoryAllocatorDescription("R_ud32CurrentValueImp1", 516, 4));
            Add(new MemoryAllocatorDescription("R_ud32CurrentValueImp2", 520, 4));
            // 60-byte block holding the fifteen 4-byte entries that follow: 15 × 4 = 60, so it
            // spans 524..583 and the next block starts at 584. Numbering runs down while positions
            // run up, so entry 15 is at the lowest position (524) and entry 01 at the highest
            // (580).
            Add(new MemoryAllocatorDescription("R_xLastMonthValuesImp1", 524, 60));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue15Imp1", 524, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue14Imp1", 528, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue13Imp1", 532, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue12Imp1", 536, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue11Imp1", 540, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue10Imp1", 544, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue09Imp1", 548, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue08Imp1", 552, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue07Imp1", 556, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue06Imp1", 560, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue05Imp1", 564, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue04Imp1", 568, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue03Imp1", 572, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue02Imp1", 576, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue01Imp1", 580, 4));
            // Same 60-byte shape as the block at 524, shifted by exactly 60. Each numbered entry
            // here is its counterpart plus 60; for example, 15 moves from 524 to 584 and 01 from
            // 580 to 640.
            Add(new MemoryAllocatorDescription("R_xLastMonthValuesImp2", 584, 60));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue15Imp2", 584, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue14Imp2", 588, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue13Imp2", 592, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue12Imp2", 596, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue11Imp2", 600, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue10Imp2", 604, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue09Imp2", 608, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue08Imp2", 612, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue07Imp2", 616, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue06Imp2", 620, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue05Imp2", 624, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue04Imp2", 628, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue03Imp2", 632, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue02Imp2", 636, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValue01Imp2", 640, 4));
            // 644 follows directly after the last monthly entry (640 + 4), and the second value
            // follows at 648.
            Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueImp1", 644, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueImp2", 648, 4));
            // A tight run of small scalars starts here: 652 and 654 take two bytes each, then 656
            // and 660 take four bytes each, ending at 664.
            Add(new MemoryAllocatorDescription("R_ui16DispLevelMaskPara", 652, 2));
            Add(new MemoryAllocatorDescription("R_ui16DispIdleMask", 654, 2));
            Add(new MemoryAllocatorDescription("R_ud32SerialnumberImp1", 656, 4));
            Add(new MemoryAllocatorDescription("R_ud32SerialnumberImp2", 660, 4));
            Add(new MemoryAllocatorDescription("R_ui16CutOffDate", 664, 2));
            Add(new MemoryAllocatorDescription("R_ui16MBRightsSetup", 666, 2));
            Add(new MemoryAllocatorDescription("R_ud32CustomerLocation", 668, 4));
            // Five single bytes fill 672..676 in order, each one position after the last, and two
            // more at 677 and 678 complete the run.
            Add(new MemoryAllocatorDescription("R_ui8DispTimeout", 672, 1));
            Add(new MemoryAllocatorDescription("R_ui8IdleTimeoutBlank", 673, 1));
            Add(new MemoryAllocatorDescription("R_ui8IdleTimeoutDraw", 674, 1));
            Add(new MemoryAllocatorDescription("R_ui8VolUnit1", 675, 1));
            Add(new MemoryAllocatorDescription("R_ui8VolUnit2", 676, 1));
            Add(new MemoryAllocatorDescription("R_ui8MediumImp1", 677, 1));
            Add(new MemoryAllocatorDescription("R_ui8MediumImp2", 678, 1));
            // Two 3-byte entries, 679..681 and 682..684, are followed by single bytes at 685 and
            // 686. Byte 687 has no name, and the next entry starts at 688.
            Add(new MemoryAllocatorDescription("R_xRatioImp1", 679, 3));
            Add(new MemoryAllocatorDescription("R_xRatioImp2", 682, 3));
            Add(new MemoryAllocatorDescription("R_ui8DeviceSetup", 685, 1));
            Add(new MemoryAllocatorDescription("R_ud8SolRatio", 686, 1));
            // Four-byte block at 688 split into four single-byte entries, 688 through 691, one per
            // byte.
            Add(new MemoryAllocatorDescription("R_xQuarzCalibAll", 688, 4));
            Add(new MemoryAllocatorDescription("R_ui8XStaticKorr", 688, 1));
            Add(new MemoryAllocatorDescription("R_ui8CXKorrHi", 689, 1));
            Add(new MemoryAllocatorDescription("R_ui8CXKorrLo", 690, 1));
            Add(new MemoryAllocatorDescription("R_ui8OffsetXKorr", 691, 1));
            // Ten-byte block split as 4 + 2 + 4: its parts start at 692, 696 and 698, and 698 + 4
            // = 702 is where the next ten-byte block begins.
            Add(new MemoryAllocatorDescription("R_xEnergyValueHeat", 692, 10));
            Add(new MemoryAllocatorDescription("R_ui32EnergyValueHeatRest", 692, 4));
            Add(new MemoryAllocatorDescription("R_ud16EnergyValueHeatLow", 696, 2));
            Add(new MemoryAllocatorDescription("R_ud32EnergyValueHeatHigh", 698, 4));
            // Repeats the 4 + 2 + 4 split of the block above, moved up by 10 to 702..711.
            Add(new MemoryAllocatorDescription("R_xEnergyValueCold", 702, 10));
            Add(new MemoryAllocatorDescription("R_ui32EnergyValueColdRest", 702, 4));
            Add(new MemoryAllocatorDescription("R_ud16EnergyValueColdLow", 706, 2));
            Add(new MemoryAllocatorDescription("R_ud32EnergyValueColdHigh", 708, 4));
            // Eight-byte block split as 2 + 2 + 4, at 712, 714 and 716, ending at 719.
            Add(new MemoryAllocatorDescription("R_xCumVolumeCold", 712, 8));
            Add(new MemoryAllocatorDescription("R_ui16CumVolumeColdRest", 712, 2));
            Add(new MemoryAllocatorDescription("R_ud16CumVolumeColdLow", 714, 2));
            Add(new MemoryAllocatorDescription("R_ud32CumVolumeColdHigh", 716, 4));
            // Same 2 + 2 + 4 split as the block at 712, moved up by 8 to 720..727.
            Add(new MemoryAllocatorDescription("R_xCumVolumeHeat", 720, 8));
            Add(new MemoryAllocatorDescription("R_ui16CumVolumeHeatRest", 720, 2));
            Add(new MemoryAllocatorDescription("R_ud16CumVolumeHeatLow", 722, 2));
            Add(new MemoryAllocatorDescription("R_ud32CumVolumeHeatHigh", 724, 4));
            // A 4-byte value and two 2-byte values fill 728..735, stopping exactly where the next
            // monthly block starts.
            Add(new MemoryAllocatorDescription("R_ud32LastCutOffVolumeHeatHigh", 728, 4));
            Add(new MemoryAllocatorDescription("R_ui16DateLastCutOff", 732, 2));
            Add(new MemoryAllocatorDescription("R_ui16DateLastMonthend", 734, 2));
            // Third 60-byte block of fifteen 4-byte entries, 736..795. As in the block at 524,
            // numbering descends as positions rise.
            Add(new MemoryAllocatorDescription("R_xLastMonthValuesHeat", 736, 60));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat15", 736, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat14", 740, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat13", 744, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat12", 748, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat11", 752, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat10", 756, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat09", 760, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat08", 764, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat07", 768, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat06", 772, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat05", 776, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat04", 780, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat03", 784, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat02", 788, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat01", 792, 4));
            // Fourth 60-byte block, directly after the previous one: 736 + 60 = 796, and it ends
            // at 855.
            Add(new MemoryAllocatorDescription("R_xLastMonthValuesCold", 796, 60));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold15", 796, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold14", 800, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold13", 804, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold12", 808, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold11", 812, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold10", 816, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold09", 820, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold08", 824, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold07", 828, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold06", 832, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold05", 836, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold04", 840, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold03", 844, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold02", 848, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold01", 852, 4));
            // Continues at 856 = 796 + 60. These two, and the pair at 864 and 868, are plain
            // 4-byte entries with no inner parts.
            Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueCold", 856, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueHeat", 860, 4));
            Add(new MemoryAllocatorDescription("R_ui32EnergyPower", 864, 4));
            Add(new MemoryAllocatorDescription("R_ud32EnergyPower", 868, 4));
            // Four-byte entry at 872..875 whose later bytes also carry names: one byte at 873 and
            // two bytes at 874..875. Byte 872 has no name of its own. The same shape repeats at
            // 876 and 880.
            Add(new MemoryAllocatorDescription("R_ud32FlowTemperature", 872, 4));
            Add(new MemoryAllocatorDescription("R_ud8FlowTemperatureHiRes", 873, 1));
            Add(new MemoryAllocatorDescription("R_ud16FlowTemperature", 874, 2));
            Add(new MemoryAllocatorDescription("R_ud32ReturnFlowTemperature", 876, 4));
            Add(new MemoryAllocatorDescription("R_ud8ReturnTemperatureHiRes", 877, 1));
            Add(new MemoryAllocatorDescription("R_ud16ReturnTemperature", 878, 2));
            Add(new MemoryAllocatorDescription("R_ud32DifferenceTemperature", 880, 4));
            // Two different names describe the same single byte at 881, so either name gives an
            // identical start and length.
            Add(new MemoryAllocatorDescription("R_ud8DifferenceTemperatureHiRes", 881, 1));
            Add(new MemoryAllocatorDescription("R_ud8DifferTemperatureHiRes", 881, 1));
            Add(new MemoryAllocatorDescription("R_ud16DifferenceTemperature", 882, 2));
            // Four bytes at 884 and two at 888 come first, then a 4-byte block at 890 split into
            // two 2-byte entries at 890 and 892.
            Add(new MemoryAllocatorDescription("R_ud32Flow", 884, 4));
            Add(new MemoryAllocatorDescription("R_si16Flow", 888, 2));
            Add(new MemoryAllocatorDescription("R_ImpInput_params", 890, 4));
            Add(new MemoryAllocatorDescription("R_ImpInput_u16IntervalTicks", 890, 2));
            Add(new MemoryAllocatorDescription("R_ImpInput_u16LoadTimeTicks", 892, 2));
            // Entries pack from 894 to 919 with lengths 4, 2, 2, 4, 2, 2, 4, 2, 4. For instance,
            // 902 + 4 = 906 and 916 + 4 = 920.
            Add(new MemoryAllocatorDescription("R_ud32MaxOperatingHour", 894, 4));
            Add(new MemoryAllocatorDescription("R_ud16MaxInletTemp", 898, 2));
            Add(new MemoryAllocatorDescription("R_ui16MaxInletTempDate", 900, 2));
            Add(new MemoryAllocatorDescription("R_ud32MaxInletTempDuration", 902, 4));
            Add(new MemoryAllocatorDescription("R_ud16MaxOutletTemp", 906, 2));
            Add(new MemoryAllocatorDescription("R_ui16MaxOutletTempDate", 908, 2));
            Add(new MemoryAllocatorDescription("R_ud32MaxOutletTempDuration", 910, 4));
            Add(new MemoryAllocatorDescription("R_ui16MaxHeatFlowDate", 914, 2));
            Add(new MemoryAllocatorDescription("R_ud32MaxHeatFlowDuration", 916, 4));
            // Three levels share the 4-byte range 920..923. Two names cover all four bytes, two
            // 2-byte entries at 920 and 922 halve it, and four single bytes at 920..923 quarter
            // it. Byte 921 therefore belongs to the first 2-byte entry and to both 4-byte entries
            // at once.
            Add(new MemoryAllocatorDescription("R_ui32ParamneterWords", 920, 4));
            Add(new MemoryAllocatorDescription("R_xGenericParameter", 920, 4));
            Add(new MemoryAllocatorDescription("R_ui16ParamneterWord1", 920, 2));
            Add(new MemoryAllocatorDescription("R_ui8SpecificParameterByte1", 920, 1));
            Add(new MemoryAllocatorDescription("R_ui8GenericParameterByte1", 921, 1));
            Add(new MemoryAllocatorDescription("R_ui16ParamneterWord2", 922, 2));
            Add(new MemoryAllocatorDescription("R_ui8SpecificParameterByte2", 922, 1));
            Add(new MemoryAllocatorDescription("R_ui8GenericParameterByte2", 923, 1));
            // Three bytes at 924..926. Byte 927 has no name, and the 2-byte entries resume at 928.
            Add(new MemoryAllocatorDescription("R_xMaxHeatFlow", 924, 3));
            // Eight 2-byte entries fill 928..943 back to back, ending right where the 6-byte block
            // at 944 starts.
            Add(new MemoryAllocatorDescription("R_ui16ErrorDateImp", 928, 2));
            Add(new MemoryAllocatorDescription("R_ui16ErrorDateHeatCool", 930, 2));
            Add(new MemoryAllocatorDescription("R_ui16ErrorCode", 932, 2));
            Add(new MemoryAllocatorDescription("R_ui16InfoCode", 934, 2));
            Add(new MemoryAllocatorDescription("R_ui16DeviceStatus", 936, 2));
            Add(new MemoryAllocatorDescription("R_ui16ChecksumStatisticWater", 938, 2));
            Add(new MemoryAllocatorDescription("R_ui16ChecksumStatisticHeatCo", 940, 2));
            Add(new MemoryAllocatorDescription("R_ui16SystemStateFlag", 942, 2));
            // Nested 6-byte block at 944..949, built in layers. The outer block is one byte at 944
            // plus a 5-byte entry at 945. That 5-byte entry is one byte at 945 plus the 4-byte
            // range 946..949. The 4-byte range carries two names and splits into single bytes at
            // 946 and 947 and a 2-byte entry at 948, itself split into 948 and 949. Check: 1 + 1 +
            // 4 = 6.
            Add(new MemoryAllocatorDescription("R_xDateClock", 944, 6));
            Add(new MemoryAllocatorDescription("R_ui8SystemTicker", 944, 1));
            Add(new MemoryAllocatorDescription("R_UHR_SEC", 945, 5));
            Add(new MemoryAllocatorDescription("R_ui8Second", 945, 1));
            Add(new MemoryAllocatorDescription("R_ui32MBusClock", 946, 4));
            Add(new MemoryAllocatorDescription("R_UHR", 946, 4));
            Add(new MemoryAllocatorDescription("R_ui8Minute", 946, 1));
            Add(new MemoryAllocatorDescription("R_ui8Hour", 947, 1));
            Add(new MemoryAllocatorDescription("R_ui16Date", 948, 2));
            Add(new MemoryAllocatorDescription("R_ui8Day", 948, 1));
            Add(new MemoryAllocatorDescription("R_ui8Month", 949, 1));
            // Four bytes at 950, then four single bytes at 954..957, leading into the 6-byte
            // counter block.
            Add(new MemoryAllocatorDescription("R_ud32OperatingHourCounter", 950, 4));
            Add(new MemoryAllocatorDescription("R_ui8SystemCycle", 954, 1));
            Add(new MemoryAllocatorDescription("R_ui8SystemCycleCounter", 955, 1));
            Add(new MemoryAllocatorDescription("R_ui8TestCycleCounter", 956, 1));
            Add(new MemoryAllocatorDescription("R_ui8CalcHandFlags", 957, 1));
            // Six-byte block at 958..963 made of six single-byte entries, one per byte.
            Add(new MemoryAllocatorDescription("R_xWarningCounter", 958, 6));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterTvBroken", 958, 1));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterTvShorted", 959, 1));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterTrBroken", 960, 1));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterTrShorted", 961, 1));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterElecFault", 962, 1));
            Add(new MemoryAllocatorDescription("R_ui8WarningCounterSifRange", 963, 1));
            // Three single bytes at 964..966 sit between the two counter blocks.
            Add(new MemoryAllocatorDescription("R_ui8StatusFieldImp", 964, 1));
            Add(new MemoryAllocatorDescription("R_ui8StatusFieldHeatCool", 965, 1));
            Add(new MemoryAllocatorDescription("R_ui8InterruptGroupFlags", 966, 1));
            // Ten-byte block at 967..976. Nine single bytes occupy 967..975, and the last byte,
            // 976, carries four different names, so this block has 13 names for 10 bytes.
            Add(new MemoryAllocatorDescription("R_xSystemErrorCounter", 967, 10));
            Add(new MemoryAllocatorDescription("R_ui8WatchdogCounter", 967, 1));
            Add(new MemoryAllocatorDescription("R_ui8NMICounter", 968, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group01ErrLockCount", 969, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group01ErrUnLockCount", 970, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group02ErrLockCount", 971, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group02ErrUnLockCount", 972, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group03IrdaErr_LockCount", 973, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group03IrdaErr_UnLockCount", 974, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrDALockErrCounter", 975, 1));
            Add(new MemoryAllocatorDescription("R_ui8emiStOverErrCounter", 976, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group03MbusErr_Count", 976, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrStOverErrCounter", 976, 1));
            Add(new MemoryAllocatorDescription("R_ui8RfLockErrCounter", 976, 1));
            // Single byte at 977, followed by 2-byte entries at 978 and 980. The 2 bytes at 982
            // then carry two names.
            Add(new MemoryAllocatorDescription("R_ui8Timer4SetDeviceSeal", 977, 1));
            Add(new MemoryAllocatorDescription("R_ui16ChecksumUserSetup", 978, 2));
            Add(new MemoryAllocatorDescription("R_ui16LastVolMeasureTimeStamp", 980, 2));
            Add(new MemoryAllocatorDescription("R_ui16BvLastVolMeasTimeStamp", 982, 2));
            Add(new MemoryAllocatorDescription("R_ui16BvLastVolMeasureTimeStamp", 982, 2));
            // Two names cover the 2 bytes at 984..985, which also split into single bytes at 984
            // and 985. The same four-name pattern repeats at 986.
            Add(new MemoryAllocatorDescription("R_ui16cbOwnerID", 984, 2));
            Add(new MemoryAllocatorDescription("R_xcbOwnerID", 984, 2));
            Add(new MemoryAllocatorDescription("R_ui8cbOwnerIDlo", 984, 1));
            Add(new MemoryAllocatorDescription("R_ui8cbOwnerIDhi", 985, 1));
            Add(new MemoryAllocatorDescription("R_ui16cbToOwnerID", 986, 2));
            Add(new MemoryAllocatorDescription("R_xcbToOwnerID", 986, 2));
            Add(new MemoryAllocatorDescription("R_ui8cbToOwnerIDlo", 986, 1));
            Add(new MemoryAllocatorDescription("R_ui8cbToOwnerIDhi", 987, 1));
            // Entries fill 988..999 as 4 + 2 + 4 + 2 = 12 bytes, ending right before the 8-byte
            // block at 1000.
            Add(new MemoryAllocatorDescription("R_ui32DisplayBuffer", 988, 4));
            Add(new MemoryAllocatorDescription("R_ui16DispDateBuffer", 992, 2));
            Add(new MemoryAllocatorDescription("R_ud32DispValueBuffer", 994, 4));
            Add(new MemoryAllocatorDescription("R_ud16DispCheckSum", 998, 2));
            // Eight-byte block split into two 4-byte entries, at 1000 and 1004.
            Add(new MemoryAllocatorDescription("R_xTestEnergy", 1000, 8));
            Add(new MemoryAllocatorDescription("R_ui32TestEnergyRest", 1000, 4));
            Add(new MemoryAllocatorDescription("R_ud32TestEnergy", 1004, 4));
            // Four-byte block at 1008 split as one 2-byte entry and two single bytes, at 1010 and
            // 1011.
            Add(new MemoryAllocatorDescription("R_ImpInput_inst", 1008, 4));
            Add(new MemoryAllocatorDescription("R_ui16ImpInState", 1008, 2));
            Add(new MemoryAllocatorDescription("R_ImpInput_u8ImpBuf1", 1010, 1));
            Add(new MemoryAllocatorDescription("R_ImpInput_u8ImpBuf2", 1011, 1));
            // Five 2-byte entries fill 1012..1021, so the 64-byte block below starts at 1022.
            Add(new MemoryAllocatorDescription("R_ui16IrdaPhysicalLayerState", 1012, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaLastTARValue", 1014, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaFlashCounter", 1016, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaTempValue", 1018, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrdaCommunicationCredit", 1020, 2));
            // 64-byte block at 1022..1085 in which only some bytes are named. Single bytes sit at
            // offsets 25, 27, 29 and 31 from its start (1047..1053), and 2-byte entries sit at
            // offsets 50, 52, 54 and 56 (1072..1078). The block's other bytes have no names here.
            Add(new MemoryAllocatorDescription("R_xStructIrDA", 1022, 64));
            Add(new MemoryAllocatorDescription("R_ui8IrDAPrimAddressHeat", 1047, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrDAPrimAddressCold", 1049, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrDAPrimAddressImp1", 1051, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrDAPrimAddressImp2", 1053, 1));
            Add(new MemoryAllocatorDescription("R_ui16IrDAAppSelHeat", 1072, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrDAAppSelCold", 1074, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrDAAppSelImp1", 1076, 2));
            Add(new MemoryAllocatorDescription("R_ui16IrDAAppSelImp2", 1078, 2));
            // 64-byte block at 1086 = 1022 + 64. Each inner entry sits at the same offset as its
            // counterpart in the block at 1022: for example, 1086 + 25 = 1111 and 1086 + 50 =
            // 1136.
            Add(new MemoryAllocatorDescription("R_xStructMBus", 1086, 64));
            Add(new MemoryAllocatorDescription("R_ui8MBusPrimAddressHeat", 1111, 1));
            Add(new MemoryAllocatorDescription("R_ui8MBusPrimAddressCold", 1113, 1));
            Add(new MemoryAllocatorDescription("R_ui8MBusPrimAddressImp1", 1115, 1));
            Add(new MemoryAllocatorDescription("R_ui8MBusPrimAddressImp2", 1117, 1));
            Add(new MemoryAllocatorDescription("R_ui16MBusAppSelHeat", 1136, 2));
            Add(new MemoryAllocatorDescription("R_ui16MBusAppSelCold", 1138, 2));
            Add(new MemoryAllocatorDescription("R_ui16MBusAppSelImp1", 1140, 2));
            Add(new MemoryAllocatorDescription("R_ui16MBusAppSelImp2", 1142, 2));
            // Continues at 1150 = 1086 + 64 with two 2-byte entries, then 4-byte entries at 1154
            // and 1158.
            Add(new MemoryAllocatorDescription("R_ui16MBusPhState", 1150, 2));
            Add(new MemoryAllocatorDescription("R_ui16MBusRxTxData", 1152, 2));
            Add(new MemoryAllocatorDescription("R_ui32MBus_Kredit", 1154, 4));
            Add(new MemoryAllocatorDescription("R_ui32Ene_MB", 1158, 4));
            // Five 2-byte entries fill 1162..1171.
            Add(new MemoryAllocatorDescription("R_ui16PrImpOfLastCycle", 1162, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrRestImp", 1164, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrRestImpCycle", 1166, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrPulsPeriode", 1168, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrImpAufl", 1170, 2));
            // Two-byte entry at 1172 split into single bytes at 1172 and 1173.
            Add(new MemoryAllocatorDescription("R_ui16TestCommand", 1172, 2));
            Add(new MemoryAllocatorDescription("R_ui8TestFunctionStates", 1172, 1));
            Add(new MemoryAllocatorDescription("R_ui8TestFunctionValue", 1173, 1));
            Add(new MemoryAllocatorDescription("R_ui16RemainTimne4TestMode", 1174, 2));
            // Four-byte block at 1176 split as 2 + 1 + 1, at 1176, 1178 and 1179.
            Add(new MemoryAllocatorDescription("R_xQuarzKorrCnt", 1176, 4));
            Add(new MemoryAllocatorDescription("R_ui16TempXKorrCnt", 1176, 2));
            Add(new MemoryAllocatorDescription("R_ui8StaticXKorrCnt", 1178, 1));
            Add(new MemoryAllocatorDescription("R_ui8XKorrFlags", 1179, 1));
            // Mixed scalars pack 1180..1201 with lengths 2, 4, 4 and 2, then five 2-byte entries
            // run from 1192 to 1200.
            Add(new MemoryAllocatorDescription("R_ui16SoftwareInterruptFlags", 1180, 2));
            Add(new MemoryAllocatorDescription("R_ud32HeatPulsOutWight", 1182, 4));
            Add(new MemoryAllocatorDescription("R_ud32CoolPulsOutWight", 1186, 4));
            Add(new MemoryAllocatorDescription("R_ui16TemporaryPassword", 1190, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifPulsesCurrent", 1192, 2));
            Add(new MemoryAllocatorDescription("R_si16SifPulsCountFourSecons", 1194, 2));
            Add(new MemoryAllocatorDescription("R_si16SifPulsCount", 1196, 2));
            Add(new MemoryAllocatorDescription("R_si16SifPulsCycle", 1198, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifRandomShifter", 1200, 2));
            // First of four 4-byte blocks, at 1202, 1206, 1210 and 1214. Each is split into two
            // 2-byte entries and starts 4 after the previous one.
            Add(new MemoryAllocatorDescription("R_xSifDacMeanValues", 1202, 4));
            Add(new MemoryAllocatorDescription("R_ui16SifChanel0DacMeanValue", 1202, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifChanel1DacMeanValue", 1204, 2));
            Add(new MemoryAllocatorDescription("R_xSifDacStartValues", 1206, 4));
            Add(new MemoryAllocatorDescription("R_ui16SifChanel0DacStartValue", 1206, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifChanel1DacStartValue", 1208, 2));
            Add(new MemoryAllocatorDescription("R_xSifDacMaxVar", 1210, 4));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMaxVar0", 1210, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMaxVar1", 1212, 2));
            Add(new MemoryAllocatorDescription("R_xSifDacMinVar", 1214, 4));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMinVar0", 1214, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMinVar1", 1216, 2));
            // Seven 2-byte entries run from 1218 to 1230, then 4-byte entries at 1232 and 1236,
            // then two bytes at 1240.
            Add(new MemoryAllocatorDescription("R_ui16MinMaxCheck", 1218, 2));
            Add(new MemoryAllocatorDescription("R_ui16CalcTempsDivisor", 1220, 2));
            Add(new MemoryAllocatorDescription("R_ui16CalcTempsOffest", 1222, 2));
            Add(new MemoryAllocatorDescription("R_ui16FlowTemperature", 1224, 2));
            Add(new MemoryAllocatorDescription("R_ui16ReturnTemperature", 1226, 2));
            Add(new MemoryAllocatorDescription("R_ui16FlowTemperatureLimited", 1228, 2));
            Add(new MemoryAllocatorDescription("R_ui16ReturnTemperatureLimited", 1230, 2));
            Add(new MemoryAllocatorDescription("R_si32TestFlowTemperature", 1232, 4));
            Add(new MemoryAllocatorDescription("R_si32TestReturnTemperature", 1236, 4));
            Add(new MemoryAllocatorDescription("R_ui16CapturedValue", 1240, 2));
            // Eight-byte block at 1242 split into four 2-byte entries, 1242 through 1248. The
            // 2-byte entry at 1250 lies just outside it.
            Add(new MemoryAllocatorDescription("R_xTempMeasTimes", 1242, 8));
            Add(new MemoryAllocatorDescription("R_ui16TempMeasRef1", 1242, 2));
            Add(new MemoryAllocatorDescription("R_ui16TempMeasRef2", 1244, 2));
            Add(new MemoryAllocatorDescription("R_ui16TempMeasT1", 1246, 2));
            Add(new MemoryAllocatorDescription("R_ui16TempMeasT2", 1248, 2));
            Add(new MemoryAllocatorDescription("R_ui16FlowSensorTempNOWA", 1250, 2));
            // Six-byte block split as 2 + 4, at 1252 and 1254. Two more 4-byte entries at 1258 and
            // 1262 end the run at 1265.
            Add(new MemoryAllocatorDescription("R_xTestVolume", 1252, 6));
            Add(new MemoryAllocatorDescription("R_ui16TestVolumeRest", 1252, 2));
            Add(new MemoryAllocatorDescription("R_ud32TestVolume", 1254, 4));
            Add(new MemoryAllocatorDescription("R_si32WheelImps4Test", 1258, 4));
            Add(new MemoryAllocatorDescription("R_si32KValueXTempDif", 1262, 4));
            // From 1266 to 1299, every entry is a single byte at consecutive positions. Only 1281
            // carries two names.
            Add(new MemoryAllocatorDescription("R_ui8TimeStampHCnt", 1266, 1));
            Add(new MemoryAllocatorDescription("R_ui8NowaTestLevel", 1267, 1));
            Add(new MemoryAllocatorDescription("R_ui8cbTimer", 1268, 1));
            Add(new MemoryAllocatorDescription("R_ui8cbToCounter", 1269, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispBlinkTimer", 1270, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispTimer", 1271, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispFlags", 1272, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispInterpreterSteps", 1273, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispLevel", 1274, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispStep", 1275, 1));
            Add(new MemoryAllocatorDescription("R_ui8DispEditStep", 1276, 1));
            Add(new MemoryAllocatorDescription("R_TimerDispFlag", 1277, 1));
            Add(new MemoryAllocatorDescription("R_TimerDispCurCount", 1278, 1));
            Add(new MemoryAllocatorDescription("R_ud8RestValueImp1", 1279, 1));
            Add(new MemoryAllocatorDescription("R_ud8RestValueImp2", 1280, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaPhysicalLayerStatusByte", 1281, 1));
            // Second name for the byte at 1281, which already appears on the entry above.
            Add(new MemoryAllocatorDescription("R_ui8IrdaPhysLayerStatusByte", 1281, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaBitcount", 1282, 1));
            Add(new MemoryAllocatorDescription("R_si8IrdaSessionTimeout", 1283, 1));
            Add(new MemoryAllocatorDescription("R_ui8IrdaReceiveTransmitByte", 1284, 1));
            Add(new MemoryAllocatorDescription("R_ui8PhysicalLayerRxTxByte", 1285, 1));
            Add(new MemoryAllocatorDescription("R_ui8MBusPhFlags", 1286, 1));
            Add(new MemoryAllocatorDescription("R_ui8MBusShifter", 1287, 1));
            Add(new MemoryAllocatorDescription("R_ui8PrTestState", 1288, 1));
            Add(new MemoryAllocatorDescription("R_ui8PrPruefpulseFlags", 1289, 1));
            Add(new MemoryAllocatorDescription("R_ui8TestModeTimeoutCounter", 1290, 1));
            Add(new MemoryAllocatorDescription("R_ui8SystemTimeCounter", 1291, 1));
            Add(new MemoryAllocatorDescription("R_ui8MaxInletTempShift", 1292, 1));
            Add(new MemoryAllocatorDescription("R_ui8MaxOutletTempShift", 1293, 1));
            Add(new MemoryAllocatorDescription("R_ui8MaxHeatFlowShift", 1294, 1));
            Add(new MemoryAllocatorDescription("R_ui8SaveBufferState", 1295, 1));
            Add(new MemoryAllocatorDescription("R_ui8PulseWaerme", 1296, 1));
            Add(new MemoryAllocatorDescription("R_ui8PulseKaelte", 1297, 1));
            Add(new MemoryAllocatorDescription("R_ui8TauchHuelseKorrNrL", 1298, 1));
            Add(new MemoryAllocatorDescription("R_ui8TauchHuelseKorrNrH", 1299, 1));
            // Eight-byte block at 1300..1307 with no inner entries, followed by eight single bytes
            // at 1308..1315.
            Add(new MemoryAllocatorDescription("R_xLCDBuffer", 1300, 8));
            Add(new MemoryAllocatorDescription("R_ui8SifStaticCalibState", 1308, 1));
            Add(new MemoryAllocatorDescription("R_ui8SifFlags", 1309, 1));
            Add(new MemoryAllocatorDescription("R_ui8SifActivityState", 1310, 1));
            Add(new MemoryAllocatorDescription("R_ui8SifActivityTimer", 1311, 1));
            Add(new MemoryAllocatorDescription("R_si8SifTestdShifter", 1312, 1));
            Add(new MemoryAllocatorDescription("R_ui8SingleMeasureState", 1313, 1));
            Add(new MemoryAllocatorDescription("R_ui8GlobalMeasureState", 1314, 1));
            Add(new MemoryAllocatorDescription("R_ui8TepmMessStatus", 1315, 1));
            // Four-byte block at 1316 holding six names: 1316 and 1317 each carry two, and 1318
            // and 1319 one each.
            Add(new MemoryAllocatorDescription("R_xTastePhysicalLayer", 1316, 4));
            Add(new MemoryAllocatorDescription("R_ui8TaState", 1316, 1));
            Add(new MemoryAllocatorDescription("R_ui8TaStateV", 1316, 1));
            Add(new MemoryAllocatorDescription("R_ui8TaTimer", 1317, 1));
            Add(new MemoryAllocatorDescription("R_ui8TaTimerV", 1317, 1));
            Add(new MemoryAllocatorDescription("R_ui8TaStateH", 1318, 1));
            Add(new MemoryAllocatorDescription("R_ui8TaTimerH", 1319, 1));
            // Four-byte block at 1320 split into four single bytes.
            Add(new MemoryAllocatorDescription("R_xStateImpAndPinContact", 1320, 4));
            Add(new MemoryAllocatorDescription("R_ui8StateImp1", 1320, 1));
            Add(new MemoryAllocatorDescription("R_ui8StateImp2", 1321, 1));
            Add(new MemoryAllocatorDescription("R_ui8StatePinContactBat", 1322, 1));
            Add(new MemoryAllocatorDescription("R_ui8StatePinContactPara", 1323, 1));
            // 128-byte block at 1324..1451 containing every entry up to 1451. Inside are eight
            // 2-byte entries from 1324 to 1338 (the last with a second name), an 80-byte entry at
            // 1340, a 16-byte entry at 1424 and a 12-byte entry at 1440. Check: 1440 + 12 = 1452 =
            // 1324 + 128, so the block ends exactly where the next entry starts. Bytes 1420..1423,
            // between the end of the 80-byte entry and 1424, have no name.
            Add(new MemoryAllocatorDescription("R_xCommunicationBuffer", 1324, 128));
            Add(new MemoryAllocatorDescription("R_ui16CRC0", 1324, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC1", 1326, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC2", 1328, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC3", 1330, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC4", 1332, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC5", 1334, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC6", 1336, 2));
            Add(new MemoryAllocatorDescription("R_ui16CRC7", 1338, 2));
            // Second name for the 2 bytes at 1338, the same range as the entry just above.
            Add(new MemoryAllocatorDescription("R_ui16CRCX", 1338, 2));
            Add(new MemoryAllocatorDescription("R_xRFTransmitBuffer", 1340, 80));
            Add(new MemoryAllocatorDescription("R_xAESRoundKey", 1424, 16));
            Add(new MemoryAllocatorDescription("R_xAESHelpMatrix", 1440, 12));
            // Last entry of the low range, 2 bytes at 1452..1453. The table then jumps to 4096,
            // leaving every position in between unnamed.
            Add(new MemoryAllocatorDescription("R_ui16FirstWordInStack", 1452, 2));
            // Four names share the 4 bytes at 4096..4099, so each of them gives the same range.
            Add(new MemoryAllocatorDescription("R_ud32MBusFabNr", 4096, 4));
            Add(new MemoryAllocatorDescription("R_ud32SerialnumberCh0", 4096, 4));
            Add(new MemoryAllocatorDescription("R_FABNR", 4096, 4));
            Add(new MemoryAllocatorDescription("R_IDNR", 4096, 4));
            // Two 4-byte entries at 4100 and 4104, then a 6-byte entry at 4108 and a 5-byte entry
            // at 4114. The 5-byte entry ends at 4118, so the single byte at 4119 follows directly.
            Add(new MemoryAllocatorDescription("R_ud32SerialnumberCh1", 4100, 4));
            Add(new MemoryAllocatorDescription("R_ud32ProductionNumber", 4104, 4));
            Add(new MemoryAllocatorDescription("R_xAlbatrosID", 4108, 6));
            Add(new MemoryAllocatorDescription("R_xDeviceItemCodeNumber", 4114, 5));
            Add(new MemoryAllocatorDescription("R_ui8HardwareVersion", 4119, 1));
            Add(new MemoryAllocatorDescription("R_ud8ProductionStep", 4120, 1));
            // Two names for the single byte at 4121.
            Add(new MemoryAllocatorDescription("R_ud8FailNr", 4121, 1));
            Add(new MemoryAllocatorDescription("R_ui8FailNr", 4121, 1));
            // Six 2-byte entries fill 4122..4133, followed by a 4-byte entry at 4134.
            Add(new MemoryAllocatorDescription("R_ui16DispSignatureProducerKey", 4122, 2));
            Add(new MemoryAllocatorDescription("R_ud16DeltaThetaThresHeat", 4124, 2));
            Add(new MemoryAllocatorDescription("R_ud16DeltaThetaThresCool", 4126, 2));
            Add(new MemoryAllocatorDescription("R_ud16HeatThresholdValue", 4128, 2));
            Add(new MemoryAllocatorDescription("R_ud16ColdThresholdValue", 4130, 2));
            Add(new MemoryAllocatorDescription("R_ui16ChecksumMetrology", 4132, 2));
            Add(new MemoryAllocatorDescription("R_ud32ThresFlow4MaxDuration", 4134, 4));
            // Scalars continue back to back: 2 bytes at 4138 and 4140, 4 bytes at 4142, and 2
            // bytes at 4146 and 4148, ending at 4149.
            Add(new MemoryAllocatorDescription("R_ud16ThresFloTemp4MaxDuration", 4138, 2));
            Add(new MemoryAllocatorDescription("R_ud16ThresRetTemp4MaxDuration", 4140, 2));
            Add(new MemoryAllocatorDescription("R_ud32MaxOperatHourReloadVal", 4142, 4));
            Add(new MemoryAllocatorDescription("R_ui16PrImpLimitEn", 4146, 2));
            Add(new MemoryAllocatorDescription("R_ui16PrImpLimitVol", 4148, 2));
            // Fourteen-byte block at 4150..4163 split into seven 2-byte entries (7 × 2 = 14). The
            // single byte at 4164 follows.
            Add(new MemoryAllocatorDescription("R_xSifRegulationValues", 4150, 14));
            Add(new MemoryAllocatorDescription("R_si16HystP", 4150, 2));
            Add(new MemoryAllocatorDescription("R_si16HystN", 4152, 2));
            Add(new MemoryAllocatorDescription("R_si16Watch", 4154, 2));
            Add(new MemoryAllocatorDescription("R_si16ShiftUp", 4156, 2));
            Add(new MemoryAllocatorDescription("R_si16ShiftDown", 4158, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMittelwertMax", 4160, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifDacMittelwertMin", 4162, 2));
            Add(new MemoryAllocatorDescription("R_ui8SystemCycleReference", 4164, 1));
            // Twelve-byte block at 4165..4176 split into twelve single bytes, one per byte.
            Add(new MemoryAllocatorDescription("R_xDisplayUnit", 4165, 12));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnit1", 4165, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnit2", 4166, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnit3", 4167, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnit4", 4168, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnithr1", 4169, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnithr2", 4170, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnitpr1", 4171, 1));
            Add(new MemoryAllocatorDescription("R_ui8CEnUnitpr2", 4172, 1));
            Add(new MemoryAllocatorDescription("R_ui8CVolUnitHeatCool", 4173, 1));
            Add(new MemoryAllocatorDescription("R_ui8CVolUnitHeatCoolpr", 4174, 1));
            Add(new MemoryAllocatorDescription("R_ui8CPowUnit", 4175, 1));
            Add(new MemoryAllocatorDescription("R_ui8CFlowUnit", 4176, 1));
            // Six-byte block at 4177..4182 with no inner entries. Single bytes at 4183 and 4184
            // follow.
            Add(new MemoryAllocatorDescription("R_xErrorCounterConfiguration", 4177, 6));
            Add(new MemoryAllocatorDescription("R_ui8MediumHeat", 4183, 1));
            Add(new MemoryAllocatorDescription("R_ui8MediumCold", 4184, 1));
            // Eight-byte block at 4185..4192 covering nine names, because its first byte, 4185,
            // carries two of them. The remaining seven sit at 4186..4192.
            Add(new MemoryAllocatorDescription("R_xVIFs", 4185, 8));
            Add(new MemoryAllocatorDescription("R_ui8VIFColdMeter", 4185, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFHeatMeter", 4185, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFVolume", 4186, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFWaterMeter01", 4187, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFWaterMeter02", 4188, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFTestEnergy", 4189, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFTestVolume", 4190, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFFlow", 4191, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFPower", 4192, 1));
            // Two single bytes at 4193 and 4194 lead into the 20-byte block.
            Add(new MemoryAllocatorDescription("R_ui8PrImpAuflEn", 4193, 1));
            Add(new MemoryAllocatorDescription("R_ui8PrImpAuflVol", 4194, 1));
            // Twenty-byte block at 4195..4214 split into twenty single bytes. The ten E entries
            // take 4195..4204 and the ten D entries take 4205..4214, each group numbered 25 to 70
            // in steps of 5.
            Add(new MemoryAllocatorDescription("R_xSolarIndex", 4195, 20));
            Add(new MemoryAllocatorDescription("R_E25", 4195, 1));
            Add(new MemoryAllocatorDescription("R_E30", 4196, 1));
            Add(new MemoryAllocatorDescription("R_E35", 4197, 1));
            Add(new MemoryAllocatorDescription("R_E40", 4198, 1));
            Add(new MemoryAllocatorDescription("R_E45", 4199, 1));
            Add(new MemoryAllocatorDescription("R_E50", 4200, 1));
            Add(new MemoryAllocatorDescription("R_E55", 4201, 1));
            Add(new MemoryAllocatorDescription("R_E60", 4202, 1));
            Add(new MemoryAllocatorDescription("R_E65", 4203, 1));
            Add(new MemoryAllocatorDescription("R_E70", 4204, 1));
            // The D entries start at 4205 = 4195 + 10, right after the last E entry.
            Add(new MemoryAllocatorDescription("R_D25", 4205, 1));
            Add(new MemoryAllocatorDescription("R_D30", 4206, 1));
            Add(new MemoryAllocatorDescription("R_D35", 4207, 1));
            Add(new MemoryAllocatorDescription("R_D40", 4208, 1));
            Add(new MemoryAllocatorDescription("R_D45", 4209, 1));
            Add(new MemoryAllocatorDescription("R_D50", 4210, 1));
            Add(new MemoryAllocatorDescription("R_D55", 4211, 1));
            Add(new MemoryAllocatorDescription("R_D60", 4212, 1));
            Add(new MemoryAllocatorDescription("R_D65", 4213, 1));
            Add(new MemoryAllocatorDescription("R_D70", 4214, 1));
            // Byte 4215 has no name. The 2-byte entry at 4216 and the 4-byte entry at 4218 follow.
            Add(new MemoryAllocatorDescription("R_ui16DeviceConfiguration", 4216, 2));
            Add(new MemoryAllocatorDescription("R_ud32WheelRatio", 4218, 4));
            Add(new MemoryAllocatorDescription("R_ui8SpecialFlowSensorPropertys", 4221, 1));
            // Two bytes at 4222..4223, directly before the block at 4224.
            Add(new MemoryAllocatorDescription("R_ui16ChecksumDeviceSetupFlash", 4222, 2));
            // 34-byte block at 4224..4257, built from three parts: an 18-byte range at 4224, a
            // 12-byte range at 4242 and a 4-byte range at 4254. Check: 18 + 12 + 4 = 34, and 4254
            // + 4 = 4258 is where the next block starts.
            Add(new MemoryAllocatorDescription("R_xTempCalibAll", 4224, 34));
            // The 18 bytes are the 16-byte range plus the 2-byte range at 4240. The 16 bytes are
            // two 8-byte ranges, each split as 2 + 2 + 2 + 1 + 1.
            Add(new MemoryAllocatorDescription("R_xTempCalibPhys", 4224, 18));
            Add(new MemoryAllocatorDescription("R_xTempCalibSensors", 4224, 16));
            Add(new MemoryAllocatorDescription("R_xTempCalibSensor1", 4224, 8));
            Add(new MemoryAllocatorDescription("R_ui16CiLo1", 4224, 2));
            Add(new MemoryAllocatorDescription("R_ui16DiLo1", 4226, 2));
            Add(new MemoryAllocatorDescription("R_ui16EiLo1", 4228, 2));
            Add(new MemoryAllocatorDescription("R_ui8CiHi1", 4230, 1));
            Add(new MemoryAllocatorDescription("R_ui8DiHi1", 4231, 1));
            Add(new MemoryAllocatorDescription("R_xTempCalibSensor2", 4232, 8));
            Add(new MemoryAllocatorDescription("R_ui16CiLo2", 4232, 2));
            Add(new MemoryAllocatorDescription("R_ui16DiLo2", 4234, 2));
            Add(new MemoryAllocatorDescription("R_ui16EiLo2", 4236, 2));
            Add(new MemoryAllocatorDescription("R_ui8CiHi2", 4238, 1));
            Add(new MemoryAllocatorDescription("R_ui8DiHi2", 4239, 1));
            // Two-byte range at 4240 split into single bytes at 4240 and 4241, closing the 18-byte
            // range.
            Add(new MemoryAllocatorDescription("R_xTempCalibTempComp", 4240, 2));
            Add(new MemoryAllocatorDescription("R_ui8TkOffset", 4240, 1));
            Add(new MemoryAllocatorDescription("R_ui8TkSteilheit", 4241, 1));
            // Twelve-byte range at 4242 made of two 6-byte ranges, 4242..4247 and 4248..4253.
            // Inside each, 2-byte entries at even positions share their start with single-byte
            // entries under other names, so one byte can be reached through two differently sized
            // names.
            Add(new MemoryAllocatorDescription("R_xTempDokuSensors", 4242, 12));
            Add(new MemoryAllocatorDescription("R_xTempDokuSensor1", 4242, 6));
            Add(new MemoryAllocatorDescription("R_si16DeltaR01", 4242, 2));
            Add(new MemoryAllocatorDescription("R_si8DriftM1", 4242, 1));
            Add(new MemoryAllocatorDescription("R_si8DriftM2", 4243, 1));
            Add(new MemoryAllocatorDescription("R_si16DeltaA1", 4244, 2));
            Add(new MemoryAllocatorDescription("R_si8DriftA3", 4244, 1));
            Add(new MemoryAllocatorDescription("R_si16DeltaB1", 4246, 2));
            Add(new MemoryAllocatorDescription("R_si8DriftMM1_5", 4246, 1));
            Add(new MemoryAllocatorDescription("R_si8DriftMM2_5", 4247, 1));
            Add(new MemoryAllocatorDescription("R_xTempDokuSensor2", 4248, 6));
            Add(new MemoryAllocatorDescription("R_si16DeltaR02", 4248, 2));
            Add(new MemoryAllocatorDescription("R_si8DriftMA3_5", 4248, 1));
            Add(new MemoryAllocatorDescription("R_si16DeltaA2", 4250, 2));
            Add(new MemoryAllocatorDescription("R_si8DriftMM1_55", 4250, 1));
            Add(new MemoryAllocatorDescription("R_si8DriftMM2_55", 4251, 1));
            Add(new MemoryAllocatorDescription("R_si16DeltaB2", 4252, 2));
            Add(new MemoryAllocatorDescription("R_si8DriftMA3_55", 4252, 1));
            // Four-byte range at 4254 split into two 2-byte entries, the last part of the 34-byte
            // block.
            Add(new MemoryAllocatorDescription("R_xTempDokuOffsets", 4254, 4));
            Add(new MemoryAllocatorDescription("R_si16TempOffset1", 4254, 2));
            Add(new MemoryAllocatorDescription("R_si16TempOffset2", 4256, 2));
            // 54-byte block at 4258..4311 made of a 28-byte range and a 26-byte range: 28 + 26 =
            // 54.
            Add(new MemoryAllocatorDescription("R_xFlowCalibrationAll", 4258, 54));
            // Two names cover the 28 bytes at 4258..4285, which hold fourteen 2-byte entries: ten
            // numbered ones from 4258 to 4276 and four more from 4278 to 4284 (14 × 2 = 28).
            Add(new MemoryAllocatorDescription("R_xFlowCalibration", 4258, 28));
            Add(new MemoryAllocatorDescription("R_QK0_BL28", 4258, 28));
            Add(new MemoryAllocatorDescription("R_ui16QK0", 4258, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK1", 4260, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK2", 4262, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK3", 4264, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK4", 4266, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK5", 4268, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK6", 4270, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK7", 4272, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK8", 4274, 2));
            Add(new MemoryAllocatorDescription("R_ui16QK9", 4276, 2));
            Add(new MemoryAllocatorDescription("R_ui16Qhi", 4278, 2));
            Add(new MemoryAllocatorDescription("R_ui16Qlo", 4280, 2));
            Add(new MemoryAllocatorDescription("R_ui16Vnorm", 4282, 2));
            Add(new MemoryAllocatorDescription("R_ui16Qnorm", 4284, 2));
            // 26-byte range at 4286..4311. It starts with two 2-byte entries at 4286 and 4288,
            // then twenty-two single bytes from 4290 to 4311 in pairs, one pair per numbered entry
            // 0..9 plus a final pair. Check: 4 + 22 = 26.
            Add(new MemoryAllocatorDescription("R_xFlowTempCalibration", 4286, 26));
            Add(new MemoryAllocatorDescription("R_ui16TkTemplo", 4286, 2));
            Add(new MemoryAllocatorDescription("R_ui16TkTemphi", 4288, 2));
            Add(new MemoryAllocatorDescription("R_si8TkQK0Alpha", 4290, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK0Betha", 4291, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK1Alpha", 4292, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK1Betha", 4293, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK2Alpha", 4294, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK2Betha", 4295, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK3Alpha", 4296, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK3Betha", 4297, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK4Alpha", 4298, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK4Betha", 4299, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK5Alpha", 4300, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK5Betha", 4301, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK6Alpha", 4302, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK6Betha", 4303, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK7Alpha", 4304, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK7Betha", 4305, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK8Alpha", 4306, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK8Betha", 4307, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK9Alpha", 4308, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQK9Betha", 4309, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQShiftAlpha", 4310, 1));
            Add(new MemoryAllocatorDescription("R_si8TkQShiftBetha", 4311, 1));
            // 22-byte block at 4312..4333 split into eleven 2-byte entries (11 × 2 = 22).
            Add(new MemoryAllocatorDescription("R_xSifActivityControlValues", 4312, 22));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValIdle", 4312, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValSlow", 4314, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValMidle", 4316, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValFast", 4318, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValPruef", 4320, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValKalib", 4322, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifActivityMaxPulses2", 4324, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifActivityMaxPulses4", 4326, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifActivityMinPulses2", 4328, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifActivityMinPulses4", 4330, 2));
            Add(new MemoryAllocatorDescription("R_ui16SifActivityMinPulses6", 4332, 2));
            // Sixteen bytes at 4334..4349, then a 2-byte entry at 4350 that closes this range at
            // 4351. The table then jumps to 32768.
            Add(new MemoryAllocatorDescription("R_xArtikelNummerQheat5", 4334, 16));
            Add(new MemoryAllocatorDescription("R_ui16ChecksumCalibrationData", 4350, 2));
            // Two bytes at 32768..32769, directly before the 21-byte block.
            Add(new MemoryAllocatorDescription("R_ui16ChecksumDeviceFlash", 32768, 2));
            // 21-byte block at 32770..32790, split into an 11-byte range, single bytes at 32781
            // and 32782, a 6-byte range at 32783 and a 2-byte range at 32789. Check: 11 + 1 + 1 +
            // 6 + 2 = 21.
            Add(new MemoryAllocatorDescription("R_xDeviceVersionData", 32770, 21));
            Add(new MemoryAllocatorDescription("R_xDeviceSerialData", 32770, 11));
            Add(new MemoryAllocatorDescription("R_ui8SoftwareVer", 32781, 1));
            Add(new MemoryAllocatorDescription("R_ui8SoftwareRevision", 32782, 1));
            Add(new MemoryAllocatorDescription("R_xSubVersionVersion", 32783, 6));
            Add(new MemoryAllocatorDescription("R_xHardwareVersion", 32789, 2));
            // Byte 32791 has no name. Entries resume at 32792 with two bytes, then single bytes at
            // 32794 and 32795.
            Add(new MemoryAllocatorDescription("R_ui16ManufactureCode", 32792, 2));
            Add(new MemoryAllocatorDescription("R_ui8MBusSoftwareVersion", 32794, 1));
            Add(new MemoryAllocatorDescription("R_ui8NowaToolversion", 32795, 1));
            // Twelve bytes at 32829..32840, followed directly by a single byte at 32841. Positions
            // 32796..32828 are unnamed.
            Add(new MemoryAllocatorDescription("R_DayOfMonthTable", 32829, 12));
            Add(new MemoryAllocatorDescription("R_ui8FunkPara", 32841, 1));
            // Six-byte block at 32842..32847 described two ways at once. One view is a 2-byte
            // entry at 32842 and a 4-byte entry at 32844; the other is six single bytes, one per
            // position. Names from both views cover the same bytes.
            Add(new MemoryAllocatorDescription("R_xWbInfoStruct", 32842, 6));
            Add(new MemoryAllocatorDescription("R_ui16EmiCommErrorCounter", 32842, 2));
            Add(new MemoryAllocatorDescription("R_ui8WbDaysPerSaison", 32842, 1));
            Add(new MemoryAllocatorDescription("R_ui8WbDays4DelayWbStart", 32843, 1));
            Add(new MemoryAllocatorDescription("R_ui32EmiCommByteCounter", 32844, 4));
            Add(new MemoryAllocatorDescription("R_ui8DaysOfWeekWithoutWB", 32844, 1));
            Add(new MemoryAllocatorDescription("R_ui8WbStartHor", 32845, 1));
            Add(new MemoryAllocatorDescription("R_ui8WbStopHor", 32846, 1));
            Add(new MemoryAllocatorDescription("R_ui8WbTransmitPeriode", 32847, 1));
            // Single byte at 32848, just past the 6-byte block. It is the highest entry in the
            // table.
            Add(new MemoryAllocatorDescription("R_ui8RfTelegramCount", 32848, 1));
        }

        /// <summary>
        /// Returns the object stored in _readDescription. Nothing in this class reassigns that
        /// field, so every call on one instance yields the same object.
        /// </summary>
        public override ReadDescriptionCollection ReadDescription
        {
            get
            {
                return _readDescription;
            }
        }
        /// <summary>
        /// Created once per instance by the field initializer. C# runs field initializers before
        /// any base constructor, so this field is already set if ReadDescription is read while the
        /// base class is still being constructed.
        /// </summary>
        private ReadDescriptionCollection _readDescription = new Heat5ComReadDescriptionV1();
    }
}
