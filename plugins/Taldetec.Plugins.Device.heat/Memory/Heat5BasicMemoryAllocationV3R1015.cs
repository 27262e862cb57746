/*
 * Describes a device memory map as a list of named byte ranges and supplies the read description
 * that goes with it. The AddMemoryAllocation override builds one MemoryAllocatorDescription per
 * name and passes each to base.Add. The ranges fall into three blocks, starting at 512, 4096 and
 * 32768, under the region labels "_SoftwareID", "Virtual_SoftwareID_EEPROM" and
 * "Virtual_SoftwareID_FLASH". Many ranges overlap: several R_x-prefixed entries span a whole
 * record and are followed by entries for its parts, and some offsets carry two or more names. The
 * ReadDescription property always returns the single Heat5BasicReadDescriptionV3 object created
 * with the instance.
 */
using System;
using Taldetec.Plugins.Device;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.heat.Memory
{
    /// <summary>
    /// Extends Heat5BasicMemoryAllocationFix with only two overrides, the read description and the
    /// list of named ranges; all other behaviour is inherited from the base class.
    /// </summary>
    public class Heat5BasicMemoryAllocationV3R1015 : Heat5BasicMemoryAllocationFix 
    {
        /// <summary>
        /// Created once per instance by the field initializer, so every read of ReadDescription
        /// returns the same object rather than a new collection per call. It is typed as the base
        /// ReadDescriptionCollection and is never reassigned in this class.
        /// </summary>
        private ReadDescriptionCollection _readDescription = new Heat5BasicReadDescriptionV3();
        /// <summary>
        /// Getter-only override, so anyone asking this allocation for its read description gets the
        /// V3 collection instead of the base class's.
        /// </summary>
        public override  ReadDescriptionCollection ReadDescription
        {
            get { return _readDescription; }
        }

        #region AddMemoryAllocation
        /// <summary>
        /// Calls base.Add once per named range, in ascending offset order within each block. The
        /// second constructor argument acts as a start offset and the third as a length in bytes,
        /// as the entries show: R_xAESKey at 512 with 16 bytes is followed by R_xAutorisation at
        /// 528, and 512 + 16 = 528. This method does not check for overlap or repeated offsets, and
        /// overlapping entries are part of the layout as written.
        /// </summary>
        protected override void AddMemoryAllocation()
        {
            #region "_SoftwareID"
            // R_xAESKey occupies 512 through 527. The last entry of this block is the 2-byte
            // R_ui16FirstWordInStack at 1466, so the block spans offsets 512 to 1467.
            base.Add(new MemoryAllocatorDescription("R_xAESKey", 512, 16));
            // R_xAutorisation spans 528 to 531 and covers the two 2-byte entries after it:
            // R_ui16UserID at 528 and R_ui16UserPassword at 530. Either part reads bytes that also
            // belong to the 4-byte whole.
            base.Add(new MemoryAllocatorDescription("R_xAutorisation", 528, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16UserID", 528, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16UserPassword", 530, 2));
            // The two 4-byte current values sit at 532 and 536. Since 536 + 4 = 540,
            // R_xLastMonthValuesImp1 starts right after them.
            base.Add(new MemoryAllocatorDescription("R_ud32CurrentValueImp1", 532, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32CurrentValueImp2", 536, 4));
            // A 60-byte record written as 4 * 15, covering 540 to 599. The fifteen 4-byte entries
            // after it tile it exactly and are numbered downward: Value15 at 540, Value14 at 544,
            // and Value01 at 540 + 14 * 4 = 596, which ends at 599.
            base.Add(new MemoryAllocatorDescription("R_xLastMonthValuesImp1", 540, 4 * 15));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue15Imp1", 540, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue14Imp1", 544, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue13Imp1", 548, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue12Imp1", 552, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue11Imp1", 556, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue10Imp1", 560, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue09Imp1", 564, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue08Imp1", 568, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue07Imp1", 572, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue06Imp1", 576, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue05Imp1", 580, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue04Imp1", 584, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue03Imp1", 588, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue02Imp1", 592, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue01Imp1", 596, 4));
            // Starts where the Imp1 record ends (540 + 60 = 600) and holds Value15 at 600 through
            // Value01 at 656, so the next free offset is 660.
            base.Add(new MemoryAllocatorDescription("R_xLastMonthValuesImp2", 600, 4 * 15));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue15Imp2", 600, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue14Imp2", 604, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue13Imp2", 608, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue12Imp2", 612, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue11Imp2", 616, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue10Imp2", 620, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue09Imp2", 624, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue08Imp2", 628, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue07Imp2", 632, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue06Imp2", 636, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue05Imp2", 640, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue04Imp2", 644, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue03Imp2", 648, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue02Imp2", 652, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValue01Imp2", 656, 4));
            // The two cut-off values at 660 and 664 begin right after the Imp2 month record, which
            // ends at 659.
            base.Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueImp1", 660, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueImp2", 664, 4));
            // R_ui16CutOffDate and the two display masks are 2-byte values at 668, 670 and 672.
            // The 4-byte serial number entries after them therefore start at 674 and 678, and
            // R_ud32CustomerLocation starts at 682.
            base.Add(new MemoryAllocatorDescription("R_ui16CutOffDate", 668, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16DispLevelMaskPara", 670, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16DispIdleMask", 672, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32SerialnumberImp1", 674, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32SerialnumberImp2", 678, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32CustomerLocation", 682, 4));
            // From R_ui8DeviceSetup at 686 to R_ui8MediumImp2 at 698, every entry is a single byte
            // at consecutive offsets, thirteen in all.
            base.Add(new MemoryAllocatorDescription("R_ui8DeviceSetup", 686, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8BusAddressHeat", 687, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8BusAddressCold", 688, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8BusAddressImp1", 689, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8BusAddressImp2", 690, 1));
            base.Add(new MemoryAllocatorDescription("R_ud8SolRatio", 691, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DispTimeout", 692, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IdleTimeoutBlank", 693, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IdleTimeoutDraw", 694, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VolUnit1", 695, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VolUnit2", 696, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8MediumImp1", 697, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8MediumImp2", 698, 1));
            // Each R_xRatio entry is 3 bytes: Imp1 covers 699 to 701 and Imp2 covers 702 to 704.
            // The next entry starts at 706, so offset 705 has no name in this list.
            base.Add(new MemoryAllocatorDescription("R_xRatioImp1", 699, 3));
            base.Add(new MemoryAllocatorDescription("R_xRatioImp2", 702, 3));
            // R_xQuarzCalibAll spans 706 to 709 and is split into four 1-byte entries at 706, 707,
            // 708 and 709.
            base.Add(new MemoryAllocatorDescription("R_xQuarzCalibAll", 706, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8XStaticKorr", 706, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CXKorrHi", 707, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CXKorrLo", 708, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OffsetXKorr", 709, 1));
            // A 10-byte record at 710 to 719 made of three parts: a 4-byte Rest at 710, a 2-byte
            // Low at 714 and a 4-byte High at 716, giving 4 + 2 + 4 = 10. The Cold record at 720
            // has the same shape and ends at 729.
            base.Add(new MemoryAllocatorDescription("R_xEnergyValueHeat", 710, 10));
            base.Add(new MemoryAllocatorDescription("R_ui32EnergyValueHeatRest", 710, 4));
            base.Add(new MemoryAllocatorDescription("R_ud16EnergyValueHeatLow", 714, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32EnergyValueHeatHigh", 716, 4));
            base.Add(new MemoryAllocatorDescription("R_xEnergyValueCold", 720, 10));
            base.Add(new MemoryAllocatorDescription("R_ui32EnergyValueColdRest", 720, 4));
            base.Add(new MemoryAllocatorDescription("R_ud16EnergyValueColdLow", 724, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32EnergyValueColdHigh", 726, 4));
            // An 8-byte record split 2 + 2 + 4: Rest at 730, Low at 732 and High at 734. The Heat
            // volume record at 738 uses the same split and ends at 745, which leaves 746 for
            // R_ud32LastCutOffVolumeHeatHigh.
            base.Add(new MemoryAllocatorDescription("R_xCumVolumeCold", 730, 8));
            base.Add(new MemoryAllocatorDescription("R_ui16CumVolumeColdRest", 730, 2));
            base.Add(new MemoryAllocatorDescription("R_ud16CumVolumeColdLow", 732, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32CumVolumeColdHigh", 734, 4));
            base.Add(new MemoryAllocatorDescription("R_xCumVolumeHeat", 738, 8));
            base.Add(new MemoryAllocatorDescription("R_ui16CumVolumeHeatRest", 738, 2));
            base.Add(new MemoryAllocatorDescription("R_ud16CumVolumeHeatLow", 740, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32CumVolumeHeatHigh", 742, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastCutOffVolumeHeatHigh", 746, 4));
            // The two 2-byte date entries at 750 and 752 sit between the last cut-off volume and
            // the Heat month-value record at 754.
            base.Add(new MemoryAllocatorDescription("R_ui16DateLastCutOff", 750, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16DateLastMonthend", 752, 2));
            // Has the same 60-byte, fifteen-slot shape as the Imp records and covers 754 to 813,
            // with Heat15 at 754 and Heat01 at 754 + 56 = 810.
            base.Add(new MemoryAllocatorDescription("R_xLastMonthValuesHeat", 754, 4 * 15));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat15", 754, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat14", 758, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat13", 762, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat12", 766, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat11", 770, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat10", 774, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat09", 778, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat08", 782, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat07", 786, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat06", 790, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat05", 794, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat04", 798, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat03", 802, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat02", 806, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueHeat01", 810, 4));
            // Starts directly after the Heat record at 754 + 60 = 814 and ends at 873; Cold01 sits
            // at 870.
            base.Add(new MemoryAllocatorDescription("R_xLastMonthValuesCold", 814, 4 * 15));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold15", 814, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold14", 818, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold13", 822, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold12", 826, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold11", 830, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold10", 834, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold09", 838, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold08", 842, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold07", 846, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold06", 850, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold05", 854, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold04", 858, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold03", 862, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold02", 866, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCold01", 870, 4));
            // Two cut-off values at 874 and 878, then two 4-byte power entries at 882 and 886. The
            // power entries have different prefixes but do not overlap.
            base.Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueCold", 874, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueHeat", 878, 4));
            base.Add(new MemoryAllocatorDescription("R_ui32EnergyPower", 882, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32EnergyPower", 886, 4));
            // R_ud32FlowTemperature covers 890 to 893 and contains R_ud8FlowTemperatureHiRes at
            // 891 and R_ud16FlowTemperature at 892 to 893; byte 890 has no name of its own. The
            // return and difference temperatures use the same 4-byte pattern at 894 and 898.
            base.Add(new MemoryAllocatorDescription("R_ud32FlowTemperature", 890, 4));
            base.Add(new MemoryAllocatorDescription("R_ud8FlowTemperatureHiRes", 891, 1));
            base.Add(new MemoryAllocatorDescription("R_ud16FlowTemperature", 892, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32ReturnFlowTemperature", 894, 4));
            base.Add(new MemoryAllocatorDescription("R_ud8ReturnTemperatureHiRes", 895, 1));
            base.Add(new MemoryAllocatorDescription("R_ud16ReturnTemperature", 896, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32DifferenceTemperature", 898, 4));
            base.Add(new MemoryAllocatorDescription("R_ud8DifferenceTemperatureHiRes", 899, 1));
            // A second name for offset 899 with the same 1-byte length as
            // R_ud8DifferenceTemperatureHiRes, so both names refer to identical bytes.
            base.Add(new MemoryAllocatorDescription("R_ud8DifferTemperatureHiRes", 899, 1));
            base.Add(new MemoryAllocatorDescription("R_ud16DifferenceTemperature", 900, 2));
            // R_ud32Flow at 902 to 905 and R_si16Flow at 906 to 907 do not overlap, so the two
            // flow entries are separate storage despite the shared stem.
            base.Add(new MemoryAllocatorDescription("R_ud32Flow", 902, 4));
            base.Add(new MemoryAllocatorDescription("R_si16Flow", 906, 2));
            // After the 4-byte entry at 908, the maximum entries follow a value, date, duration
            // pattern: inlet at 912, 914 and 916, and outlet at 920, 922 and 924. Each uses a
            // 2-byte value, a 2-byte date and a 4-byte duration.
            base.Add(new MemoryAllocatorDescription("R_ud32MaxOperatingHour", 908, 4));
            base.Add(new MemoryAllocatorDescription("R_ud16MaxInletTemp", 912, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16MaxInletTempDate", 914, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32MaxInletTempDuration", 916, 4));
            base.Add(new MemoryAllocatorDescription("R_ud16MaxOutletTemp", 920, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16MaxOutletTempDate", 922, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32MaxOutletTempDuration", 924, 4));
            // The heat-flow maximum lists its date at 928 and its duration at 930 before the
            // 3-byte R_xMaxHeatFlow at 934 to 936, the reverse of the inlet and outlet order.
            // R_ui16DeviceStatus then starts at 938.
            base.Add(new MemoryAllocatorDescription("R_ui16MaxHeatFlowDate", 928, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32MaxHeatFlowDuration", 930, 4));
            base.Add(new MemoryAllocatorDescription("R_xMaxHeatFlow", 934, 3));
            base.Add(new MemoryAllocatorDescription("R_ui16DeviceStatus", 938, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16ChecksumStatisticWater", 940, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16ChecksumStatisticHeatCo", 942, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SystemStateFlag", 944, 2));
            // R_xDateClock spans 946 to 951 and nests records inside it. R_UHR_SEC at 947 with 5
            // bytes ends at 951, and R_ui32MBusClock and R_UHR, both at 948 with 4 bytes, also end
            // at 951. Within those, minute, hour, day and month are single bytes at 948, 949, 950
            // and 951, and R_ui16Date covers 950 and 951.
            base.Add(new MemoryAllocatorDescription("R_xDateClock", 946, 6));
            base.Add(new MemoryAllocatorDescription("R_ui8SystemTicker", 946, 1));
            base.Add(new MemoryAllocatorDescription("R_UHR_SEC", 947, 5));
            base.Add(new MemoryAllocatorDescription("R_ui8Second", 947, 1));
            base.Add(new MemoryAllocatorDescription("R_ui32MBusClock", 948, 4));
            base.Add(new MemoryAllocatorDescription("R_UHR", 948, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8Minute", 948, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Hour", 949, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16Date", 950, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8Day", 950, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Month", 951, 1));
            // R_ud32OperatingHourCounter at 952 is the first entry after the clock record and is
            // not part of it.
            base.Add(new MemoryAllocatorDescription("R_ud32OperatingHourCounter", 952, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16ErrorDateImp", 956, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16ErrorDateHeatCool", 958, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16ErrorCode", 960, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16InfoCode", 962, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8InterruptGroupFlags", 964, 1));
            // R_xSystemErrorCounter ends at 965 + 10 - 1 = 974. Its first nine bytes, 965 to 973,
            // each get one 1-byte name, and the tenth byte, 974, carries three names.
            base.Add(new MemoryAllocatorDescription("R_xSystemErrorCounter", 965, 10));
            base.Add(new MemoryAllocatorDescription("R_ui8WatchdogCounter", 965, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8NMICounter", 966, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Group01ErrLockCount", 967, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Group01ErrUnLockCount", 968, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Group02ErrLockCount", 969, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Group02ErrUnLockCount", 970, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Group03ErrLockCount", 971, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Group03ErrUnLockCount", 972, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrDALockErrCounter", 973, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8emiStOverErrCounter", 974, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrStOverErrCounter", 974, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RfLockErrCounter", 974, 1));
            // From 975 to 979, single-byte entries follow one another without overlap.
            base.Add(new MemoryAllocatorDescription("R_ui8Timer4SetDeviceSeal", 975, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SystemCycle", 976, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SystemCycleCounter", 977, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TestCycleCounter", 978, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CalcHandFlags", 979, 1));
            // Six 1-byte warning counters at 980 to 985 fill the 6-byte R_xWarningCounter record
            // exactly.
            base.Add(new MemoryAllocatorDescription("R_xWarningCounter", 980, 6));
            base.Add(new MemoryAllocatorDescription("R_ui8WarningCounterTvBroken", 980, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WarningCounterTvShorted", 981, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WarningCounterTrBroken", 982, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WarningCounterTrShorted", 983, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WarningCounterElecFault", 984, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WarningCounterSifRange", 985, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8StatusFieldImp", 986, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8StatusFieldHeatCool", 987, 1));
            // The checksum and interrupt flags are 2-byte entries at 988 and 990. The two 4-byte
            // pulse output entries at 992 and 996 then bring the next offset to 1000.
            base.Add(new MemoryAllocatorDescription("R_ui16ChecksumUserSetup", 988, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SoftwareInterruptFlags", 990, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32HeatPulsOutWight", 992, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32CoolPulsOutWight", 996, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16TemporaryPassword", 1000, 2));
            // The 2-byte Sif entries from 1002 to 1010 are single values, each starting 2 bytes
            // after the one before.
            base.Add(new MemoryAllocatorDescription("R_ui16SifPulsesCurrent", 1002, 2));
            base.Add(new MemoryAllocatorDescription("R_si16SifPulsCountFourSecons", 1004, 2));
            base.Add(new MemoryAllocatorDescription("R_si16SifPulsCount", 1006, 2));
            base.Add(new MemoryAllocatorDescription("R_si16SifPulsCycle", 1008, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifRandomShifter", 1010, 2));
            // Four 4-byte Sif records follow at 1012, 1016, 1020 and 1024. Each is split into a
            // channel 0 word at +0 and a channel 1 word at +2.
            base.Add(new MemoryAllocatorDescription("R_xSifDacMeanValues", 1012, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16SifChanel0DacMeanValue", 1012, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifChanel1DacMeanValue", 1014, 2));
            base.Add(new MemoryAllocatorDescription("R_xSifDacStartValues", 1016, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16SifChanel0DacStartValue", 1016, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifChanel1DacStartValue", 1018, 2));
            base.Add(new MemoryAllocatorDescription("R_xSifDacMaxVar", 1020, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16SifDacMaxVar0", 1020, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifDacMaxVar1", 1022, 2));
            base.Add(new MemoryAllocatorDescription("R_xSifDacMinVar", 1024, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16SifDacMinVar0", 1024, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifDacMinVar1", 1026, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16MinMaxCheck", 1028, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16LastVolMeasureTimeStamp", 1030, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16BvLastVolMeasTimeStamp", 1032, 2));
            // Has the same offset and length as R_ui16BvLastVolMeasTimeStamp, so the two names
            // cover the same bytes, 1032 and 1033.
            base.Add(new MemoryAllocatorDescription("R_ui16BvLastVolMeasureTimeStamp", 1032, 2));
            // The display entries at 1034, 1038, 1040 and 1044 have lengths 4, 2, 4 and 2, so each
            // one starts where the one before ends.
            base.Add(new MemoryAllocatorDescription("R_ui32DisplayBuffer", 1034, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16DispDateBuffer", 1038, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32DispValueBuffer", 1040, 4));
            base.Add(new MemoryAllocatorDescription("R_ud16DispCheckSum", 1044, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16EmiCreditsCntLow", 1046, 2));
            // A 4-byte entry at 1048 to 1051, between the Emi credits word at 1046 and the Emi
            // pointer at 1052.
            base.Add(new MemoryAllocatorDescription("R_ui32DSxxxx", 1048, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16EmiTxPointer", 1052, 2));
            // An 8-byte record at 1054 to 1061, split into a 4-byte rest and a 4-byte value at
            // 1058.
            base.Add(new MemoryAllocatorDescription("R_xTestEnergy", 1054, 8));
            base.Add(new MemoryAllocatorDescription("R_ui32TestEnergyRest", 1054, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32TestEnergy", 1058, 4));
            // A 26-byte record at 1062 to 1087. Its named parts run from 1062 to 1086: seven
            // 2-byte words up to 1075, bytes at 1076 and 1077, a word at 1078, and seven single
            // bytes at 1080 to 1086. Byte 1087 lies inside the record but has no name of its own.
            base.Add(new MemoryAllocatorDescription("R_xIrdaStructure", 1062, 26));
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaPointerToData", 1062, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaHelpPointer", 1064, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaTaskBuffer", 1066, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaStatemachine", 1068, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16AppSelectionTemporary", 1070, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16AppTemporaryTimer", 1072, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaRamReadAddress", 1074, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaRamReadLength", 1076, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaChecksum", 1077, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaStatusFlagsForMBus", 1078, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaStatusFlags", 1080, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaRxTxFirstLengthField", 1081, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaPrimaryAddress", 1082, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh0", 1083, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh1", 1084, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh2", 1085, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaAccessNumberCh3", 1086, 1));
            // R_xIrdaBuffer starts at 1088, right after the 26-byte structure, and its 12 bytes
            // end at 1099.
            base.Add(new MemoryAllocatorDescription("R_xIrdaBuffer", 1088, 12));
            // Six 2-byte Irda words at 1100 to 1110, placed one after another.
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaPhysicalLayerState", 1100, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaLastTARValue", 1102, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaFlashCounter", 1104, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaTempValue", 1106, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaCommunicationCredit", 1108, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IrdaApplicationPointer", 1110, 2));
            // R_ui16TestCommand covers 1112 and 1113, which are also named separately as
            // R_ui8TestFunctionStates and R_ui8TestFunctionValue.
            base.Add(new MemoryAllocatorDescription("R_ui16TestCommand", 1112, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8TestFunctionStates", 1112, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TestFunctionValue", 1113, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16RemainTimne4TestMode", 1114, 2));
            // Five 2-byte Pr entries at 1116, 1118, 1120, 1122 and 1124.
            base.Add(new MemoryAllocatorDescription("R_ui16PrImpOfLastCycle", 1116, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16PrRestImp", 1118, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16PrRestImpCycle", 1120, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16PrPulsPeriode", 1122, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16PrImpAufl", 1124, 2));
            // R_xQuarzKorrCnt spans 1126 to 1129 and is split 2 + 1 + 1: a word at 1126 and bytes
            // at 1128 and 1129.
            base.Add(new MemoryAllocatorDescription("R_xQuarzKorrCnt", 1126, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16TempXKorrCnt", 1126, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8StaticXKorrCnt", 1128, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8XKorrFlags", 1129, 1));
            // Six 2-byte words run from 1130 to 1141, followed by the two signed 4-byte test
            // temperatures at 1142 and 1146. R_ui16CapturedValue at 1150 then ends at 1151.
            base.Add(new MemoryAllocatorDescription("R_ui16CalcTempsDivisor", 1130, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CalcTempsOffest", 1132, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16FlowTemperature", 1134, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16ReturnTemperature", 1136, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16FlowTemperatureLimited", 1138, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16ReturnTemperatureLimited", 1140, 2));
            base.Add(new MemoryAllocatorDescription("R_si32TestFlowTemperature", 1142, 4));
            base.Add(new MemoryAllocatorDescription("R_si32TestReturnTemperature", 1146, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16CapturedValue", 1150, 2));
            // An 8-byte record at 1152 to 1159 holding four 2-byte words: two Ref entries and two
            // T entries. R_ui16FlowSensorTempNOWA at 1160 lies outside it.
            base.Add(new MemoryAllocatorDescription("R_xTempMeasTimes", 1152, 8));
            base.Add(new MemoryAllocatorDescription("R_ui16TempMeasRef1", 1152, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16TempMeasRef2", 1154, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16TempMeasT1", 1156, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16TempMeasT2", 1158, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16FlowSensorTempNOWA", 1160, 2));
            // A 6-byte record at 1162 to 1167, split into a 2-byte rest and a 4-byte value at
            // 1164. It has the same rest-then-value order as R_xTestEnergy, but with a shorter
            // rest.
            base.Add(new MemoryAllocatorDescription("R_xTestVolume", 1162, 6));
            base.Add(new MemoryAllocatorDescription("R_ui16TestVolumeRest", 1162, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32TestVolume", 1164, 4));
            // Two signed 4-byte values at 1168 and 1172, followed by single bytes from 1176
            // onward.
            base.Add(new MemoryAllocatorDescription("R_si32WheelImps4Test", 1168, 4));
            base.Add(new MemoryAllocatorDescription("R_si32KValueXTempDif", 1172, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8SystemTimeCounter", 1176, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8MaxInletTempShift", 1177, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8MaxOutletTempShift", 1178, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8MaxHeatFlowShift", 1179, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SaveBufferState", 1180, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8FunkPara", 1181, 1));
            // A 6-byte record at 1182 to 1187, divided into six 1-byte entries.
            base.Add(new MemoryAllocatorDescription("R_xWbInfoStruct", 1182, 6));
            base.Add(new MemoryAllocatorDescription("R_ui8WbDaysPerSaison", 1182, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WbDays4DelayWbStart", 1183, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DaysOfWeekWithoutWB", 1184, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WbStartHor", 1185, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WbStopHor", 1186, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WbTransmitPeriode", 1187, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8PulseWaerme", 1188, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8PulseKaelte", 1189, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TauchHuelseKorrNrL", 1190, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TauchHuelseKorrNrH", 1191, 1));
            // R_xLCDBuffer is 8 bytes at 1192 to 1199, with no named parts; the Sif bytes resume
            // at 1200.
            base.Add(new MemoryAllocatorDescription("R_xLCDBuffer", 1192, 8));
            // From 1200 to 1218, every entry is a single byte at consecutive offsets.
            base.Add(new MemoryAllocatorDescription("R_ui8SifStaticCalibState", 1200, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SifFlags", 1201, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SifActivityState", 1202, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SifActivityTimer", 1203, 1));
            base.Add(new MemoryAllocatorDescription("R_si8SifTestdShifter", 1204, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TimeStampHCnt", 1205, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8NowaTestLevel", 1206, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DispBlinkTimer", 1207, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DispTimer", 1208, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DispFlags", 1209, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DispInterpreterSteps", 1210, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DispLevel", 1211, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DispStep", 1212, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DispEditStep", 1213, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8EmiCreditsCntHigh", 1214, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8EmiStatus", 1215, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8EmiState", 1216, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RxState", 1217, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TxState", 1218, 1));
            // A 3-byte record at 1219 to 1221; the next single byte, R_ui8EmiRxPointer, is at
            // 1222.
            base.Add(new MemoryAllocatorDescription("R_xEmiDate", 1219, 3));
            base.Add(new MemoryAllocatorDescription("R_ui8EmiRxPointer", 1222, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8EmiFlags", 1223, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8EmiErrorMessage", 1224, 1));
            base.Add(new MemoryAllocatorDescription("R_ud8RestValueImp1", 1225, 1));
            base.Add(new MemoryAllocatorDescription("R_ud8RestValueImp2", 1226, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaTransmitByte", 1227, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaTransmitCount", 1228, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaTransmitBytesToSend", 1229, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaPhysicalLayerStatusByte", 1230, 1));
            // Shares offset 1230 and length 1 with R_ui8IrdaPhysicalLayerStatusByte, so both names
            // address the same byte.
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaPhysLayerStatusByte", 1230, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaBitcount", 1231, 1));
            base.Add(new MemoryAllocatorDescription("R_si8IrdaSessionTimeout", 1232, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaReceiveTransmitByte", 1233, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8PhysicalLayerReceiveByte", 1234, 1));
            // The receive and transmit byte names both sit at 1234, so that one byte carries both
            // names.
            base.Add(new MemoryAllocatorDescription("R_ui8PhysicalLayerTransmitByte", 1234, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DataLinkStatus", 1235, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrdaSavedRxLengthField", 1236, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8AddressedDeviceIndex", 1237, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IrDAKeyReadTimer", 1238, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8PrTestState", 1239, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8PrPruefpulseFlags", 1240, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TestModeTimeoutCounter", 1241, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RfTelegramCount", 1242, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SingleMeasureState", 1243, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8GlobalMeasureState", 1244, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TepmMessStatus", 1245, 1));
            // R_xTastePhysicalLayer spans 1246 to 1249. Bytes 1246 and 1247 each have two names,
            // one plain and one with a V suffix, and 1248 and 1249 carry the H names, so the four
            // bytes have six names.
            base.Add(new MemoryAllocatorDescription("R_xTastePhysicalLayer", 1246, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8TaState", 1246, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TaStateV", 1246, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TaTimer", 1247, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TaTimerV", 1247, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TaStateH", 1248, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TaTimerH", 1249, 1));
            // A 4-byte record at 1250 to 1253 with one named byte per offset: two Imp states and
            // two pin contact states.
            base.Add(new MemoryAllocatorDescription("R_xStateImpAndPinContact", 1250, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8StateImp1", 1250, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8StateImp2", 1251, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8StatePinContactBat", 1252, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8StatePinContactPara", 1253, 1));
            // The length is 2 * 7 + 8 * 24 = 14 + 192 = 206, so the record covers 1254 to 1459.
            // The CRC words from 1254 and R_xRFTransmitBuffer from 1270 lie inside it.
            base.Add(new MemoryAllocatorDescription("R_xCommunicationBuffer", 1254, 2 * 7 + 8 * 24));
            // The CRC words step by 2 from 1254 up to R_ui16CRC7 at 1268. R_ui16CRCX is a second
            // name for that last word.
            base.Add(new MemoryAllocatorDescription("R_ui16CRC0", 1254, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CRC1", 1256, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CRC2", 1258, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CRC3", 1260, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CRC4", 1262, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CRC5", 1264, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CRC6", 1266, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CRC7", 1268, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CRCX", 1268, 2));
            // An 80-byte region at 1270 to 1349, still inside the 206-byte communication record.
            base.Add(new MemoryAllocatorDescription("R_xRFTransmitBuffer", 1270, 80));
            // R_xAESRoundKey (16 bytes, 1354 to 1369) and R_xAESHelpMatrix (12 bytes, 1370 to
            // 1381) come after the communication record ends at 1459.
            base.Add(new MemoryAllocatorDescription("R_xAESRoundKey", 1354, 16));
            base.Add(new MemoryAllocatorDescription("R_xAESHelpMatrix", 1370, 12));
            // The highest entry of this block, a 2-byte word at 1466 and 1467.
            base.Add(new MemoryAllocatorDescription("R_ui16FirstWordInStack", 1466, 2));
            #endregion

            #region "Virtual_SoftwareID_EEPROM"
            // The second block starts at 4096. Four names, R_ud32MBusFabNr, R_ud32SerialnumberCh0,
            // R_FABNR and R_IDNR, all describe the same bytes, 4096 to 4099.
            base.Add(new MemoryAllocatorDescription("R_ud32MBusFabNr", 4096, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32SerialnumberCh0", 4096, 4));
            base.Add(new MemoryAllocatorDescription("R_FABNR", 4096, 4));
            base.Add(new MemoryAllocatorDescription("R_IDNR", 4096, 4));
            // R_ud32SerialnumberCh1 and R_ud32ProductionNumber continue at 4100 and 4104 without
            // overlap.
            base.Add(new MemoryAllocatorDescription("R_ud32SerialnumberCh1", 4100, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32ProductionNumber", 4104, 4));
            // R_xAlbatrosID takes 6 bytes (4108 to 4113) and R_xDeviceItemCodeNumber takes 5 (4114
            // to 4118), so the 1-byte hardware version lands at 4119.
            base.Add(new MemoryAllocatorDescription("R_xAlbatrosID", 4108, 6));
            base.Add(new MemoryAllocatorDescription("R_xDeviceItemCodeNumber", 4114, 5));
            base.Add(new MemoryAllocatorDescription("R_ui8HardwareVersion", 4119, 1));
            base.Add(new MemoryAllocatorDescription("R_ud8ProductionStep", 4120, 1));
            base.Add(new MemoryAllocatorDescription("R_ud8FailNr", 4121, 1));
            // R_ud8FailNr and R_ui8FailNr both name byte 4121; their prefixes differ, but the
            // offset and length are identical.
            base.Add(new MemoryAllocatorDescription("R_ui8FailNr", 4121, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16ChecksumMetrology", 4122, 2));
            // A 4-byte flow threshold at 4124 and two 2-byte temperature thresholds at 4128 and
            // 4130, followed by a 4-byte reload value at 4132 that ends at 4135.
            base.Add(new MemoryAllocatorDescription("R_ud32ThresFlow4MaxDuration", 4124, 4));
            base.Add(new MemoryAllocatorDescription("R_ud16ThresFloTemp4MaxDuration", 4128, 2));
            base.Add(new MemoryAllocatorDescription("R_ud16ThresRetTemp4MaxDuration", 4130, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32MaxOperatHourReloadVal", 4132, 4));
            // The length is 2 * 7 = 14, covering 4136 to 4149. The seven 2-byte entries from
            // R_si16HystP at 4136 to R_ui16SifDacMittelwertMin at 4148 fill it exactly.
            base.Add(new MemoryAllocatorDescription("R_xSifRegulationValues", 4136, 2 * 7));
            base.Add(new MemoryAllocatorDescription("R_si16HystP", 4136, 2));
            base.Add(new MemoryAllocatorDescription("R_si16HystN", 4138, 2));
            base.Add(new MemoryAllocatorDescription("R_si16Watch", 4140, 2));
            base.Add(new MemoryAllocatorDescription("R_si16ShiftUp", 4142, 2));
            base.Add(new MemoryAllocatorDescription("R_si16ShiftDown", 4144, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifDacMittelwertMax", 4146, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifDacMittelwertMin", 4148, 2));
            // From 4150 to 4162, each entry is a 2-byte word, seven in all, ending at 4163.
            base.Add(new MemoryAllocatorDescription("R_ui16DispSignatureProducerKey", 4150, 2));
            base.Add(new MemoryAllocatorDescription("R_ud16DeltaThetaThresHeat", 4152, 2));
            base.Add(new MemoryAllocatorDescription("R_ud16DeltaThetaThresCool", 4154, 2));
            base.Add(new MemoryAllocatorDescription("R_ud16HeatThresholdValue", 4156, 2));
            base.Add(new MemoryAllocatorDescription("R_ud16ColdThresholdValue", 4158, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16PrImpLimitEn", 4160, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16PrImpLimitVol", 4162, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8MediumHeat", 4164, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8MediumCold", 4165, 1));
            // An 8-byte record at 4166 to 4173 with nine 1-byte names. R_ui8VIFColdMeter and
            // R_ui8VIFHeatMeter share 4166, and each offset from 4167 to 4173 has one name.
            base.Add(new MemoryAllocatorDescription("R_xVIFs", 4166, 8));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFColdMeter", 4166, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFHeatMeter", 4166, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFVolume", 4167, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFWaterMeter01", 4168, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFWaterMeter02", 4169, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFTestEnergy", 4170, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFTestVolume", 4171, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFFlow", 4172, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFPower", 4173, 1));
            // R_ui8SystemCycleReference at 4174 sits between the VIF record and the display unit
            // record.
            base.Add(new MemoryAllocatorDescription("R_ui8SystemCycleReference", 4174, 1));
            // A 12-byte record at 4175 to 4186 with exactly one 1-byte unit entry per offset.
            base.Add(new MemoryAllocatorDescription("R_xDisplayUnit", 4175, 12));
            base.Add(new MemoryAllocatorDescription("R_ui8CEnUnit1", 4175, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CEnUnit2", 4176, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CEnUnit3", 4177, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CEnUnit4", 4178, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CEnUnithr1", 4179, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CEnUnithr2", 4180, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CEnUnitpr1", 4181, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CEnUnitpr2", 4182, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CVolUnitHeatCool", 4183, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CVolUnitHeatCoolpr", 4184, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CPowUnit", 4185, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CFlowUnit", 4186, 1));
            // R_ui8EmiCreditsBudgetHigh at 4187 lies outside the display unit record, which ends
            // at 4186.
            base.Add(new MemoryAllocatorDescription("R_ui8EmiCreditsBudgetHigh", 4187, 1));
            // The length is 3 * 2 = 6, covering 4188 to 4193, with no named parts; the next entry
            // is at 4194.
            base.Add(new MemoryAllocatorDescription("R_xErrorCounterConfiguration", 4188, 3 * 2));
            base.Add(new MemoryAllocatorDescription("R_ui8PrImpAuflEn", 4194, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8PrImpAuflVol", 4195, 1));
            // A 20-byte record at 4196 to 4215 holding two runs of ten bytes. The E entries take
            // 4196 to 4205 and the D entries take 4206 to 4215, and each run steps through the
            // suffixes 25 to 70 in fives.
            base.Add(new MemoryAllocatorDescription("R_xSolarIndex", 4196, 20));
            base.Add(new MemoryAllocatorDescription("R_E25", 4196, 1));
            base.Add(new MemoryAllocatorDescription("R_E30", 4197, 1));
            base.Add(new MemoryAllocatorDescription("R_E35", 4198, 1));
            base.Add(new MemoryAllocatorDescription("R_E40", 4199, 1));
            base.Add(new MemoryAllocatorDescription("R_E45", 4200, 1));
            base.Add(new MemoryAllocatorDescription("R_E50", 4201, 1));
            base.Add(new MemoryAllocatorDescription("R_E55", 4202, 1));
            base.Add(new MemoryAllocatorDescription("R_E60", 4203, 1));
            base.Add(new MemoryAllocatorDescription("R_E65", 4204, 1));
            base.Add(new MemoryAllocatorDescription("R_E70", 4205, 1));
            base.Add(new MemoryAllocatorDescription("R_D25", 4206, 1));
            base.Add(new MemoryAllocatorDescription("R_D30", 4207, 1));
            base.Add(new MemoryAllocatorDescription("R_D35", 4208, 1));
            base.Add(new MemoryAllocatorDescription("R_D40", 4209, 1));
            base.Add(new MemoryAllocatorDescription("R_D45", 4210, 1));
            base.Add(new MemoryAllocatorDescription("R_D50", 4211, 1));
            base.Add(new MemoryAllocatorDescription("R_D55", 4212, 1));
            base.Add(new MemoryAllocatorDescription("R_D60", 4213, 1));
            base.Add(new MemoryAllocatorDescription("R_D65", 4214, 1));
            base.Add(new MemoryAllocatorDescription("R_D70", 4215, 1));
            // A configuration word at 4216, a 4-byte ratio at 4218 and a 2-byte checksum at 4222
            // close this stretch before the calibration records at 4224.
            base.Add(new MemoryAllocatorDescription("R_ui16DeviceConfiguration", 4216, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32WheelRatio", 4218, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16ChecksumDeviceSetupFlash", 4222, 2));
            // R_xTempCalibAll is 34 bytes, from 4224 to 4257, and nests records that all begin at
            // 4224: R_xTempCalibPhys (9 * 2 = 18 bytes, to 4241), R_xTempCalibSensors (2 * 8 = 16
            // bytes, to 4239) and R_xTempCalibSensor1 (8 bytes, to 4231). The 34 bytes split as 18
            // + 12 for R_xTempDokuSensors + 4 for R_xTempDokuOffsets.
            base.Add(new MemoryAllocatorDescription("R_xTempCalibAll", 4224, 34));
            base.Add(new MemoryAllocatorDescription("R_xTempCalibPhys", 4224, 9 * 2));
            base.Add(new MemoryAllocatorDescription("R_xTempCalibSensors", 4224, 2 * 8));
            // Each 8-byte sensor record is split 2 + 2 + 2 + 1 + 1: words Ci, Di and Ei at +0, +2
            // and +4, then bytes CiHi and DiHi at +6 and +7. Sensor 2 repeats this layout from
            // 4224 + 8 = 4232.
            base.Add(new MemoryAllocatorDescription("R_xTempCalibSensor1", 4224, 8));
            base.Add(new MemoryAllocatorDescription("R_ui16CiLo1", 4224, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16DiLo1", 4226, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16EiLo1", 4228, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8CiHi1", 4230, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DiHi1", 4231, 1));
            base.Add(new MemoryAllocatorDescription("R_xTempCalibSensor2", 4232, 8));
            base.Add(new MemoryAllocatorDescription("R_ui16CiLo2", 4232, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16DiLo2", 4234, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16EiLo2", 4236, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8CiHi2", 4238, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DiHi2", 4239, 1));
            // The last 2 bytes of the 18-byte physical record, 4240 and 4241, named separately as
            // R_ui8TkOffset and R_ui8TkSteilheit.
            base.Add(new MemoryAllocatorDescription("R_xTempCalibTempComp", 4240, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8TkOffset", 4240, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TkSteilheit", 4241, 1));
            // A 12-byte record at 4242 to 4253 made of two 6-byte sensor records. Each holds three
            // signed words at +0, +2 and +4.
            base.Add(new MemoryAllocatorDescription("R_xTempDokuSensors", 4242, 12));
            base.Add(new MemoryAllocatorDescription("R_xTempDokuSensor1", 4242, 6));
            base.Add(new MemoryAllocatorDescription("R_si16DeltaR01", 4242, 2));
            base.Add(new MemoryAllocatorDescription("R_si16DeltaA1", 4244, 2));
            base.Add(new MemoryAllocatorDescription("R_si16DeltaB1", 4246, 2));
            base.Add(new MemoryAllocatorDescription("R_xTempDokuSensor2", 4248, 6));
            base.Add(new MemoryAllocatorDescription("R_si16DeltaR02", 4248, 2));
            base.Add(new MemoryAllocatorDescription("R_si16DeltaA2", 4250, 2));
            base.Add(new MemoryAllocatorDescription("R_si16DeltaB2", 4252, 2));
            // A 4-byte record at 4254 to 4257 holding two signed 2-byte offsets; it ends exactly
            // where R_xTempCalibAll ends.
            base.Add(new MemoryAllocatorDescription("R_xTempDokuOffsets", 4254, 4));
            base.Add(new MemoryAllocatorDescription("R_si16TempOffset1", 4254, 2));
            base.Add(new MemoryAllocatorDescription("R_si16TempOffset2", 4256, 2));
            // The length is 27 * 2 = 54, covering 4258 to 4311. It splits into R_xFlowCalibration
            // (14 * 2 = 28 bytes, 4258 to 4285) and R_xFlowTempCalibration (13 * 2 = 26 bytes,
            // 4286 to 4311), and 28 + 26 = 54.
            base.Add(new MemoryAllocatorDescription("R_xFlowCalibrationAll", 4258, 27 * 2));
            base.Add(new MemoryAllocatorDescription("R_xFlowCalibration", 4258, 14 * 2));
            // R_QK0_BL28 has the same offset and length as R_xFlowCalibration, so both cover 4258
            // to 4285. Inside, the ten words R_ui16QK0 to R_ui16QK9 take 20 bytes up to 4277, and
            // R_ui16Qhi, R_ui16Qlo, R_ui16Vnorm and R_ui16Qnorm take the last 8.
            base.Add(new MemoryAllocatorDescription("R_QK0_BL28", 4258, 14 * 2));
            base.Add(new MemoryAllocatorDescription("R_ui16QK0", 4258, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16QK1", 4260, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16QK2", 4262, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16QK3", 4264, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16QK4", 4266, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16QK5", 4268, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16QK6", 4270, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16QK7", 4272, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16QK8", 4274, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16QK9", 4276, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16Qhi", 4278, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16Qlo", 4280, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16Vnorm", 4282, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16Qnorm", 4284, 2));
            // Starts with two words at 4286 and 4288, followed by 22 signed bytes from 4290 to
            // 4311. The bytes form an Alpha and Betha pair for each of QK0 to QK9, plus a Shift
            // pair, and 4 + 22 = 26.
            base.Add(new MemoryAllocatorDescription("R_xFlowTempCalibration", 4286, 13 * 2));
            base.Add(new MemoryAllocatorDescription("R_ui16TkTemplo", 4286, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16TkTemphi", 4288, 2));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK0Alpha", 4290, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK0Betha", 4291, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK1Alpha", 4292, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK1Betha", 4293, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK2Alpha", 4294, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK2Betha", 4295, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK3Alpha", 4296, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK3Betha", 4297, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK4Alpha", 4298, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK4Betha", 4299, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK5Alpha", 4300, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK5Betha", 4301, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK6Alpha", 4302, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK6Betha", 4303, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK7Alpha", 4304, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK7Betha", 4305, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK8Alpha", 4306, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK8Betha", 4307, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK9Alpha", 4308, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQK9Betha", 4309, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQShiftAlpha", 4310, 1));
            base.Add(new MemoryAllocatorDescription("R_si8TkQShiftBetha", 4311, 1));
            // The length is 11 * 2 = 22, covering 4312 to 4333. It is filled by eleven 2-byte
            // words: six CTL4 values followed by five activity pulse entries.
            base.Add(new MemoryAllocatorDescription("R_xSifActivityControlValues", 4312, 11 * 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValIdle", 4312, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValSlow", 4314, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValMidle", 4316, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValFast", 4318, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValPruef", 4320, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifCTL4ValKalib", 4322, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifActivityMaxPulses2", 4324, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifActivityMaxPulses4", 4326, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifActivityMinPulses2", 4328, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifActivityMinPulses4", 4330, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SifActivityMinPulses6", 4332, 2));
            // A 16-byte record at 4334 to 4349 with no named parts.
            base.Add(new MemoryAllocatorDescription("R_xArtikelNummerQheat5", 4334, 16));
            // The last entry of the second block, which therefore covers 4096 to 4351.
            base.Add(new MemoryAllocatorDescription("R_ui16ChecksumCalibrationData", 4350, 2));
            #endregion

            #region "Virtual_SoftwareID_FLASH"
            // The third block opens with a 2-byte checksum at 32768 and 32769; the version data
            // begins directly after it.
            base.Add(new MemoryAllocatorDescription("R_ui16ChecksumDeviceFlash", 32768, 2));
            // The length is 2 + 18 + 1 = 21, covering 32770 to 32790. It contains
            // R_xDeviceSerialData (8 + 2 + 1 = 11 bytes, 32770 to 32780), the version and revision
            // bytes at 32781 and 32782, the 6-byte R_xSubVersionVersion and the 2-byte
            // R_xHardwareVersion, and 11 + 1 + 1 + 6 + 2 = 21.
            base.Add(new MemoryAllocatorDescription("R_xDeviceVersionData", 32770, 2 + 18 + 1));
            base.Add(new MemoryAllocatorDescription("R_xDeviceSerialData", 32770, 8 + 2 + 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SoftwareVer", 32781, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SoftwareRevision", 32782, 1));
            // The length is 1 + 2 + 2 + 1 = 6, covering 32783 to 32788. R_xHardwareVersion
            // therefore takes 32789 and 32790, the last two bytes of R_xDeviceVersionData.
            base.Add(new MemoryAllocatorDescription("R_xSubVersionVersion", 32783, 1 + 2 + 2 + 1));
            base.Add(new MemoryAllocatorDescription("R_xHardwareVersion", 32789, 2));
            // R_ui16ManufactureCode at 32792 to 32793 lies just past the version data; 32791 has
            // no name.
            base.Add(new MemoryAllocatorDescription("R_ui16ManufactureCode", 32792, 2));
            // The offsets jump here from 32794 to 33142 for a 1-byte software version entry.
            base.Add(new MemoryAllocatorDescription("R_ui8MBusSoftwareVersion", 33142, 1));
            // Twelve bytes at 33144 to 33155, so R_ui8NowaToolversion follows at 33144 + 12 =
            // 33156 as the last entry of the list.
            base.Add(new MemoryAllocatorDescription("R_DayOfMonthTable", 33144, 12));
            base.Add(new MemoryAllocatorDescription("R_ui8NowaToolversion", 33156, 1));
            #endregion
        }
        #endregion
 
    }
}
