/*
 * Gives each named register of the device a number and a Heat5ComDataFieldType by calling the
 * inherited Update once per name, all inside one override of MemoryAllocation.UpdateMemoryType.
 * The class declares no fields and no other members, so its whole effect is the sequence of Update
 * calls it makes on the base class. Because the class is abstract, this sequence only runs through
 * a subclass instance. Most entries pass int.MaxValue as the number, and the rest reuse a few
 * recurring values such as 268435709, 268435708, 268435707, 268435648 and 108. The alias
 * EDataFieldType names Heat5ComDataFieldType, and every call uses it for the third argument.
 */
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Memory;
using EDataFieldType = Taldetec.Plugins.Device.heat.Memory.Heat5ComDataFieldType;

namespace Taldetec.Plugins.Device.heat.Memory
{
    /// <summary>
    /// Heat5ComMemoryAllocation with allocation fixes with regarding to the 
    /// real device's memory allocation.
    /// </summary>
    public abstract class Heat5ComMemoryAllocationFix : MemoryAllocation
    {
        /// <summary>
        /// Overrides the base hook with one flat list of Update(name, number, type) calls, with no
        /// branching, no loop and no return value, so each run passes the same pairs in the same
        /// order. Across the list, a name's prefix matches the type it is given: R_ud32 gets
        /// INT32BE, R_ud16 gets BCD, R_ud8 gets NUMERIC, R_si16 gets INT16BE, R_si8 gets INT32TE,
        /// R_si32 gets LVAR, R_ui8 gets BINARY and R_ui32 gets OCTETSTRING. R_ui16 gets
        /// SIMPLEREGISTER, except R_ui16ChecksumMetrology, which gets BCD. R_x names take several
        /// different types.
        /// </summary>
        protected override void UpdateMemoryType()
        {
            // The name is passed as a string literal, so any change in spelling changes the key
            // handed to Update. The value int.MaxValue passed here is 2147483647, the largest int,
            // and the same value recurs in most of the calls below.
            Update("R_ui8SCFI1", int.MaxValue, EDataFieldType.BINARY);
            // R_xAutorisation shares 268435709 with many entries further down, including the
            // serial numbers, the ratios and the durations. Among the entries given this number,
            // the types used are OCTETSTRING, INT32BE and VARIABLEINTEGER.
            Update("R_xAutorisation", 268435709, EDataFieldType.OCTETSTRING);
            // The user ID and password entries both get 268435708 and SIMPLEREGISTER. Most other
            // entries given 268435708 are SIMPLEREGISTER too; the exceptions are R_si16Flow
            // (INT16BE) and the two maximum temperature values (BCD).
            Update("R_ui16UserID", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16UserPassword", 268435708, EDataFieldType.SIMPLEREGISTER);
            // The two current value entries differ only in their Imp1 and Imp2 suffix, and both
            // get the same number and type. The Imp1/Imp2 pairs that follow, for the month values,
            // the cut-off values and the serial numbers, are set up the same way.
            Update("R_ud32CurrentValueImp1", 268435709, EDataFieldType.INT32BE);
            Update("R_ud32CurrentValueImp2", 268435709, EDataFieldType.INT32BE);
            // R_xLastMonthValuesImp1 gets DOUBLE and 268435648. It is followed by fifteen INT32BE
            // entries, each also given 268435648, counted down from R_ud32LastMonthValue15Imp1 to
            // R_ud32LastMonthValue01Imp1.
            Update("R_xLastMonthValuesImp1", 268435648, EDataFieldType.DOUBLE);
            Update("R_ud32LastMonthValue15Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue14Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue13Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue12Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue11Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue10Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue09Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue08Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue07Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue06Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue05Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue04Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue03Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue02Imp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue01Imp1", 268435648, EDataFieldType.INT32BE);
            // R_xLastMonthValuesImp2 is passed int.MaxValue, while the fifteen
            // R_ud32LastMonthValue..Imp2 entries after it get 268435648. Each call states its own
            // number, so the entry before a block does not set the numbers of the entries that
            // follow it.
            Update("R_xLastMonthValuesImp2", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ud32LastMonthValue15Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue14Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue13Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue12Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue11Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue10Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue09Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue08Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue07Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue06Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue05Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue04Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue03Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue02Imp2", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValue01Imp2", 268435648, EDataFieldType.INT32BE);
            // Both cut-off values use the same 268435648 and INT32BE pair as the month slots
            // above. The same pair is used again for R_ud32LastCutOffValueCold and
            // R_ud32LastCutOffValueHeat further down.
            Update("R_ud32LastCutOffValueImp1", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastCutOffValueImp2", 268435648, EDataFieldType.INT32BE);
            // The two display mask entries join the 268435708 / SIMPLEREGISTER set used for the
            // user ID, the codes and the application selection entries.
            Update("R_ui16DispLevelMaskPara", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16DispIdleMask", 268435708, EDataFieldType.SIMPLEREGISTER);
            // The serial number entries for Imp1 and Imp2 get 268435709 and INT32BE. The channel
            // serial numbers, R_IDNR and R_ud32ProductionNumber near the end of the list get the
            // same pair.
            Update("R_ud32SerialnumberImp1", 268435709, EDataFieldType.INT32BE);
            Update("R_ud32SerialnumberImp2", 268435709, EDataFieldType.INT32BE);
            // R_ui16CutOffDate is the first of nine entries given 108. All nine are
            // SIMPLEREGISTER, and each of their names contains Date: the cut-off date, the last
            // cut-off and month-end dates, the three maximum dates, the two error dates and
            // R_ui16Date.
            Update("R_ui16CutOffDate", 108, EDataFieldType.SIMPLEREGISTER);
            // Unlike its neighbours, R_ui16MBRightsSetup gets int.MaxValue rather than one of the
            // recurring values.
            Update("R_ui16MBRightsSetup", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ud32CustomerLocation", 268435709, EDataFieldType.INT32BE);
            // The entries given 268435707 are BINARY when their names start with R_ui8 or
            // R_ImpInput_u8. The only exceptions are the three R_ud8 entries with this number,
            // R_ud8SolRatio, R_ud8ProductionStep and R_ud8FailNr, which get NUMERIC.
            Update("R_ui8DispTimeout", 268435707, EDataFieldType.BINARY);
            Update("R_ui8IdleTimeoutBlank", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8IdleTimeoutDraw", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8VolUnit1", 268435707, EDataFieldType.BINARY);
            Update("R_ui8VolUnit2", 268435707, EDataFieldType.BINARY);
            Update("R_ui8MediumImp1", 268435707, EDataFieldType.BINARY);
            Update("R_ui8MediumImp2", 268435707, EDataFieldType.BINARY);
            // The two ratio entries are the only R_x entries with 268435709 that use
            // VARIABLEINTEGER. The only other VARIABLEINTEGER entry in the list is R_xMaxHeatFlow,
            // which is given 268435648.
            Update("R_xRatioImp1", 268435709, EDataFieldType.VARIABLEINTEGER);
            Update("R_xRatioImp2", 268435709, EDataFieldType.VARIABLEINTEGER);
            Update("R_ui8DeviceSetup", 268435707, EDataFieldType.BINARY);
            Update("R_ud8SolRatio", 268435707, EDataFieldType.NUMERIC);
            // From R_xQuarzCalibAll through R_ud32CumVolumeHeatHigh, every entry is passed
            // int.MaxValue. This run covers the calibration bytes and the four energy and volume
            // blocks.
            Update("R_xQuarzCalibAll", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ui8XStaticKorr", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CXKorrHi", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CXKorrLo", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8OffsetXKorr", int.MaxValue, EDataFieldType.BINARY);
            // The heat energy block has four parts: an R_x entry given DOUBLE, a Rest entry given
            // OCTETSTRING, a Low entry given BCD and a High entry given INT32BE. The cold energy
            // block after it repeats this layout, with the same types in the same order.
            Update("R_xEnergyValueHeat", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui32EnergyValueHeatRest", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ud16EnergyValueHeatLow", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud32EnergyValueHeatHigh", int.MaxValue, EDataFieldType.INT32BE);
            Update("R_xEnergyValueCold", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui32EnergyValueColdRest", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ud16EnergyValueColdLow", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud32EnergyValueColdHigh", int.MaxValue, EDataFieldType.INT32BE);
            // The two cumulative volume blocks follow the energy layout, except that their Rest
            // entries are R_ui16 names and so get SIMPLEREGISTER rather than OCTETSTRING.
            Update("R_xCumVolumeCold", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui16CumVolumeColdRest", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ud16CumVolumeColdLow", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud32CumVolumeColdHigh", int.MaxValue, EDataFieldType.INT32BE);
            Update("R_xCumVolumeHeat", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui16CumVolumeHeatRest", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ud16CumVolumeHeatLow", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud32CumVolumeHeatHigh", int.MaxValue, EDataFieldType.INT32BE);
            // R_ud32LastCutOffVolumeHeatHigh gets 268435709, while R_ud32CumVolumeHeatHigh a few
            // calls earlier gets int.MaxValue. Both are INT32BE.
            Update("R_ud32LastCutOffVolumeHeatHigh", 268435709, EDataFieldType.INT32BE);
            // These two dates belong to the nine entries given 108, and each is passed
            // SIMPLEREGISTER.
            Update("R_ui16DateLastCutOff", 108, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16DateLastMonthend", 108, EDataFieldType.SIMPLEREGISTER);
            // R_xLastMonthValuesHeat gets int.MaxValue and DOUBLE. It is followed by fifteen
            // INT32BE entries given 268435648, counted down from R_ud32LastMonthValueHeat15 to
            // R_ud32LastMonthValueHeat01. Here the suffix number comes after Heat rather than
            // before an Imp tag.
            Update("R_xLastMonthValuesHeat", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ud32LastMonthValueHeat15", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat14", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat13", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat12", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat11", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat10", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat09", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat08", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat07", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat06", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat05", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat04", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat03", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat02", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueHeat01", 268435648, EDataFieldType.INT32BE);
            // R_xLastMonthValuesCold gets 268435648, while R_xLastMonthValuesHeat gets
            // int.MaxValue. The fifteen cold slots after it, Cold15 down to Cold01, each get
            // 268435648 and INT32BE.
            Update("R_xLastMonthValuesCold", 268435648, EDataFieldType.DOUBLE);
            Update("R_ud32LastMonthValueCold15", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold14", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold13", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold12", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold11", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold10", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold09", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold08", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold07", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold06", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold05", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold04", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold03", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold02", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastMonthValueCold01", 268435648, EDataFieldType.INT32BE);
            // The cold and heat cut-off values end the month blocks. Both get the 268435648 /
            // INT32BE pair shared by every month slot.
            Update("R_ud32LastCutOffValueCold", 268435648, EDataFieldType.INT32BE);
            Update("R_ud32LastCutOffValueHeat", 268435648, EDataFieldType.INT32BE);
            // The two energy power names differ only in their R_ui32 and R_ud32 prefixes. Both get
            // 268435709, and the types follow the prefixes: OCTETSTRING for the first, INT32BE for
            // the second.
            Update("R_ui32EnergyPower", 268435709, EDataFieldType.OCTETSTRING);
            Update("R_ud32EnergyPower", 268435709, EDataFieldType.INT32BE);
            // Each temperature (flow, return, difference) appears as an R_ud32 INT32BE entry, an
            // R_ud8 ..HiRes NUMERIC entry and an R_ud16 BCD entry. Among these, only
            // R_ud32FlowTemperature gets 268435709; all the others get int.MaxValue.
            Update("R_ud32FlowTemperature", 268435709, EDataFieldType.INT32BE);
            Update("R_ud8FlowTemperatureHiRes", int.MaxValue, EDataFieldType.NUMERIC);
            Update("R_ud16FlowTemperature", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud32ReturnFlowTemperature", int.MaxValue, EDataFieldType.INT32BE);
            Update("R_ud8ReturnTemperatureHiRes", int.MaxValue, EDataFieldType.NUMERIC);
            Update("R_ud16ReturnTemperature", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud32DifferenceTemperature", int.MaxValue, EDataFieldType.INT32BE);
            Update("R_ud8DifferenceTemperatureHiRes", int.MaxValue, EDataFieldType.NUMERIC);
            // R_ud8DifferenceTemperatureHiRes and R_ud8DifferTemperatureHiRes are separate
            // literals, each with its own Update call. Editing one leaves the other's entry as it
            // is.
            Update("R_ud8DifferTemperatureHiRes", int.MaxValue, EDataFieldType.NUMERIC);
            Update("R_ud16DifferenceTemperature", int.MaxValue, EDataFieldType.BCD);
            // The flow has two entries: R_ud32Flow, given INT32BE with 268435709, and R_si16Flow,
            // given INT16BE with 268435708.
            Update("R_ud32Flow", 268435709, EDataFieldType.INT32BE);
            Update("R_si16Flow", 268435708, EDataFieldType.INT16BE);
            // R_ImpInput_params gets int.MaxValue and OCTETSTRING. The two tick entries after it
            // get 268435708 and SIMPLEREGISTER.
            Update("R_ImpInput_params", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ImpInput_u16IntervalTicks", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ImpInput_u16LoadTimeTicks", 268435708, EDataFieldType.SIMPLEREGISTER);
            // The maximum inlet and outlet temperatures each appear as three entries: a BCD value
            // given 268435708, a date given 108 and an INT32BE duration given 268435709. For the
            // heat flow, only the date and the duration appear here.
            Update("R_ud32MaxOperatingHour", 268435709, EDataFieldType.INT32BE);
            Update("R_ud16MaxInletTemp", 268435708, EDataFieldType.BCD);
            Update("R_ui16MaxInletTempDate", 108, EDataFieldType.SIMPLEREGISTER);
            Update("R_ud32MaxInletTempDuration", 268435709, EDataFieldType.INT32BE);
            Update("R_ud16MaxOutletTemp", 268435708, EDataFieldType.BCD);
            Update("R_ui16MaxOutletTempDate", 108, EDataFieldType.SIMPLEREGISTER);
            Update("R_ud32MaxOutletTempDuration", 268435709, EDataFieldType.INT32BE);
            Update("R_ui16MaxHeatFlowDate", 108, EDataFieldType.SIMPLEREGISTER);
            Update("R_ud32MaxHeatFlowDuration", 268435709, EDataFieldType.INT32BE);
            // From R_ui32ParamneterWords through R_ui8GenericParameterByte2, every entry gets
            // int.MaxValue. The names are used exactly as written, since each literal is passed to
            // Update unchanged.
            Update("R_ui32ParamneterWords", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_xGenericParameter", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ui16ParamneterWord1", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8SpecificParameterByte1", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8GenericParameterByte1", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui16ParamneterWord2", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8SpecificParameterByte2", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8GenericParameterByte2", int.MaxValue, EDataFieldType.BINARY);
            // R_xMaxHeatFlow is placed after the parameter entries, apart from the heat flow date
            // and duration above. It gets 268435648 and VARIABLEINTEGER.
            Update("R_xMaxHeatFlow", 268435648, EDataFieldType.VARIABLEINTEGER);
            // The two error dates use 108 and SIMPLEREGISTER. The error code, the info code, the
            // device status and the two checksum statistics after them use 268435708 and
            // SIMPLEREGISTER.
            Update("R_ui16ErrorDateImp", 108, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16ErrorDateHeatCool", 108, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16ErrorCode", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16InfoCode", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16DeviceStatus", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16ChecksumStatisticWater", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16ChecksumStatisticHeatCo", 268435708, EDataFieldType.SIMPLEREGISTER);
            // R_xDateClock is one of several R_x entries given SEVENBYTES. The others are
            // R_xWarningCounter, R_xTestVolume, R_xAlbatrosID, R_xErrorCounterConfiguration,
            // R_xSubVersionVersion, R_xWbInfoStruct and the two R_xTempDokuSensor entries.
            Update("R_ui16SystemStateFlag", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_xDateClock", int.MaxValue, EDataFieldType.SEVENBYTES);
            Update("R_ui8SystemTicker", int.MaxValue, EDataFieldType.BINARY);
            // Three entries get 109: R_UHR_SEC (DOUBLE), R_ui32MBusClock (OCTETSTRING) and R_UHR
            // (OCTETSTRING).
            Update("R_UHR_SEC", 109, EDataFieldType.DOUBLE);
            // The second, minute, hour, day and month entries get 268435707 and BINARY.
            // R_ui16Date, which sits between them, gets 108 and SIMPLEREGISTER instead.
            Update("R_ui8Second", 268435707, EDataFieldType.BINARY);
            Update("R_ui32MBusClock", 109, EDataFieldType.OCTETSTRING);
            Update("R_UHR", 109, EDataFieldType.OCTETSTRING);
            Update("R_ui8Minute", 268435707, EDataFieldType.BINARY);
            Update("R_ui8Hour", 268435707, EDataFieldType.BINARY);
            Update("R_ui16Date", 108, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8Day", 268435707, EDataFieldType.BINARY);
            Update("R_ui8Month", 268435707, EDataFieldType.BINARY);
            // The operating hour counter is the last entry with one of the recurring numbers
            // before a long stretch that uses only int.MaxValue.
            Update("R_ud32OperatingHourCounter", 268435709, EDataFieldType.INT32BE);
            // From here through R_ui8Timer4SetDeviceSeal, every entry gets int.MaxValue. Cycle
            // counters and flags get BINARY. Their leading R_x entries get SEVENBYTES
            // (R_xWarningCounter) or DOUBLE (R_xSystemErrorCounter).
            Update("R_ui8SystemCycle", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8SystemCycleCounter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TestCycleCounter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CalcHandFlags", int.MaxValue, EDataFieldType.BINARY);
            // R_xWarningCounter is followed by six BINARY warning counters, one for each of the
            // suffixes TvBroken, TvShorted, TrBroken, TrShorted, ElecFault and SifRange.
            Update("R_xWarningCounter", int.MaxValue, EDataFieldType.SEVENBYTES);
            Update("R_ui8WarningCounterTvBroken", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8WarningCounterTvShorted", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8WarningCounterTrBroken", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8WarningCounterTrShorted", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8WarningCounterElecFault", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8WarningCounterSifRange", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8StatusFieldImp", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8StatusFieldHeatCool", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8InterruptGroupFlags", int.MaxValue, EDataFieldType.BINARY);
            // R_xSystemErrorCounter is followed by BINARY counters for the watchdog, NMI, group
            // lock and unlock, IrDA, emi, MBus and Rf entries. Each of these counters gets
            // int.MaxValue.
            Update("R_xSystemErrorCounter", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui8WatchdogCounter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8NMICounter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8Group01ErrLockCount", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8Group01ErrUnLockCount", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8Group02ErrLockCount", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8Group02ErrUnLockCount", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8Group03IrdaErr_LockCount", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8Group03IrdaErr_UnLockCount", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8IrDALockErrCounter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8emiStOverErrCounter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8Group03MbusErr_Count", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8IrStOverErrCounter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8RfLockErrCounter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8Timer4SetDeviceSeal", int.MaxValue, EDataFieldType.BINARY);
            // R_ui16BvLastVolMeasTimeStamp and R_ui16BvLastVolMeasureTimeStamp are two separate
            // literals, each passed SIMPLEREGISTER. Because each has its own call, renaming one
            // does not affect the other.
            Update("R_ui16ChecksumUserSetup", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16LastVolMeasureTimeStamp", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16BvLastVolMeasTimeStamp", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16BvLastVolMeasureTimeStamp", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            // Each owner ID appears in four forms: an R_ui16 entry and an R_x entry, both
            // SIMPLEREGISTER, then lo and hi R_ui8 entries given BINARY. The cbToOwnerID entries
            // after them follow the same pattern.
            Update("R_ui16cbOwnerID", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_xcbOwnerID", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8cbOwnerIDlo", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8cbOwnerIDhi", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui16cbToOwnerID", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_xcbToOwnerID", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8cbToOwnerIDlo", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8cbToOwnerIDhi", int.MaxValue, EDataFieldType.BINARY);
            // The display buffer entries and the test energy entries all get int.MaxValue. Their
            // types follow the same prefix rule as elsewhere in the list.
            Update("R_ui32DisplayBuffer", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ui16DispDateBuffer", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ud32DispValueBuffer", int.MaxValue, EDataFieldType.INT32BE);
            Update("R_ud16DispCheckSum", int.MaxValue, EDataFieldType.BCD);
            Update("R_xTestEnergy", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui32TestEnergyRest", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ud32TestEnergy", int.MaxValue, EDataFieldType.INT32BE);
            // R_ImpInput_inst gets int.MaxValue. After it, R_ui16ImpInState gets 268435708 and the
            // two R_ImpInput_u8ImpBuf entries get 268435707.
            Update("R_ImpInput_inst", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ui16ImpInState", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ImpInput_u8ImpBuf1", 268435707, EDataFieldType.BINARY);
            Update("R_ImpInput_u8ImpBuf2", 268435707, EDataFieldType.BINARY);
            // Of the four R_ui16Irda entries, only R_ui16IrdaCommunicationCredit gets a recurring
            // number, 268435708. The other three get int.MaxValue.
            Update("R_ui16IrdaPhysicalLayerState", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16IrdaLastTARValue", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16IrdaFlashCounter", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16IrdaTempValue", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16IrdaCommunicationCredit", 268435708, EDataFieldType.SIMPLEREGISTER);
            // R_xStructIrDA gets int.MaxValue and DOUBLE. It is followed by four primary address
            // entries (Heat, Cold, Imp1, Imp2), given 268435707 and BINARY, and four application
            // selection entries in the same order, given 268435708 and SIMPLEREGISTER.
            Update("R_xStructIrDA", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui8IrDAPrimAddressHeat", 268435707, EDataFieldType.BINARY);
            Update("R_ui8IrDAPrimAddressCold", 268435707, EDataFieldType.BINARY);
            Update("R_ui8IrDAPrimAddressImp1", 268435707, EDataFieldType.BINARY);
            Update("R_ui8IrDAPrimAddressImp2", 268435707, EDataFieldType.BINARY);
            Update("R_ui16IrDAAppSelHeat", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16IrDAAppSelCold", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16IrDAAppSelImp1", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16IrDAAppSelImp2", 268435708, EDataFieldType.SIMPLEREGISTER);
            // R_xStructMBus mirrors the IrDA block: the same suffixes in the same order, with the
            // same numbers and types for the addresses and the application selections.
            Update("R_xStructMBus", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui8MBusPrimAddressHeat", 268435707, EDataFieldType.BINARY);
            Update("R_ui8MBusPrimAddressCold", 268435707, EDataFieldType.BINARY);
            Update("R_ui8MBusPrimAddressImp1", 268435707, EDataFieldType.BINARY);
            Update("R_ui8MBusPrimAddressImp2", 268435707, EDataFieldType.BINARY);
            Update("R_ui16MBusAppSelHeat", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16MBusAppSelCold", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16MBusAppSelImp1", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16MBusAppSelImp2", 268435708, EDataFieldType.SIMPLEREGISTER);
            // From here on, the MBus physical-layer entries and the Pr, test and quartz entries
            // all get int.MaxValue.
            Update("R_ui16MBusPhState", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16MBusRxTxData", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui32MBus_Kredit", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ui32Ene_MB", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ui16PrImpOfLastCycle", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16PrRestImp", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16PrRestImpCycle", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16PrPulsPeriode", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16PrImpAufl", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16TestCommand", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8TestFunctionStates", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TestFunctionValue", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui16RemainTimne4TestMode", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_xQuarzKorrCnt", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ui16TempXKorrCnt", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8StaticXKorrCnt", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8XKorrFlags", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui16SoftwareInterruptFlags", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ud32HeatPulsOutWight", int.MaxValue, EDataFieldType.INT32BE);
            Update("R_ud32CoolPulsOutWight", int.MaxValue, EDataFieldType.INT32BE);
            Update("R_ui16TemporaryPassword", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            // All three R_si16SifPuls entries get INT16BE, following the signed-16 rule.
            // R_ui16SifPulsesCurrent and R_ui16SifRandomShifter get SIMPLEREGISTER.
            Update("R_ui16SifPulsesCurrent", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_si16SifPulsCountFourSecons", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si16SifPulsCount", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si16SifPulsCycle", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_ui16SifRandomShifter", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            // The four SIF DAC R_x entries are each followed by two SIMPLEREGISTER channel values.
            // The mean, start and max variance entries get LVAR, and R_xSifDacMinVar gets
            // OCTETSTRING.
            Update("R_xSifDacMeanValues", int.MaxValue, EDataFieldType.LVAR);
            Update("R_ui16SifChanel0DacMeanValue", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifChanel1DacMeanValue", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_xSifDacStartValues", int.MaxValue, EDataFieldType.LVAR);
            Update("R_ui16SifChanel0DacStartValue", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifChanel1DacStartValue", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_xSifDacMaxVar", int.MaxValue, EDataFieldType.LVAR);
            Update("R_ui16SifDacMaxVar0", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifDacMaxVar1", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_xSifDacMinVar", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ui16SifDacMinVar0", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifDacMinVar1", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16MinMaxCheck", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16CalcTempsDivisor", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16CalcTempsOffest", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16FlowTemperature", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16ReturnTemperature", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16FlowTemperatureLimited", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16ReturnTemperatureLimited", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            // The R_si32 entries in the list, the two test temperatures here and the two entries
            // after R_ud32TestVolume, are the only R_si32 names, and each is passed LVAR.
            Update("R_si32TestFlowTemperature", int.MaxValue, EDataFieldType.LVAR);
            Update("R_si32TestReturnTemperature", int.MaxValue, EDataFieldType.LVAR);
            Update("R_ui16CapturedValue", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            // R_xTempMeasTimes gets DOUBLE and is followed by the two reference and two T
            // measurement SIMPLEREGISTER entries. All of them get int.MaxValue.
            Update("R_xTempMeasTimes", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui16TempMeasRef1", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16TempMeasRef2", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16TempMeasT1", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16TempMeasT2", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16FlowSensorTempNOWA", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            // R_xTestVolume gets SEVENBYTES, while R_xTestEnergy gets DOUBLE. The Rest entry after
            // it is an R_ui16 name and so gets SIMPLEREGISTER.
            Update("R_xTestVolume", int.MaxValue, EDataFieldType.SEVENBYTES);
            Update("R_ui16TestVolumeRest", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ud32TestVolume", int.MaxValue, EDataFieldType.INT32BE);
            Update("R_si32WheelImps4Test", int.MaxValue, EDataFieldType.LVAR);
            Update("R_si32KValueXTempDif", int.MaxValue, EDataFieldType.LVAR);
            // The timer, display state and rest value entries through R_ud8RestValueImp2 all get
            // int.MaxValue. Their types follow the prefix rule, with R_TimerDisp entries given
            // BINARY.
            Update("R_ui8TimeStampHCnt", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8NowaTestLevel", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8cbTimer", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8cbToCounter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8DispBlinkTimer", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8DispTimer", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8DispFlags", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8DispInterpreterSteps", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8DispLevel", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8DispStep", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8DispEditStep", int.MaxValue, EDataFieldType.BINARY);
            Update("R_TimerDispFlag", int.MaxValue, EDataFieldType.BINARY);
            Update("R_TimerDispCurCount", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ud8RestValueImp1", int.MaxValue, EDataFieldType.NUMERIC);
            Update("R_ud8RestValueImp2", int.MaxValue, EDataFieldType.NUMERIC);
            // R_ui8IrdaPhysicalLayerStatusByte and R_ui8IrdaPhysLayerStatusByte are two separate
            // BINARY entries. Changing either literal affects only its own call.
            Update("R_ui8IrdaPhysicalLayerStatusByte", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8IrdaPhysLayerStatusByte", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8IrdaBitcount", int.MaxValue, EDataFieldType.BINARY);
            // R_si8IrdaSessionTimeout gets INT32TE, like every other R_si8 entry in the list,
            // including R_si8SifTestdShifter and the Drift and TkQK entries.
            Update("R_si8IrdaSessionTimeout", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_ui8IrdaReceiveTransmitByte", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8PhysicalLayerRxTxByte", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8MBusPhFlags", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8MBusShifter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8PrTestState", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8PrPruefpulseFlags", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TestModeTimeoutCounter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8SystemTimeCounter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8MaxInletTempShift", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8MaxOutletTempShift", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8MaxHeatFlowShift", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8SaveBufferState", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8PulseWaerme", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8PulseKaelte", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TauchHuelseKorrNrL", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TauchHuelseKorrNrH", int.MaxValue, EDataFieldType.BINARY);
            // R_xLCDBuffer gets DOUBLE. The SIF, measurement and key state entries after it are
            // BINARY apart from the INT32TE shifter.
            Update("R_xLCDBuffer", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui8SifStaticCalibState", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8SifFlags", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8SifActivityState", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8SifActivityTimer", int.MaxValue, EDataFieldType.BINARY);
            Update("R_si8SifTestdShifter", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_ui8SingleMeasureState", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8GlobalMeasureState", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TepmMessStatus", int.MaxValue, EDataFieldType.BINARY);
            // R_xTastePhysicalLayer and R_xStateImpAndPinContact each get OCTETSTRING and are
            // followed by BINARY state and timer bytes, all given int.MaxValue.
            Update("R_xTastePhysicalLayer", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ui8TaState", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TaStateV", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TaTimer", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TaTimerV", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TaStateH", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TaTimerH", int.MaxValue, EDataFieldType.BINARY);
            Update("R_xStateImpAndPinContact", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ui8StateImp1", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8StateImp2", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8StatePinContactBat", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8StatePinContactPara", int.MaxValue, EDataFieldType.BINARY);
            // R_xCommunicationBuffer gets DOUBLE and is followed by nine CRC entries, R_ui16CRC0
            // to R_ui16CRC7 and then R_ui16CRCX, each given SIMPLEREGISTER.
            Update("R_xCommunicationBuffer", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui16CRC0", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16CRC1", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16CRC2", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16CRC3", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16CRC4", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16CRC5", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16CRC6", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16CRC7", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16CRCX", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            // The RF transmit buffer and the two AES entries all get DOUBLE and int.MaxValue.
            // R_ui16FirstWordInStack follows with SIMPLEREGISTER.
            Update("R_xRFTransmitBuffer", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_xAESRoundKey", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_xAESHelpMatrix", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui16FirstWordInStack", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            // Two entries get 120, R_ud32MBusFabNr and R_FABNR, both INT32BE. The serial numbers,
            // R_IDNR and the production number placed around them get 268435709 and INT32BE.
            Update("R_ud32MBusFabNr", 120, EDataFieldType.INT32BE);
            Update("R_ud32SerialnumberCh0", 268435709, EDataFieldType.INT32BE);
            Update("R_FABNR", 120, EDataFieldType.INT32BE);
            Update("R_IDNR", 268435709, EDataFieldType.INT32BE);
            Update("R_ud32SerialnumberCh1", 268435709, EDataFieldType.INT32BE);
            Update("R_ud32ProductionNumber", 268435709, EDataFieldType.INT32BE);
            // R_xAlbatrosID is the only entry given 268, and it gets SEVENBYTES.
            Update("R_xAlbatrosID", 268, EDataFieldType.SEVENBYTES);
            // Three entries get 268435710: R_xDeviceItemCodeNumber and R_xArtikelNummerQheat5,
            // both DOUBLE, and R_xSubVersionVersion, which gets SEVENBYTES.
            Update("R_xDeviceItemCodeNumber", 268435710, EDataFieldType.DOUBLE);
            Update("R_ui8HardwareVersion", 268435707, EDataFieldType.BINARY);
            Update("R_ud8ProductionStep", 268435707, EDataFieldType.NUMERIC);
            // R_ud8FailNr and R_ui8FailNr both get 268435707 but different types, NUMERIC and
            // BINARY, matching their prefixes.
            Update("R_ud8FailNr", 268435707, EDataFieldType.NUMERIC);
            Update("R_ui8FailNr", 268435707, EDataFieldType.BINARY);
            // The threshold entries use BCD because their names start with R_ud16.
            // R_ui16ChecksumMetrology also gets BCD, making it the single R_ui16 name in the list
            // that is not passed SIMPLEREGISTER.
            Update("R_ui16DispSignatureProducerKey", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ud16DeltaThetaThresHeat", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud16DeltaThetaThresCool", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud16HeatThresholdValue", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud16ColdThresholdValue", int.MaxValue, EDataFieldType.BCD);
            Update("R_ui16ChecksumMetrology", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud32ThresFlow4MaxDuration", int.MaxValue, EDataFieldType.INT32BE);
            Update("R_ud16ThresFloTemp4MaxDuration", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud16ThresRetTemp4MaxDuration", int.MaxValue, EDataFieldType.BCD);
            Update("R_ud32MaxOperatHourReloadVal", int.MaxValue, EDataFieldType.INT32BE);
            Update("R_ui16PrImpLimitEn", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16PrImpLimitVol", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            // R_xSifRegulationValues gets DOUBLE. The five R_si16 hysteresis, watch and shift
            // entries after it get INT16BE, and the two Mittelwert entries get SIMPLEREGISTER.
            Update("R_xSifRegulationValues", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_si16HystP", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si16HystN", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si16Watch", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si16ShiftUp", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si16ShiftDown", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_ui16SifDacMittelwertMax", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifDacMittelwertMin", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8SystemCycleReference", int.MaxValue, EDataFieldType.BINARY);
            // R_xDisplayUnit is followed by twelve BINARY unit entries: the eight CEnUnit
            // variants, two CVolUnitHeatCool entries, CPowUnit and CFlowUnit.
            Update("R_xDisplayUnit", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui8CEnUnit1", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CEnUnit2", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CEnUnit3", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CEnUnit4", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CEnUnithr1", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CEnUnithr2", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CEnUnitpr1", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CEnUnitpr2", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CVolUnitHeatCool", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CVolUnitHeatCoolpr", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CPowUnit", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8CFlowUnit", int.MaxValue, EDataFieldType.BINARY);
            Update("R_xErrorCounterConfiguration", int.MaxValue, EDataFieldType.SEVENBYTES);
            Update("R_ui8MediumHeat", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8MediumCold", int.MaxValue, EDataFieldType.BINARY);
            // R_xVIFs is followed by nine BINARY VIF entries. These are followed by the two
            // PrImpAufl bytes and the solar index block, all given int.MaxValue.
            Update("R_xVIFs", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui8VIFColdMeter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8VIFHeatMeter", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8VIFVolume", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8VIFWaterMeter01", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8VIFWaterMeter02", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8VIFTestEnergy", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8VIFTestVolume", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8VIFFlow", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8VIFPower", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8PrImpAuflEn", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8PrImpAuflVol", int.MaxValue, EDataFieldType.BINARY);
            // After R_xSolarIndex come ten R_E entries and ten R_D entries, each running from 25
            // to 70 in steps of 5, all given BINARY and int.MaxValue.
            Update("R_xSolarIndex", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_E25", int.MaxValue, EDataFieldType.BINARY);
            Update("R_E30", int.MaxValue, EDataFieldType.BINARY);
            Update("R_E35", int.MaxValue, EDataFieldType.BINARY);
            Update("R_E40", int.MaxValue, EDataFieldType.BINARY);
            Update("R_E45", int.MaxValue, EDataFieldType.BINARY);
            Update("R_E50", int.MaxValue, EDataFieldType.BINARY);
            Update("R_E55", int.MaxValue, EDataFieldType.BINARY);
            Update("R_E60", int.MaxValue, EDataFieldType.BINARY);
            Update("R_E65", int.MaxValue, EDataFieldType.BINARY);
            Update("R_E70", int.MaxValue, EDataFieldType.BINARY);
            Update("R_D25", int.MaxValue, EDataFieldType.BINARY);
            Update("R_D30", int.MaxValue, EDataFieldType.BINARY);
            Update("R_D35", int.MaxValue, EDataFieldType.BINARY);
            Update("R_D40", int.MaxValue, EDataFieldType.BINARY);
            Update("R_D45", int.MaxValue, EDataFieldType.BINARY);
            Update("R_D50", int.MaxValue, EDataFieldType.BINARY);
            Update("R_D55", int.MaxValue, EDataFieldType.BINARY);
            Update("R_D60", int.MaxValue, EDataFieldType.BINARY);
            Update("R_D65", int.MaxValue, EDataFieldType.BINARY);
            Update("R_D70", int.MaxValue, EDataFieldType.BINARY);
            // R_ui16DeviceConfiguration gets 268435708 and R_ud32WheelRatio gets 268435709. These
            // are the last entries with recurring numbers before the calibration blocks, which use
            // only int.MaxValue.
            Update("R_ui16DeviceConfiguration", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ud32WheelRatio", 268435709, EDataFieldType.INT32BE);
            Update("R_ui8SpecialFlowSensorPropertys", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui16ChecksumDeviceSetupFlash", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_xTempCalibAll", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_xTempCalibPhys", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_xTempCalibSensors", int.MaxValue, EDataFieldType.DOUBLE);
            // Each sensor calibration block starts with a DOUBLE R_x entry, then three R_ui16 Lo
            // entries given SIMPLEREGISTER and two R_ui8 Hi entries given BINARY. Sensor 2 repeats
            // this layout.
            Update("R_xTempCalibSensor1", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui16CiLo1", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16DiLo1", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16EiLo1", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8CiHi1", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8DiHi1", int.MaxValue, EDataFieldType.BINARY);
            Update("R_xTempCalibSensor2", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui16CiLo2", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16DiLo2", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16EiLo2", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8CiHi2", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8DiHi2", int.MaxValue, EDataFieldType.BINARY);
            // R_xTempCalibTempComp gets SIMPLEREGISTER. The two R_ui8Tk entries after it get
            // BINARY.
            Update("R_xTempCalibTempComp", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8TkOffset", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8TkSteilheit", int.MaxValue, EDataFieldType.BINARY);
            Update("R_xTempDokuSensors", int.MaxValue, EDataFieldType.DOUBLE);
            // Each documentation sensor entry gets SEVENBYTES and is followed by a mix of R_si16
            // entries, given INT16BE, and R_si8 entries, given INT32TE. The two sensors do not
            // list the same names in the same order.
            Update("R_xTempDokuSensor1", int.MaxValue, EDataFieldType.SEVENBYTES);
            Update("R_si16DeltaR01", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si8DriftM1", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8DriftM2", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si16DeltaA1", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si8DriftA3", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si16DeltaB1", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si8DriftMM1_5", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8DriftMM2_5", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_xTempDokuSensor2", int.MaxValue, EDataFieldType.SEVENBYTES);
            Update("R_si16DeltaR02", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si8DriftMA3_5", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si16DeltaA2", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si8DriftMM1_55", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8DriftMM2_55", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si16DeltaB2", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si8DriftMA3_55", int.MaxValue, EDataFieldType.INT32TE);
            // R_xTempDokuOffsets gets OCTETSTRING, and its two R_si16 offsets get INT16BE.
            Update("R_xTempDokuOffsets", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_si16TempOffset1", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_si16TempOffset2", int.MaxValue, EDataFieldType.INT16BE);
            Update("R_xFlowCalibrationAll", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_xFlowCalibration", int.MaxValue, EDataFieldType.DOUBLE);
            // R_QK0_BL28 gets DOUBLE. The ten entries from R_ui16QK0 to R_ui16QK9 and the Qhi,
            // Qlo, Vnorm and Qnorm entries after it get SIMPLEREGISTER.
            Update("R_QK0_BL28", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui16QK0", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16QK1", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16QK2", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16QK3", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16QK4", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16QK5", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16QK6", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16QK7", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16QK8", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16QK9", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16Qhi", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16Qlo", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16Vnorm", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16Qnorm", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_xFlowTempCalibration", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui16TkTemplo", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16TkTemphi", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            // The Alpha/Betha pairs run from QK0 to QK9 and then end with a Shift pair, giving
            // twenty-two R_si8 entries, each passed INT32TE.
            Update("R_si8TkQK0Alpha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK0Betha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK1Alpha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK1Betha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK2Alpha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK2Betha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK3Alpha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK3Betha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK4Alpha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK4Betha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK5Alpha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK5Betha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK6Alpha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK6Betha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK7Alpha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK7Betha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK8Alpha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK8Betha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK9Alpha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQK9Betha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQShiftAlpha", int.MaxValue, EDataFieldType.INT32TE);
            Update("R_si8TkQShiftBetha", int.MaxValue, EDataFieldType.INT32TE);
            // R_xSifActivityControlValues is followed by six CTL4Val entries and five pulse-limit
            // entries, all given SIMPLEREGISTER and int.MaxValue.
            Update("R_xSifActivityControlValues", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui16SifCTL4ValIdle", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifCTL4ValSlow", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifCTL4ValMidle", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifCTL4ValFast", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifCTL4ValPruef", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifCTL4ValKalib", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifActivityMaxPulses2", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifActivityMaxPulses4", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifActivityMinPulses2", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifActivityMinPulses4", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16SifActivityMinPulses6", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_xArtikelNummerQheat5", 268435710, EDataFieldType.DOUBLE);
            Update("R_ui16ChecksumCalibrationData", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16ChecksumDeviceFlash", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_xDeviceVersionData", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_xDeviceSerialData", int.MaxValue, EDataFieldType.DOUBLE);
            Update("R_ui8SoftwareVer", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8SoftwareRevision", int.MaxValue, EDataFieldType.BINARY);
            // R_xHardwareVersion gets SIMPLEREGISTER and 268435708, while R_ui8HardwareVersion
            // earlier gets BINARY and 268435707. Each name is a separate call.
            Update("R_xSubVersionVersion", 268435710, EDataFieldType.SEVENBYTES);
            Update("R_xHardwareVersion", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui16ManufactureCode", 268435708, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8MBusSoftwareVersion", 268435707, EDataFieldType.BINARY);
            Update("R_ui8NowaToolversion", int.MaxValue, EDataFieldType.BINARY);
            Update("R_DayOfMonthTable", int.MaxValue, EDataFieldType.DOUBLE);
            // R_ui8FunkPara is the last entry given one of the recurring numbers, 268435707. All
            // the entries after it get int.MaxValue.
            Update("R_ui8FunkPara", 268435707, EDataFieldType.BINARY);
            // R_xWbInfoStruct gets SEVENBYTES and is followed by the Wb and Emi entries.
            // R_ui32EmiCommByteCounter gets OCTETSTRING and R_ui16EmiCommErrorCounter gets
            // SIMPLEREGISTER.
            Update("R_xWbInfoStruct", int.MaxValue, EDataFieldType.SEVENBYTES);
            Update("R_ui16EmiCommErrorCounter", int.MaxValue, EDataFieldType.SIMPLEREGISTER);
            Update("R_ui8WbDaysPerSaison", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8WbDays4DelayWbStart", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui32EmiCommByteCounter", int.MaxValue, EDataFieldType.OCTETSTRING);
            Update("R_ui8DaysOfWeekWithoutWB", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8WbStartHor", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8WbStopHor", int.MaxValue, EDataFieldType.BINARY);
            Update("R_ui8WbTransmitPeriode", int.MaxValue, EDataFieldType.BINARY);
            // This is the final call. Once it returns, the method ends without further work, so
            // any new register name has to be added as another Update call inside this method.
            Update("R_ui8RfTelegramCount", int.MaxValue, EDataFieldType.BINARY);
        }
    }
}
