/*
 * Builds the device's memory map by passing each named memory entry to the inherited Update
 * method, together with a numeric setting and an encoding from Heat5BasicDataFieldType, which is
 * aliased here as EDataFieldType. All of the work happens in the single UpdateMemoryType override,
 * which makes one Update call per name in a fixed sequence and returns nothing. The sequence keeps
 * related entries together, so a block and its single fields, or a value and its date, sit next to
 * each other. Most entries use the setting 2147483647, and a few other settings recur on groups of
 * related entries. The class is abstract, so the map is built only on instances of derived
 * classes.
 */
namespace Taldetec.Plugins.Device.heat.Memory
{
    using Device.Memory;

    using Api.Mbus;
    using EDataFieldType = Heat5BasicDataFieldType;

    /// <summary>
    /// The heat 5 basic memory allocation fix.
    /// </summary>
    public abstract class Heat5BasicMemoryAllocationFix : MemoryAllocation
    {
        /// <summary>
        /// The update memory type.
        /// </summary>
        protected override void UpdateMemoryType()
        {
            // An entry whose name starts with R_x covers a whole block and uses an array or
            // composite encoding. The single fields inside the block follow it, each with its own
            // encoding, so a block can be read in one piece and its members one by one.
            this.Update("R_xAESKey", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            // The authorisation block is a single LONG_INTEGER_BCD value under 268435709. Across
            // the whole map, that setting appears only with REAL_BCD or LONG_INTEGER_BCD. The two
            // 16-bit entries after it use 268435708 instead, so this block and the fields listed
            // under it do not share one setting.
            this.Update("R_xAutorisation", 268435709, EDataFieldType.LONG_INTEGER_BCD);
            // Setting 268435708 is used by eight entries, all with 16-bit names: the user ID and
            // password here, the display level mask, the signed flow, the two maximum
            // temperatures, the IrDA communication credit and the device configuration. Their
            // encodings are INTEGER_BCD, SIGNED_INTEGER or REAL, so this setting does not fix the
            // encoding.
            this.Update("R_ui16UserID", 268435708, EDataFieldType.INTEGER_BCD);
            // The user ID and the user password match in both setting and encoding. A change made
            // to only one of them leaves the pair handled differently.
            this.Update("R_ui16UserPassword", 268435708, EDataFieldType.INTEGER_BCD);
            // Both pulse-input current values share one setting and encoding. Changing one without
            // the other makes the two channels read differently.
            this.Update("R_ud32CurrentValueImp1", 268435709, EDataFieldType.REAL_BCD);
            // Every Imp1 entry in the map has an Imp2 twin with the same encoding. This holds for
            // the current values, the monthly histories, the cut-off values, the serial numbers,
            // the bus addresses, the media, the ratios, the rest values and the state bytes. An
            // entry added for one pulse input keeps this symmetry only if its twin is added too.
            this.Update("R_ud32CurrentValueImp2", 268435709, EDataFieldType.REAL_BCD);
            // The fifteen monthly values for pulse input 1 follow their block entry, from 15 down
            // to 01. Each monthly field uses the same setting as the other monthly history fields.
            this.Update("R_xLastMonthValuesImp1", 268435648, EDataFieldType.ARRAY_OF_BYTES);
            // The four monthly histories (Imp1, Imp2, heat and cold) each hold fifteen REAL_BCD
            // entries under 268435648, numbered 15 down to 01. Changing the count or the numbering
            // in one history and not in the other three breaks this parallel layout.
            this.Update("R_ud32LastMonthValue15Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue14Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue13Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue12Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue11Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue10Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue09Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue08Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue07Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue06Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue05Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue04Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue03Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue02Imp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue01Imp1", 268435648, EDataFieldType.REAL_BCD);
            // The block for pulse input 2 uses a different setting from its fifteen monthly
            // fields. Each member keeps its own setting, so reading the block and reading a member
            // may be handled differently.
            this.Update("R_xLastMonthValuesImp2", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            // These Imp2 monthly fields use 268435648, like the Imp1 monthly fields. A single Imp2
            // month and a single Imp1 month are therefore handled alike, even though their two
            // block entries differ in setting.
            this.Update("R_ud32LastMonthValue15Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue14Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue13Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue12Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue11Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue10Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue09Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue08Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue07Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue06Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue05Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue04Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue03Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue02Imp2", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValue01Imp2", 268435648, EDataFieldType.REAL_BCD);
            // The two pulse-input cut-off values share 268435648 with the monthly histories. The
            // cold and heat cut-off values further down use 2147483647, so cut-off values are not
            // mapped alike across channels.
            this.Update("R_ud32LastCutOffValueImp1", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastCutOffValueImp2", 268435648, EDataFieldType.REAL_BCD);
            // Every date field in this map (cut-off, last month end, maximum dates, current date
            // and error dates) uses the setting 108 with INTEGER_BCD. A new date field should use
            // the same pair so it is handled like the others.
            this.Update("R_ui16CutOffDate", 108, EDataFieldType.INTEGER_BCD);
            // The display level mask uses the 16-bit setting 268435708. The idle mask right after
            // it stays at 2147483647, although both are INTEGER_BCD.
            this.Update("R_ui16DispLevelMaskPara", 268435708, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16DispIdleMask", 2147483647, EDataFieldType.INTEGER_BCD);
            // The two pulse-input serial numbers and the customer location are 32-bit REAL_BCD
            // values under 268435709. The current values above use the same pairing, and so do the
            // serial, ID and production numbers near the end of the map.
            this.Update("R_ud32SerialnumberImp1", 268435709, EDataFieldType.REAL_BCD);
            this.Update("R_ud32SerialnumberImp2", 268435709, EDataFieldType.REAL_BCD);
            this.Update("R_ud32CustomerLocation", 268435709, EDataFieldType.REAL_BCD);
            // Device setup is one of six byte-wide entries under 268435707. It is mapped as
            // INTEGER, while the solar ratio two entries later has the same setting but uses BCD.
            this.Update("R_ui8DeviceSetup", 268435707, EDataFieldType.INTEGER);
            // There is one bus address each for heat, cold and the two pulse inputs, all INTEGER
            // bytes under 2147483647. The same heat, cold, Imp1 and Imp2 split appears again in
            // the medium entries.
            this.Update("R_ui8BusAddressHeat", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8BusAddressCold", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8BusAddressImp1", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8BusAddressImp2", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ud8SolRatio", 268435707, EDataFieldType.BCD);
            this.Update("R_ui8DispTimeout", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IdleTimeoutBlank", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IdleTimeoutDraw", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8VolUnit1", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8VolUnit2", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8MediumImp1", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8MediumImp2", 2147483647, EDataFieldType.INTEGER);
            // ZUSAMMENGESETZT marks a composite value. It is used here for the pulse ratios, the
            // maximum heat flow and the EMI date.
            this.Update("R_xRatioImp1", 2147483647, EDataFieldType.ZUSAMMENGESETZT);
            // Both ratio entries are composites with the same setting and encoding. No
            // single-field entries follow them in the map, unlike the byte-array blocks.
            this.Update("R_xRatioImp2", 2147483647, EDataFieldType.ZUSAMMENGESETZT);
            // The quartz calibration block is a signed-integer array, but the four correction
            // entries after it are INTEGER bytes. Reading the block and reading one of those bytes
            // therefore use different encodings.
            this.Update("R_xQuarzCalibAll", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_ui8XStaticKorr", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CXKorrHi", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CXKorrLo", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8OffsetXKorr", 2147483647, EDataFieldType.INTEGER);
            // Energy and volume totals are each a block of a rest part, a low part and a high
            // part, and each part has its own encoding. Changing one part's encoding changes how
            // only that part is read or written, not the whole total.
            this.Update("R_xEnergyValueHeat", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui32EnergyValueHeatRest", 2147483647, EDataFieldType.LONG_INTEGER_BCD);
            this.Update("R_ud16EnergyValueHeatLow", 2147483647, EDataFieldType.REAL);
            this.Update("R_ud32EnergyValueHeatHigh", 2147483647, EDataFieldType.REAL_BCD);
            // The cold energy block repeats the four heat energy entries part for part, with the
            // same settings and encodings. An encoding change to one heat part needs the matching
            // cold change, or the two totals are no longer read the same way.
            this.Update("R_xEnergyValueCold", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui32EnergyValueColdRest", 2147483647, EDataFieldType.LONG_INTEGER_BCD);
            this.Update("R_ud16EnergyValueColdLow", 2147483647, EDataFieldType.REAL);
            this.Update("R_ud32EnergyValueColdHigh", 2147483647, EDataFieldType.REAL_BCD);
            // The volume totals are listed cold first and then heat, which is the reverse of the
            // energy totals above. Compare the two by name, not by position.
            this.Update("R_xCumVolumeCold", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            // The volume rest parts are INTEGER_BCD, while the energy rest parts above are
            // LONG_INTEGER_BCD. The two totals differ in rest width.
            this.Update("R_ui16CumVolumeColdRest", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ud16CumVolumeColdLow", 2147483647, EDataFieldType.REAL);
            this.Update("R_ud32CumVolumeColdHigh", 2147483647, EDataFieldType.REAL_BCD);
            // The heat volume block mirrors the cold one: a byte-array block, an INTEGER_BCD rest,
            // a REAL low part and a REAL_BCD high part, all under 2147483647.
            this.Update("R_xCumVolumeHeat", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui16CumVolumeHeatRest", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ud16CumVolumeHeatLow", 2147483647, EDataFieldType.REAL);
            this.Update("R_ud32CumVolumeHeatHigh", 2147483647, EDataFieldType.REAL_BCD);
            // For the last cut-off heat volume, only the high part is mapped, as a standalone
            // REAL_BCD. No block, rest or low entry for it appears in the map.
            this.Update("R_ud32LastCutOffVolumeHeatHigh", 2147483647, EDataFieldType.REAL_BCD);
            this.Update("R_ui16DateLastCutOff", 108, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16DateLastMonthend", 108, EDataFieldType.INTEGER_BCD);
            // The heat history block uses 2147483647 while its fields use 268435648, the same
            // split as the Imp2 history. The cold block that follows uses 268435648 for both the
            // block and its fields, as the Imp1 block does. So two of the four history blocks
            // share their fields' setting and two do not.
            this.Update("R_xLastMonthValuesHeat", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ud32LastMonthValueHeat15", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat14", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat13", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat12", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat11", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat10", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat09", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat08", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat07", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat06", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat05", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat04", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat03", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat02", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueHeat01", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_xLastMonthValuesCold", 268435648, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ud32LastMonthValueCold15", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold14", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold13", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold12", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold11", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold10", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold09", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold08", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold07", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold06", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold05", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold04", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold03", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold02", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastMonthValueCold01", 268435648, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastCutOffValueCold", 2147483647, EDataFieldType.REAL_BCD);
            this.Update("R_ud32LastCutOffValueHeat", 2147483647, EDataFieldType.REAL_BCD);
            // Energy power is mapped under two names, both with setting 268435709: one as
            // LONG_INTEGER_BCD and one as REAL_BCD. The caller picks the format by the name it
            // uses, as with the two fail-number names.
            this.Update("R_ui32EnergyPower", 268435709, EDataFieldType.LONG_INTEGER_BCD);
            this.Update("R_ud32EnergyPower", 268435709, EDataFieldType.REAL_BCD);
            this.Update("R_ud32FlowTemperature", 2147483647, EDataFieldType.REAL_BCD);
            // Each temperature is given three ways: a REAL_BCD value, a BCD high-resolution byte
            // and a REAL value. Each name maps to its own memory location.
            this.Update("R_ud8FlowTemperatureHiRes", 2147483647, EDataFieldType.BCD);
            this.Update("R_ud16FlowTemperature", 2147483647, EDataFieldType.REAL);
            // The return temperature keeps the three-format pattern. Its REAL_BCD name reads
            // ReturnFlowTemperature and its high-resolution name leaves out Flow, so look these
            // entries up by their exact names.
            this.Update("R_ud32ReturnFlowTemperature", 2147483647, EDataFieldType.REAL_BCD);
            this.Update("R_ud8ReturnTemperatureHiRes", 2147483647, EDataFieldType.BCD);
            this.Update("R_ud16ReturnTemperature", 2147483647, EDataFieldType.REAL);
            // The difference temperature has four entries instead of three, because its
            // high-resolution byte is mapped under two names.
            this.Update("R_ud32DifferenceTemperature", 2147483647, EDataFieldType.REAL_BCD);
            this.Update("R_ud8DifferenceTemperatureHiRes", 2147483647, EDataFieldType.BCD);
            // Both this name and R_ud8DifferenceTemperatureHiRes are kept with the same setting
            // and encoding, so either name can be used.
            this.Update("R_ud8DifferTemperatureHiRes", 2147483647, EDataFieldType.BCD); // HIGH Resolution differential temperature
            this.Update("R_ud16DifferenceTemperature", 2147483647, EDataFieldType.REAL);
            // The 32-bit flow uses 268435709, while the signed 16-bit flow after it uses
            // 268435708. The two flow formats therefore differ in setting as well as in encoding.
            this.Update("R_ud32Flow", 268435709, EDataFieldType.REAL_BCD);
            // Flow appears both as REAL_BCD and as a signed 16-bit value. The signed form is
            // needed for values that can be negative.
            this.Update("R_si16Flow", 268435708, EDataFieldType.SIGNED_INTEGER);
            // The maximum operating hour is one of the 268435709 entries. The operating hour
            // counter and the maximum operating hour reload value later in the map both use
            // 2147483647.
            this.Update("R_ud32MaxOperatingHour", 268435709, EDataFieldType.REAL_BCD);
            // Each inlet and outlet maximum is a triplet of value, date and duration. The value is
            // REAL under 268435708, the date is INTEGER_BCD under 108 and the duration is REAL_BCD
            // under 268435709. The heat flow maximum lists its date and duration first and stores
            // its value as a composite under 268435648.
            this.Update("R_ud16MaxInletTemp", 268435708, EDataFieldType.REAL);
            this.Update("R_ui16MaxInletTempDate", 108, EDataFieldType.INTEGER_BCD);
            this.Update("R_ud32MaxInletTempDuration", 268435709, EDataFieldType.REAL_BCD);
            this.Update("R_ud16MaxOutletTemp", 268435708, EDataFieldType.REAL);
            this.Update("R_ui16MaxOutletTempDate", 108, EDataFieldType.INTEGER_BCD);
            this.Update("R_ud32MaxOutletTempDuration", 268435709, EDataFieldType.REAL_BCD);
            this.Update("R_ui16MaxHeatFlowDate", 108, EDataFieldType.INTEGER_BCD);
            this.Update("R_ud32MaxHeatFlowDuration", 268435709, EDataFieldType.REAL_BCD);
            this.Update("R_xMaxHeatFlow", 268435648, EDataFieldType.ZUSAMMENGESETZT);
            this.Update("R_ui16DeviceStatus", 2147483647, EDataFieldType.INTEGER_BCD);
            // Seven checksum entries appear in the map: statistic water, statistic heat, user
            // setup, metrology, device setup flash, calibration data and device flash. Every one
            // of them is INTEGER_BCD under 2147483647.
            this.Update("R_ui16ChecksumStatisticWater", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16ChecksumStatisticHeatCo", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SystemStateFlag", 2147483647, EDataFieldType.INTEGER_BCD);
            // The date-clock block is an array of signed bytes. The clock entries after it mix
            // INTEGER bytes under 2147483647, the 109 entries and the 108 date, so the block and
            // the entries listed under it do not share one setting.
            this.Update("R_xDateClock", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_BYTES);
            this.Update("R_ui8SystemTicker", 2147483647, EDataFieldType.INTEGER);
            // The clock entries R_UHR_SEC, R_ui32MBusClock and R_UHR share the setting 109, unlike
            // the single second, minute and hour bytes. The clock is therefore set through these
            // entries, not through the single bytes.
            this.Update("R_UHR_SEC", 109, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui8Second", 2147483647, EDataFieldType.INTEGER);
            // R_ui32MBusClock and R_UHR use the same setting and encoding. Keep them in step if
            // either is changed.
            this.Update("R_ui32MBusClock", 109, EDataFieldType.LONG_INTEGER_BCD);
            this.Update("R_UHR", 109, EDataFieldType.LONG_INTEGER_BCD);
            this.Update("R_ui8Minute", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8Hour", 2147483647, EDataFieldType.INTEGER);
            // The 16-bit date uses the date pair 108 and INTEGER_BCD. The day and month bytes
            // after it stay at 2147483647 with INTEGER, matching the single time bytes rather than
            // the date.
            this.Update("R_ui16Date", 108, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui8Day", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8Month", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ud32OperatingHourCounter", 2147483647, EDataFieldType.REAL_BCD);
            // The error dates are split into the pulse-input side and the heat-cool side. The
            // status fields further down use the same two sides.
            this.Update("R_ui16ErrorDateImp", 108, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16ErrorDateHeatCool", 108, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16ErrorCode", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16InfoCode", 2147483647, EDataFieldType.INTEGER_BCD);
            // The interrupt group flags byte is INTEGER, whereas the software interrupt flags word
            // further down is INTEGER_BCD.
            this.Update("R_ui8InterruptGroupFlags", 2147483647, EDataFieldType.INTEGER);
            // The system error counter block is a byte array followed by twelve INTEGER counters:
            // watchdog, NMI, three group lock and unlock pairs, and four communication error
            // counters.
            this.Update("R_xSystemErrorCounter", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui8WatchdogCounter", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8NMICounter", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8Group01ErrLockCount", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8Group01ErrUnLockCount", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8Group02ErrLockCount", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8Group02ErrUnLockCount", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8Group03ErrLockCount", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8Group03ErrUnLockCount", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrDALockErrCounter", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8emiStOverErrCounter", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrStOverErrCounter", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8RfLockErrCounter", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8Timer4SetDeviceSeal", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8SystemCycle", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8SystemCycleCounter", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TestCycleCounter", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CalcHandFlags", 2147483647, EDataFieldType.INTEGER);
            // The warning counter block is encoded as signed bytes, while the six counters after
            // it are INTEGER. They are broken and shorted pairs for Tv and Tr, plus ElecFault and
            // SifRange.
            this.Update("R_xWarningCounter", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_BYTES);
            this.Update("R_ui8WarningCounterTvBroken", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8WarningCounterTvShorted", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8WarningCounterTrBroken", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8WarningCounterTrShorted", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8WarningCounterElecFault", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8WarningCounterSifRange", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8StatusFieldImp", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8StatusFieldHeatCool", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui16ChecksumUserSetup", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SoftwareInterruptFlags", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ud32HeatPulsOutWight", 2147483647, EDataFieldType.REAL_BCD);
            this.Update("R_ud32CoolPulsOutWight", 2147483647, EDataFieldType.REAL_BCD);
            // The temporary password is INTEGER_BCD under 2147483647, unlike the user password
            // near the top, which uses 268435708.
            this.Update("R_ui16TemporaryPassword", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifPulsesCurrent", 2147483647, EDataFieldType.INTEGER_BCD);
            // The three Sif pulse entries named si16 are SIGNED_INTEGER, while the current Sif
            // pulses entry before them is INTEGER_BCD. Here the prefix of each name matches its
            // encoding.
            this.Update("R_si16SifPulsCountFourSecons", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_si16SifPulsCount", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_si16SifPulsCycle", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_ui16SifRandomShifter", 2147483647, EDataFieldType.INTEGER_BCD);
            // The four Sif DAC blocks (mean, start, max variation and min variation) share one
            // layout. Each is a signed-integer array block followed by one INTEGER_BCD entry for
            // channel 0 and one for channel 1. A new per-channel DAC value would take the same
            // three-entry shape.
            this.Update("R_xSifDacMeanValues", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_ui16SifChanel0DacMeanValue", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifChanel1DacMeanValue", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_xSifDacStartValues", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_ui16SifChanel0DacStartValue", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifChanel1DacStartValue", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_xSifDacMaxVar", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_ui16SifDacMaxVar0", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifDacMaxVar1", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_xSifDacMinVar", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_ui16SifDacMinVar0", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifDacMinVar1", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16MinMaxCheck", 2147483647, EDataFieldType.INTEGER_BCD);
            // Three last-volume-measure timestamps are listed, two of them with the Bv prefix and
            // slightly different spellings. All three are INTEGER_BCD under 2147483647, so either
            // Bv name gives the same handling.
            this.Update("R_ui16LastVolMeasureTimeStamp", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16BvLastVolMeasTimeStamp", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16BvLastVolMeasureTimeStamp", 2147483647, EDataFieldType.INTEGER_BCD);
            // The display buffer appears in three formats: a 32-bit LONG_INTEGER_BCD buffer, a
            // 16-bit date buffer and a 32-bit REAL_BCD value buffer. The date buffer keeps
            // 2147483647 rather than the date setting 108.
            this.Update("R_ui32DisplayBuffer", 2147483647, EDataFieldType.LONG_INTEGER_BCD);
            this.Update("R_ui16DispDateBuffer", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ud32DispValueBuffer", 2147483647, EDataFieldType.REAL_BCD);
            this.Update("R_ud16DispCheckSum", 2147483647, EDataFieldType.REAL);
            // The EMI credit counter is split across two entries. This low part is a 16-bit
            // INTEGER_BCD word, and the high part, mapped much later, is an INTEGER byte.
            this.Update("R_ui16EmiCreditsCntLow", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui32DSxxxx", 2147483647, EDataFieldType.LONG_INTEGER_BCD);
            this.Update("R_ui16EmiTxPointer", 2147483647, EDataFieldType.INTEGER_BCD);
            // The test energy block has only a LONG_INTEGER_BCD rest and a REAL_BCD value, without
            // the REAL low part that the energy totals have. The test volume block later has the
            // same two-part shape, with an INTEGER_BCD rest.
            this.Update("R_xTestEnergy", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui32TestEnergyRest", 2147483647, EDataFieldType.LONG_INTEGER_BCD);
            this.Update("R_ud32TestEnergy", 2147483647, EDataFieldType.REAL_BCD);
            // The IrDA structure block is followed by IrDA words and bytes, each mapped by its
            // width: 16-bit names as INTEGER_BCD and 8-bit names as INTEGER.
            this.Update("R_xIrdaStructure", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui16IrdaPointerToData", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16IrdaHelpPointer", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16IrdaTaskBuffer", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16IrdaStatemachine", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16AppSelectionTemporary", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16AppTemporaryTimer", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16IrdaRamReadAddress", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui8IrdaRamReadLength", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrdaChecksum", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui16IrdaStatusFlagsForMBus", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui8IrdaStatusFlags", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrdaRxTxFirstLengthField", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrdaPrimaryAddress", 2147483647, EDataFieldType.INTEGER);
            // There are four access numbers, one per channel from Ch0 to Ch3, all INTEGER bytes.
            // Another channel would need its own entry.
            this.Update("R_ui8IrdaAccessNumberCh0", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrdaAccessNumberCh1", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrdaAccessNumberCh2", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrdaAccessNumberCh3", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_xIrdaBuffer", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui16IrdaPhysicalLayerState", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16IrdaLastTARValue", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16IrdaFlashCounter", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16IrdaTempValue", 2147483647, EDataFieldType.INTEGER_BCD);
            // The IrDA communication credit is the only IrDA entry in the map that does not use
            // 2147483647. It takes the 16-bit setting 268435708.
            this.Update("R_ui16IrdaCommunicationCredit", 268435708, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16IrdaApplicationPointer", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16TestCommand", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui8TestFunctionStates", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TestFunctionValue", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui16RemainTimne4TestMode", 2147483647, EDataFieldType.INTEGER_BCD);
            // The Pr pulse words are INTEGER_BCD. The two ImpAufl bytes with the En and Vol
            // suffixes later in the map are separate INTEGER entries with their own names.
            this.Update("R_ui16PrImpOfLastCycle", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16PrRestImp", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16PrRestImpCycle", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16PrPulsPeriode", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16PrImpAufl", 2147483647, EDataFieldType.INTEGER_BCD);
            // The quartz correction count block is a signed-integer array followed by one
            // INTEGER_BCD word and two INTEGER bytes. This is the same pattern as the quartz
            // calibration block: a signed array over unsigned fields.
            this.Update("R_xQuarzKorrCnt", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_ui16TempXKorrCnt", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui8StaticXKorrCnt", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8XKorrFlags", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui16CalcTempsDivisor", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16CalcTempsOffest", 2147483647, EDataFieldType.INTEGER_BCD);
            // These 16-bit temperatures are INTEGER_BCD. The R_ud16 temperature names above are
            // REAL, so the two sets of names give different formats.
            this.Update("R_ui16FlowTemperature", 2147483647, EDataFieldType.INTEGER_BCD); // BCD
            this.Update("R_ui16ReturnTemperature", 2147483647, EDataFieldType.INTEGER_BCD); // BCD
            this.Update("R_ui16FlowTemperatureLimited", 2147483647, EDataFieldType.INTEGER_BCD); // BCD
            this.Update("R_ui16ReturnTemperatureLimited", 2147483647, EDataFieldType.INTEGER_BCD); // BCD
            // The test temperatures, named as signed 32-bit values, use the signed-integer array
            // encoding.
            this.Update("R_si32TestFlowTemperature", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_si32TestReturnTemperature", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_ui16CapturedValue", 2147483647, EDataFieldType.INTEGER_BCD);
            // The temperature measurement times block is a byte array followed by four INTEGER_BCD
            // words: two Ref entries and two T entries.
            this.Update("R_xTempMeasTimes", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui16TempMeasRef1", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16TempMeasRef2", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16TempMeasT1", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16TempMeasT2", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16FlowSensorTempNOWA", 2147483647, EDataFieldType.INTEGER_BCD);
            // The test volume block is encoded as signed bytes, unlike the test energy block,
            // which is a plain byte array.
            this.Update("R_xTestVolume", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_BYTES);
            this.Update("R_ui16TestVolumeRest", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ud32TestVolume", 2147483647, EDataFieldType.REAL_BCD);
            // The wheel impulse and K-value entries are named as signed 32-bit values and use the
            // signed-integer array encoding, like the test temperatures above.
            this.Update("R_si32WheelImps4Test", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_si32KValueXTempDif", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_ui8SystemTimeCounter", 2147483647, EDataFieldType.INTEGER);
            // The three shift bytes match the three maxima mapped earlier: inlet temperature,
            // outlet temperature and heat flow.
            this.Update("R_ui8MaxInletTempShift", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8MaxOutletTempShift", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8MaxHeatFlowShift", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8SaveBufferState", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8FunkPara", 2147483647, EDataFieldType.INTEGER);
            // The Wb info block is encoded as signed bytes, while the six Wb-named bytes after it
            // are INTEGER.
            this.Update("R_xWbInfoStruct", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_BYTES);
            this.Update("R_ui8WbDaysPerSaison", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8WbDays4DelayWbStart", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8DaysOfWeekWithoutWB", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8WbStartHor", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8WbStopHor", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8WbTransmitPeriode", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8PulseWaerme", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8PulseKaelte", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TauchHuelseKorrNrL", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TauchHuelseKorrNrH", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_xLCDBuffer", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui8SifStaticCalibState", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8SifFlags", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8SifActivityState", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8SifActivityTimer", 2147483647, EDataFieldType.INTEGER);
            // The signed Sif shifter byte is SIGNED_BYTE. The Sif calibration state, flags,
            // activity state and timer just before it are INTEGER.
            this.Update("R_si8SifTestdShifter", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_ui8TimeStampHCnt", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8NowaTestLevel", 2147483647, EDataFieldType.INTEGER);
            // The display timer, flag and step bytes are INTEGER under 2147483647. None of them
            // uses the 268435708 setting of the display level mask near the top.
            this.Update("R_ui8DispBlinkTimer", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8DispTimer", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8DispFlags", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8DispInterpreterSteps", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8DispLevel", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8DispStep", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8DispEditStep", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8EmiCreditsCntHigh", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8EmiStatus", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8EmiState", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8RxState", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TxState", 2147483647, EDataFieldType.INTEGER);
            // The EMI date is a composite under 2147483647. It does not use the 108 and
            // INTEGER_BCD pair of the 16-bit date entries, so it is not handled like those dates.
            this.Update("R_xEmiDate", 2147483647, EDataFieldType.ZUSAMMENGESETZT);
            this.Update("R_ui8EmiRxPointer", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8EmiFlags", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8EmiErrorMessage", 2147483647, EDataFieldType.INTEGER);
            // The pulse-input rest values are single BCD bytes, one per input, mirroring the other
            // Imp1 and Imp2 pairs.
            this.Update("R_ud8RestValueImp1", 2147483647, EDataFieldType.BCD);
            this.Update("R_ud8RestValueImp2", 2147483647, EDataFieldType.BCD);
            this.Update("R_ui8IrdaTransmitByte", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrdaTransmitCount", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrdaTransmitBytesToSend", 2147483647, EDataFieldType.INTEGER);
            // The physical layer status byte is mapped under two names, the PhysicalLayer spelling
            // and the PhysLayer spelling. Both have the same setting and encoding, so either name
            // gives the same handling.
            this.Update("R_ui8IrdaPhysicalLayerStatusByte", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrdaPhysLayerStatusByte", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrdaBitcount", 2147483647, EDataFieldType.INTEGER);
            // The session timeout is the only IrDA byte mapped as SIGNED_BYTE. The other IrDA
            // bytes around it are INTEGER.
            this.Update("R_si8IrdaSessionTimeout", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_ui8IrdaReceiveTransmitByte", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8PhysicalLayerReceiveByte", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8PhysicalLayerTransmitByte", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8DataLinkStatus", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrdaSavedRxLengthField", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8AddressedDeviceIndex", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8IrDAKeyReadTimer", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8PrTestState", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8PrPruefpulseFlags", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TestModeTimeoutCounter", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8RfTelegramCount", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8SingleMeasureState", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8GlobalMeasureState", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TepmMessStatus", 2147483647, EDataFieldType.INTEGER);
            // The Taste physical layer block is a signed-integer array followed by six INTEGER Ta
            // bytes. Each of the plain, V and H variants has one state and one timer.
            this.Update("R_xTastePhysicalLayer", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_ui8TaState", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TaStateV", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TaTimer", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TaTimerV", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TaStateH", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TaTimerH", 2147483647, EDataFieldType.INTEGER);
            // The Imp and pin-contact block is a signed-integer array followed by four INTEGER
            // bytes: two for the pulse inputs and two pin-contact states.
            this.Update("R_xStateImpAndPinContact", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_ui8StateImp1", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8StateImp2", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8StatePinContactBat", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8StatePinContactPara", 2147483647, EDataFieldType.INTEGER);
            // The communication buffer block is followed by nine CRC words, CRC0 to CRC7 and CRCX,
            // all INTEGER_BCD under 2147483647.
            this.Update("R_xCommunicationBuffer", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui16CRC0", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16CRC1", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16CRC2", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16CRC3", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16CRC4", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16CRC5", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16CRC6", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16CRC7", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16CRCX", 2147483647, EDataFieldType.INTEGER_BCD);
            // The RF transmit buffer and the AES round key and help matrix are byte arrays under
            // 2147483647. The AES key at the top of the map uses the same setting and encoding.
            this.Update("R_xRFTransmitBuffer", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_xAESRoundKey", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_xAESHelpMatrix", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui16FirstWordInStack", 2147483647, EDataFieldType.INTEGER_BCD);
            // The production number R_ud32MBusFabNr and R_FABNR share the setting 120, which
            // differs from the serial and ID numbers that follow. Keep both production-number
            // names in step.
            this.Update("R_ud32MBusFabNr", 120, EDataFieldType.REAL_BCD);
            this.Update("R_ud32SerialnumberCh0", 268435709, EDataFieldType.REAL_BCD);
            this.Update("R_FABNR", 120, EDataFieldType.REAL_BCD);
            // The ID number and the serial and production numbers around it use 268435709 with
            // REAL_BCD, like the other 268435709 entries. Only the two production-number names use
            // 120.
            this.Update("R_IDNR", 268435709, EDataFieldType.REAL_BCD);
            this.Update("R_ud32SerialnumberCh1", 268435709, EDataFieldType.REAL_BCD);
            this.Update("R_ud32ProductionNumber", 268435709, EDataFieldType.REAL_BCD);
            // This is the only entry that uses ARRAY_OF_BYTES_W_R_FIXED_WORD, with its own setting
            // of 268.
            this.Update("R_xAlbatrosID", 268, EDataFieldType.ARRAY_OF_BYTES_W_R_FIXED_WORD);
            // The item code number blocks (this one and R_xArtikelNummerQheat5) share the setting
            // 268435710, which no other entry uses.
            this.Update("R_xDeviceItemCodeNumber", 268435710, EDataFieldType.ARRAY_OF_BYTES);
            // Hardware version, production step, device setup, solar ratio and the fail number
            // share the setting 268435707, whatever their encoding.
            this.Update("R_ui8HardwareVersion", 268435707, EDataFieldType.INTEGER);
            this.Update("R_ud8ProductionStep", 268435707, EDataFieldType.BCD);
            // The fail number is mapped under two names, R_ud8FailNr as BCD and R_ui8FailNr as
            // INTEGER. Pick the name whose format the caller expects.
            this.Update("R_ud8FailNr", 268435707, EDataFieldType.BCD);
            this.Update("R_ui8FailNr", 268435707, EDataFieldType.INTEGER);
            this.Update("R_ui16ChecksumMetrology", 2147483647, EDataFieldType.INTEGER_BCD);
            // The name prefix does not decide the encoding. The flow threshold is REAL_BCD, and
            // the two temperature thresholds named R_ud16 are INTEGER_BCD, while every other
            // R_ud16 name in the map is REAL.
            this.Update("R_ud32ThresFlow4MaxDuration", 2147483647, EDataFieldType.REAL_BCD);
            this.Update("R_ud16ThresFloTemp4MaxDuration", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ud16ThresRetTemp4MaxDuration", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ud32MaxOperatHourReloadVal", 2147483647, EDataFieldType.REAL_BCD);
            // The Sif regulation block is a byte array followed by five SIGNED_INTEGER words:
            // HystP, HystN, Watch, ShiftUp and ShiftDown. The two Sif DAC Mittelwert entries after
            // them are INTEGER_BCD.
            this.Update("R_xSifRegulationValues", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_si16HystP", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_si16HystN", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_si16Watch", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_si16ShiftUp", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_si16ShiftDown", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_ui16SifDacMittelwertMax", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifDacMittelwertMin", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16DispSignatureProducerKey", 2147483647, EDataFieldType.INTEGER_BCD);
            // The delta theta thresholds and the heat and cold threshold values are 16-bit REAL
            // entries.
            this.Update("R_ud16DeltaThetaThresHeat", 2147483647, EDataFieldType.REAL);
            this.Update("R_ud16DeltaThetaThresCool", 2147483647, EDataFieldType.REAL);
            this.Update("R_ud16HeatThresholdValue", 2147483647, EDataFieldType.REAL);
            this.Update("R_ud16ColdThresholdValue", 2147483647, EDataFieldType.REAL);
            this.Update("R_ui16PrImpLimitEn", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16PrImpLimitVol", 2147483647, EDataFieldType.INTEGER_BCD);
            // The heat and cold media complete the medium entries that start with MediumImp1 and
            // MediumImp2. All four are INTEGER bytes under 2147483647.
            this.Update("R_ui8MediumHeat", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8MediumCold", 2147483647, EDataFieldType.INTEGER);
            // The VIF block is a byte array followed by nine INTEGER VIF bytes: cold meter, heat
            // meter, volume, two water meters, test energy, test volume, flow and power.
            this.Update("R_xVIFs", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui8VIFColdMeter", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8VIFHeatMeter", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8VIFVolume", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8VIFWaterMeter01", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8VIFWaterMeter02", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8VIFTestEnergy", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8VIFTestVolume", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8VIFFlow", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8VIFPower", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8SystemCycleReference", 2147483647, EDataFieldType.INTEGER);
            // The display unit block is a byte array followed by twelve INTEGER bytes. These are
            // four CEnUnit, two CEnUnithr, two CEnUnitpr, two CVolUnitHeatCool, one CPowUnit and
            // one CFlowUnit.
            this.Update("R_xDisplayUnit", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui8CEnUnit1", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CEnUnit2", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CEnUnit3", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CEnUnit4", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CEnUnithr1", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CEnUnithr2", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CEnUnitpr1", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CEnUnitpr2", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CVolUnitHeatCool", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CVolUnitHeatCoolpr", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CPowUnit", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8CFlowUnit", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8EmiCreditsBudgetHigh", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_xErrorCounterConfiguration", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_BYTES);
            this.Update("R_ui8PrImpAuflEn", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8PrImpAuflVol", 2147483647, EDataFieldType.INTEGER);
            // The solar index block is a byte array listed just before the signed E and D entries.
            this.Update("R_xSolarIndex", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            // The E and D entries run in steps of 5 from 25 to 70 and are signed bytes. Adding a
            // step means adding both an E and a D entry.
            this.Update("R_E25", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_E30", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_E35", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_E40", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_E45", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_E50", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_E55", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_E60", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_E65", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_E70", 2147483647, EDataFieldType.SIGNED_BYTE);
            // The D series mirrors the E series exactly: ten entries each, from 25 to 70, all
            // SIGNED_BYTE under 2147483647, twenty entries in all.
            this.Update("R_D25", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_D30", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_D35", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_D40", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_D45", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_D50", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_D55", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_D60", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_D65", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_D70", 2147483647, EDataFieldType.SIGNED_BYTE);
            // Device configuration and the wheel ratio use the same settings as the other
            // user-settable 16-bit and 32-bit values (268435708 and 268435709).
            this.Update("R_ui16DeviceConfiguration", 268435708, EDataFieldType.INTEGER_BCD);
            this.Update("R_ud32WheelRatio", 268435709, EDataFieldType.REAL_BCD);
            this.Update("R_ui16ChecksumDeviceSetupFlash", 2147483647, EDataFieldType.INTEGER_BCD);
            // Four byte-array blocks open the temperature calibration data before any single field
            // appears. They are listed from All, through Phys and Sensors, to Sensor1.
            this.Update("R_xTempCalibAll", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_xTempCalibPhys", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_xTempCalibSensors", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_xTempCalibSensor1", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            // Sensor 1 has three INTEGER_BCD Lo words (Ci, Di, Ei) but only two INTEGER Hi bytes
            // (Ci, Di). Sensor 2 repeats the same five entries with the suffix 2.
            this.Update("R_ui16CiLo1", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16DiLo1", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16EiLo1", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui8CiHi1", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8DiHi1", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_xTempCalibSensor2", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui16CiLo2", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16DiLo2", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16EiLo2", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui8CiHi2", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8DiHi2", 2147483647, EDataFieldType.INTEGER);
            // This entry is named R_x but is mapped as a single signed integer, not as an array.
            // It is followed by the TkOffset and TkSteilheit bytes.
            this.Update("R_xTempCalibTempComp", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_ui8TkOffset", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8TkSteilheit", 2147483647, EDataFieldType.INTEGER);
            // The doku sensors block is a plain byte array, but the per-sensor blocks under it are
            // signed-byte arrays. Each per-sensor block is followed by three SIGNED_INTEGER
            // deltas: R0, A and B.
            this.Update("R_xTempDokuSensors", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_xTempDokuSensor1", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_BYTES);
            this.Update("R_si16DeltaR01", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_si16DeltaA1", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_si16DeltaB1", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_xTempDokuSensor2", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_BYTES);
            this.Update("R_si16DeltaR02", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_si16DeltaA2", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_si16DeltaB2", 2147483647, EDataFieldType.SIGNED_INTEGER);
            // The doku offsets block is a signed-integer array with two SIGNED_INTEGER offsets,
            // one for each of the two sensors above.
            this.Update("R_xTempDokuOffsets", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_INTEGER);
            this.Update("R_si16TempOffset1", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_si16TempOffset2", 2147483647, EDataFieldType.SIGNED_INTEGER);
            // Three byte-array blocks come before the flow calibration words: FlowCalibrationAll,
            // FlowCalibration and R_QK0_BL28. R_QK0_BL28 has no R_x prefix but is still an array.
            // Fourteen INTEGER_BCD words follow: QK0 to QK9, Qhi, Qlo, Vnorm and Qnorm.
            this.Update("R_xFlowCalibrationAll", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_xFlowCalibration", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_QK0_BL28", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui16QK0", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16QK1", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16QK2", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16QK3", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16QK4", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16QK5", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16QK6", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16QK7", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16QK8", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16QK9", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16Qhi", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16Qlo", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16Vnorm", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16Qnorm", 2147483647, EDataFieldType.INTEGER_BCD);
            // The flow temperature calibration block starts with two INTEGER_BCD entries, TkTemplo
            // and TkTemphi, before the signed Alpha and Betha pairs.
            this.Update("R_xFlowTempCalibration", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui16TkTemplo", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16TkTemphi", 2147483647, EDataFieldType.INTEGER_BCD);
            // Each flow calibration point from QK0 to QK9, plus the shift, has an Alpha and a
            // Betha signed-byte pair. Keep the pairs complete and in order.
            this.Update("R_si8TkQK0Alpha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK0Betha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK1Alpha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK1Betha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK2Alpha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK2Betha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK3Alpha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK3Betha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK4Alpha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK4Betha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK5Alpha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK5Betha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK6Alpha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK6Betha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK7Alpha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK7Betha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK8Alpha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK8Betha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK9Alpha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQK9Betha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQShiftAlpha", 2147483647, EDataFieldType.SIGNED_BYTE);
            this.Update("R_si8TkQShiftBetha", 2147483647, EDataFieldType.SIGNED_BYTE);
            // The Sif activity control block is a byte array followed by eleven INTEGER_BCD words.
            // There are six CTL4 values (Idle, Slow, Midle, Fast, Pruef and Kalib) and five pulse
            // limits, two maxima and three minima.
            this.Update("R_xSifActivityControlValues", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui16SifCTL4ValIdle", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifCTL4ValSlow", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifCTL4ValMidle", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifCTL4ValFast", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifCTL4ValPruef", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifCTL4ValKalib", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifActivityMaxPulses2", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifActivityMaxPulses4", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifActivityMinPulses2", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifActivityMinPulses4", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16SifActivityMinPulses6", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_xArtikelNummerQheat5", 268435710, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui16ChecksumCalibrationData", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui16ChecksumDeviceFlash", 2147483647, EDataFieldType.INTEGER_BCD);
            // The device version and serial data blocks are byte arrays. The software version and
            // revision follow as INTEGER bytes, and the sub-version block is a signed-byte array.
            this.Update("R_xDeviceVersionData", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_xDeviceSerialData", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            this.Update("R_ui8SoftwareVer", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_ui8SoftwareRevision", 2147483647, EDataFieldType.INTEGER);
            this.Update("R_xSubVersionVersion", 2147483647, EDataFieldType.ARRAY_OF_SIGNED_BYTES);
            // This entry is named R_x but is mapped as a single signed integer.
            // R_ui8HardwareVersion above is a separate byte entry with a different setting.
            this.Update("R_xHardwareVersion", 2147483647, EDataFieldType.SIGNED_INTEGER);
            this.Update("R_ui16ManufactureCode", 2147483647, EDataFieldType.INTEGER_BCD);
            this.Update("R_ui8MBusSoftwareVersion", 2147483647, EDataFieldType.INTEGER);
            // R_DayOfMonthTable, like R_UHR_SEC and R_QK0_BL28, is a byte array without the R_x
            // prefix, so the prefix alone does not mark every array entry.
            this.Update("R_DayOfMonthTable", 2147483647, EDataFieldType.ARRAY_OF_BYTES);
            // The Nowa tool version is the last call, and the method ends right after it. An entry
            // added at the end is one more Update call with a name, a setting and an encoding.
            this.Update("R_ui8NowaToolversion", 2147483647, EDataFieldType.INTEGER);
        }
    }
}
