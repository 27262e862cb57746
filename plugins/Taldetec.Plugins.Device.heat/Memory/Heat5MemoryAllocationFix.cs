/*
 * Gives a Heat5 device map its per-variable layout by walking a fixed list of memory-variable
 * names and passing each one a unit code and a raw data-field format through the inherited
 * MemoryAllocation.Update. The class keeps no fields of its own, so whatever these calls change
 * lives in the MemoryAllocation state they write to. UpdateMemoryType is the only member: a
 * straight run of calls with no branches, loops or early exits, so each time it runs it applies
 * every row, top to bottom. Concrete device classes inherit this table unchanged. A subclass that
 * overrides UpdateMemoryType again and does not call base.UpdateMemoryType() skips all of these
 * rows.
 */
namespace Taldetec.Plugins.Device.heat.Memory
{
    using System;
    using Taldetec.Api.Mbus;
    using Taldetec.Plugins.Device.Memory;

    /// <summary>
    /// Abstract base for the Heat5 memory maps. For every named memory variable it sets a meter-bus
    /// unit code and a raw data format by calling MemoryAllocation.Update, so concrete device
    /// classes share a single table.
    /// </summary>
    public abstract class Heat5MemoryAllocationFix : MemoryAllocation
    {
        /// <summary>
        /// Runs one Update per variable name. Each variable name is a literal string key, so
        /// renaming or retyping one entry changes which variable that entry addresses. Odd
        /// spellings are kept exactly as they stand.
        /// </summary>
        protected override void UpdateMemoryType()
        {
            // int.MaxValue is the unit argument for most internal, calibration and diagnostic
            // variables in this table. The other unit arguments are 0x6c, 0x6d and several
            // 0x100000xx values.
            base.Update("R_xAESKey", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // 0x100000fd is also used for the customer location, power, operating-hour and
            // duration entries, so changing the meaning of that code affects all of those rows.
            base.Update("R_xAutorisation", 0x100000fd, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // 0x100000fc covers user ID, password, display mask, maximum temperatures,
            // communication credit and device configuration.
            base.Update("R_ui16UserID", 0x100000fc, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // UserID and UserPassword share the unit code and BCD4Digit, so each holds four BCD
            // digits at two per byte: two bytes and a range of 0000 to 9999. Every call in this
            // method uses base.Update, which C# binds to MemoryAllocation's implementation without
            // virtual dispatch. An override of Update in a derived class therefore never
            // intercepts these rows.
            base.Update("R_ui16UserPassword", 0x100000fc, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // BCD8Digit is the meter-bus 8-digit BCD type and takes four bytes, two digits per
            // byte. For example, 12345678 is stored as the bytes 12 34 56 78.
            base.Update("R_ud32CurrentValueImp1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // The second pulse input mirrors the first, with int.MaxValue (2147483647, the largest
            // int) as the unit argument and BCD8Digit as the format. A count above 99999999 fits
            // in neither current-value entry.
            base.Update("R_ud32CurrentValueImp2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Start of the 15-slot monthly history for pulse input 1. The slots are listed from 15
            // down to 01, and every slot uses unit 0x100000c0 with BCD8Digit.
            base.Update("R_xLastMonthValuesImp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // Each monthly slot is an 8-digit BCD value, so the largest value a slot can hold is
            // 99999999.
            base.Update("R_ud32LastMonthValue15Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Slot keys carry a two-digit, zero-padded index such as 15, 14 or 09. The string is
            // the only thing that ties a row to a variable, so the leading zero on slots 01 to 09
            // has to stay as written.
            base.Update("R_ud32LastMonthValue14Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue13Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue12Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue11Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue10Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Every slot in this run has the same unit and format. Only the index in the key
            // changes from row to row, which makes a mistyped index the likeliest slip when a slot
            // is edited.
            base.Update("R_ud32LastMonthValue09Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue08Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue07Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue06Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Slot 05 of input 1. Like the others, it can hold up to eight BCD digits, so a stored
            // 00012345 reads back as 12345.
            base.Update("R_ud32LastMonthValue05Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue04Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue03Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue02Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Slot 01 closes the input-1 history. The group row plus slots 15 to 01 make sixteen
            // Update calls for this input.
            base.Update("R_ud32LastMonthValue01Imp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Start of the 15-slot monthly history for pulse input 2, listed in the same order as
            // for input 1.
            base.Update("R_xLastMonthValuesImp2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // The input-2 slots carry 0x100000c0, the same unit as the input-1 slots, although the
            // input-2 group row just above carries int.MaxValue. Each row's unit is set
            // independently of its group row.
            base.Update("R_ud32LastMonthValue15Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue14Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue13Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue12Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue11Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue10Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue09Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Slot 08 of input 2. The index comes before the Imp2 suffix, the same position as in
            // the input-1 keys, so the two histories differ only in their last character.
            base.Update("R_ud32LastMonthValue08Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue07Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue06Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue05Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue04Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue03Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValue02Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Slot 01 ends the input-2 history. The two pulse-input histories together hold thirty
            // slot rows, all paired with 0x100000c0 and BCD8Digit.
            base.Update("R_ud32LastMonthValue01Imp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Last cut-off values of both pulse inputs, using the same unit code and format as the
            // monthly slots.
            base.Update("R_ud32LastCutOffValueImp1", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // The input-2 cut-off value matches the input-1 one. Both have the eight-digit range
            // of the monthly slots, so a cut-off reading and a slot reading can hold the same
            // largest value, 99999999.
            base.Update("R_ud32LastCutOffValueImp2", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // 0x6c is the meter-bus VIF for a date (type G), which is a 16-bit value. That is why
            // each date variable here is paired with the two-byte BCD4Digit format.
            base.Update("R_ui16CutOffDate", 0x6c, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The display-level mask parameter takes 0x100000fc, like the user credentials, while
            // the idle mask on the next line keeps int.MaxValue. Both are four-digit BCD, so they
            // differ only in the unit argument.
            base.Update("R_ui16DispLevelMaskPara", 0x100000fc, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16DispIdleMask", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The two pulse-input serial numbers use BCD6Digit, which takes three bytes and holds
            // up to 999999.
            base.Update("R_ud32SerialnumberImp1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // The input-2 serial number matches input 1's six-digit format. 123456 fits in the
            // three bytes, but a seven-digit number such as 1234567 would need a wider format.
            base.Update("R_ud32SerialnumberImp2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // The customer location takes the full eight BCD digits under 0x100000fd, two digits
            // more than the pulse-input serial numbers above it.
            base.Update("R_ud32CustomerLocation", 0x100000fd, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // DeviceSetup is the first BCD1Digit row in the table. It is one of only two rows with
            // unit 0x100000fb; the other is R_ud8SolRatio a few lines below.
            base.Update("R_ui8DeviceSetup", 0x100000fb, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The four bus-address rows (Heat, Cold, Imp1, Imp2) all pair int.MaxValue with
            // BCD1Digit. They are set up identically, so a change meant for one address usually
            // has to be repeated for the other three.
            base.Update("R_ui8BusAddressHeat", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8BusAddressCold", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8BusAddressImp1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8BusAddressImp2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // This is the only entry with unit code 0x100000fb and an unsigned 8-bit format. The
            // value is read as plain binary, not BCD.
            base.Update("R_ud8SolRatio", 0x100000fb, MbusDataInformationField.EDataFieldType.UnsignedInteger8Bit);
            // The display timeout and the two idle timeouts are three consecutive BCD1Digit rows,
            // all with the int.MaxValue unit argument.
            base.Update("R_ui8DispTimeout", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IdleTimeoutBlank", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IdleTimeoutDraw", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // VolUnit1 and VolUnit2 are keyed per input. R_ui8CVolUnitHeatCool and
            // R_ui8CVolUnitHeatCoolpr further down are separate keys with their own rows.
            base.Update("R_ui8VolUnit1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8VolUnit2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The two medium rows use the same settings as the volume units above them.
            // R_ui8MediumHeat and R_ui8MediumCold come much later, with identical unit and format.
            base.Update("R_ui8MediumImp1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8MediumImp2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The Byte format is used for the ratio of each pulse input.
            base.Update("R_xRatioImp1", int.MaxValue, MbusDataInformationField.EDataFieldType.Byte);
            // Byte appears as a format on four rows in this table: the two ratio rows,
            // R_xMaxHeatFlow and R_xEmiDate.
            base.Update("R_xRatioImp2", int.MaxValue, MbusDataInformationField.EDataFieldType.Byte);
            // Integer32Bit is a signed four-byte binary value, so this entry is read without BCD
            // decoding.
            base.Update("R_xQuarzCalibAll", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            // The four correction rows after the quartz calibration group (XStaticKorr, CXKorrHi,
            // CXKorrLo, OffsetXKorr) each use BCD1Digit with int.MaxValue, unlike the signed
            // 32-bit group row above them.
            base.Update("R_ui8XStaticKorr", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CXKorrHi", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CXKorrLo", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8OffsetXKorr", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // Heat energy is held in several parts (Rest, Low and High), and each part has its own
            // format. Every part must keep the format shown, or the split value is read
            // incorrectly.
            base.Update("R_xEnergyValueHeat", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // The Rest part holds six BCD digits, 0 to 999999, across three bytes. It is the only
            // heat energy part besides High that reaches six digits.
            base.Update("R_ui32EnergyValueHeatRest", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // Low is the only four-digit part of the heat energy split. A Low value above 9999
            // cannot be represented in this part.
            base.Update("R_ud16EnergyValueHeatLow", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // High uses the same six-digit format as Rest, so both span three bytes and top out at
            // 999999.
            base.Update("R_ud32EnergyValueHeatHigh", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // Cooling energy uses the same part layout and formats as heat energy.
            base.Update("R_xEnergyValueCold", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // The cooling Rest part uses the six-digit format of the heat Rest part.
            base.Update("R_ui32EnergyValueColdRest", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_ud16EnergyValueColdLow", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The four cooling energy rows must stay in step with the four heat energy rows. The
            // shared layout holds only while each Rest, Low and High row keeps the same format as
            // its heat counterpart.
            base.Update("R_ud32EnergyValueColdHigh", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // Cumulative cooling volume is split into parts in the same way. Its Rest part is
            // four-digit, while the energy Rest parts are six-digit.
            base.Update("R_xCumVolumeCold", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // A four-digit Rest part tops out at 9999, while an energy Rest part reaches 999999.
            // This is the one format difference between the volume split and the energy split.
            base.Update("R_ui16CumVolumeColdRest", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud16CumVolumeColdLow", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The cooling volume High part matches the energy High parts: six digits, 0 to 999999.
            base.Update("R_ud32CumVolumeColdHigh", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // Cumulative heat volume uses the same layout as cooling volume.
            base.Update("R_xCumVolumeHeat", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // The heat volume Rest part has four digits, like the cooling volume Rest part above.
            base.Update("R_ui16CumVolumeHeatRest", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud16CumVolumeHeatLow", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The heat volume High part is six-digit BCD, completing the four-row pattern shared
            // with cooling volume.
            base.Update("R_ud32CumVolumeHeatHigh", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // LastCutOffVolumeHeatHigh has only a High part here, with no group, Rest or Low row.
            // Its format is the six digits of R_ud32CumVolumeHeatHigh just above.
            base.Update("R_ud32LastCutOffVolumeHeatHigh", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // Cut-off and month-end dates use the same date unit code 0x6c with BCD4Digit.
            base.Update("R_ui16DateLastCutOff", 0x6c, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The month-end date and the cut-off date before it both take four BCD digits under
            // 0x6c.
            base.Update("R_ui16DateLastMonthend", 0x6c, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Start of the 15-slot monthly heat history, listed from 15 down to 01.
            base.Update("R_xLastMonthValuesHeat", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // Heat slot keys place the index after "Heat" (LastMonthValueHeat15), where the
            // pulse-input keys place it before the input suffix (LastMonthValue15Imp1). A search
            // pattern written for one history will not match the other.
            base.Update("R_ud32LastMonthValueHeat15", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat14", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat13", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat12", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat11", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat10", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat09", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Heat slot 08. Like every heat slot, it holds at most 99999999.
            base.Update("R_ud32LastMonthValueHeat08", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat07", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat06", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat05", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat04", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat03", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueHeat02", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Heat slot 01 ends the run. The heat group row carries int.MaxValue, while all
            // fifteen heat slots carry 0x100000c0.
            base.Update("R_ud32LastMonthValueHeat01", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Start of the 15-slot monthly cooling history. Here the group entry itself also
            // carries unit code 0x100000c0.
            base.Update("R_xLastMonthValuesCold", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // Cold slot keys follow the heat naming, with the index at the end of the key.
            base.Update("R_ud32LastMonthValueCold15", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold14", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold13", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold12", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold11", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold10", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold09", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Cold slot 08, with the same unit and format as the matching heat slot.
            base.Update("R_ud32LastMonthValueCold08", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold07", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold06", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold05", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold04", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold03", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastMonthValueCold02", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Cold slot 01 ends the cooling history. Here the group row and all fifteen slots
            // share 0x100000c0, so all sixteen cooling rows have one unit.
            base.Update("R_ud32LastMonthValueCold01", 0x100000c0, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // The cold and heat cut-off values keep BCD8Digit but carry int.MaxValue, whereas the
            // pulse-input cut-off values earlier carry 0x100000c0.
            base.Update("R_ud32LastCutOffValueCold", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ud32LastCutOffValueHeat", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Power appears as two entries under the same unit code. One is six-digit and the
            // other is eight-digit BCD.
            base.Update("R_ui32EnergyPower", 0x100000fd, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // The six-digit power row ends at 999999 and the eight-digit one at 99999999. Both
            // keys contain EnergyPower and differ only in their ui32 or ud32 prefix, so the prefix
            // alone decides which row is set.
            base.Update("R_ud32EnergyPower", 0x100000fd, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Each temperature (flow, return and difference) has three entries: a 32-bit, a
            // high-resolution 8-bit and a 16-bit form. Each form carries its own format.
            base.Update("R_ud32FlowTemperature", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // The HiRes flow temperature row sits between the six-digit 32-bit form and the
            // four-digit 16-bit form and uses BCD1Digit.
            base.Update("R_ud8FlowTemperatureHiRes", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ud16FlowTemperature", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Return temperature repeats the flow pattern: six digits, BCD1Digit HiRes, then four
            // digits. The 32-bit key reads ReturnFlowTemperature, while the other two read
            // ReturnTemperature.
            base.Update("R_ud32ReturnFlowTemperature", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_ud8ReturnTemperatureHiRes", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ud16ReturnTemperature", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud32DifferenceTemperature", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // Difference temperature has two HiRes keys, DifferenceTemperatureHiRes and
            // DifferTemperatureHiRes. Both are BCD1Digit rows, and each string is updated on its
            // own.
            base.Update("R_ud8DifferenceTemperatureHiRes", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ud8DifferTemperatureHiRes", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ud16DifferenceTemperature", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The BCD flow row holds 0 to 999999 and has no way to carry a sign.
            base.Update("R_ud32Flow", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // R_si16Flow is a signed 16-bit binary value, unlike the BCD flow entry above it.
            base.Update("R_si16Flow", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            // The maximum operating hour pairs 0x100000fd with eight BCD digits, the same pairing
            // as the duration rows that follow.
            base.Update("R_ud32MaxOperatingHour", 0x100000fd, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // The maximum inlet and outlet temperatures use Integer12Bit, with their dates under
            // 0x6c and their durations under 0x100000fd.
            base.Update("R_ud16MaxInletTemp", 0x100000fc, MbusDataInformationField.EDataFieldType.Integer12Bit);
            // Each maximum forms a triple of value, date and duration. Only the value carries
            // 0x100000fc; the date carries 0x6c and the duration 0x100000fd.
            base.Update("R_ui16MaxInletTempDate", 0x6c, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud32MaxInletTempDuration", 0x100000fd, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // The outlet triple repeats the inlet triple exactly, so an edit to one normally has a
            // matching edit in the other.
            base.Update("R_ud16MaxOutletTemp", 0x100000fc, MbusDataInformationField.EDataFieldType.Integer12Bit);
            base.Update("R_ui16MaxOutletTempDate", 0x6c, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud32MaxOutletTempDuration", 0x100000fd, MbusDataInformationField.EDataFieldType.BCD8Digit);
            // Heat flow has a date and a duration like the temperatures, but its value row,
            // R_xMaxHeatFlow, comes after them. That row uses Byte with 0x100000c0 instead of
            // Integer12Bit with 0x100000fc.
            base.Update("R_ui16MaxHeatFlowDate", 0x6c, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud32MaxHeatFlowDuration", 0x100000fd, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_xMaxHeatFlow", 0x100000c0, MbusDataInformationField.EDataFieldType.Byte);
            // Device status and the two checksum statistics after it are four-digit BCD rows with
            // int.MaxValue.
            base.Update("R_ui16DeviceStatus", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16ChecksumStatisticWater", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16ChecksumStatisticHeatCo", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The system state flag is one more four-digit BCD row, the last before the date/clock
            // block.
            base.Update("R_ui16SystemStateFlag", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // ExtendedReadout is used for composite blocks such as the date/clock structure. It is
            // not used for the individual fields listed after this entry.
            base.Update("R_xDateClock", int.MaxValue, MbusDataInformationField.EDataFieldType.ExtendedReadout);
            // The system ticker sits between the date/clock block and the clock fields as a
            // BCD1Digit row with int.MaxValue.
            base.Update("R_ui8SystemTicker", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // 0x6d is the meter-bus VIF for date and time (type F). It is applied to R_UHR_SEC,
            // R_ui32MBusClock and R_UHR, while the separate second, minute and hour bytes carry
            // int.MaxValue.
            base.Update("R_UHR_SEC", 0x6d, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // The seconds row uses int.MaxValue with BCD1Digit, unlike R_UHR_SEC just above, which
            // uses 0x6d with BCD2Digit.
            base.Update("R_ui8Second", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // R_ui32MBusClock and R_UHR are set up identically: unit 0x6d and six BCD digits each.
            base.Update("R_ui32MBusClock", 0x6d, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_UHR", 0x6d, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // Minute follows the seconds pattern, int.MaxValue with BCD1Digit.
            base.Update("R_ui8Minute", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // Hour completes the three separate time rows. All three keep int.MaxValue, so only
            // the combined clock rows carry the date-time unit.
            base.Update("R_ui8Hour", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The current date uses the date unit 0x6c. The single-byte day and month fields that
            // follow do not.
            base.Update("R_ui16Date", 0x6c, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Day and month match the minute and hour rows and stay apart from the combined
            // R_ui16Date row.
            base.Update("R_ui8Day", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8Month", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The operating-hour counter is six-digit BCD, 0 to 999999. R_ud32MaxOperatingHour
            // above takes eight digits under 0x100000fd.
            base.Update("R_ud32OperatingHourCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // The error dates for the pulse inputs and for heat/cooling use the date unit 0x6c.
            base.Update("R_ui16ErrorDateImp", 0x6c, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The heat/cool error date matches the pulse-input error date, four BCD digits under
            // 0x6c.
            base.Update("R_ui16ErrorDateHeatCool", 0x6c, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The error code and the info code after it are four-digit BCD words with
            // int.MaxValue.
            base.Update("R_ui16ErrorCode", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16InfoCode", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui8InterruptGroupFlags", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The system error counter group is a BCD2Digit row. The watchdog, NMI and lock/unlock
            // counters after it are BCD1Digit rows.
            base.Update("R_xSystemErrorCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui8WatchdogCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8NMICounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // Lock and unlock counters come in three numbered pairs, Group01 to Group03, all with
            // identical settings. Another group would need two more rows in the same pattern.
            base.Update("R_ui8Group01ErrLockCount", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8Group01ErrUnLockCount", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8Group02ErrLockCount", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8Group02ErrUnLockCount", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8Group03ErrLockCount", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8Group03ErrUnLockCount", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The IrDA, emi, Ir and Rf error counters each get one BCD1Digit row. Letter case
            // differs between keys (IrDA here, Irda elsewhere, emi in lower case), and each key
            // has to be written exactly as it appears.
            base.Update("R_ui8IrDALockErrCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8emiStOverErrCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrStOverErrCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8RfLockErrCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8Timer4SetDeviceSeal", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // SystemCycle and SystemCycleCounter are separate keys. R_ui8SystemCycleReference
            // appears much later with the same format.
            base.Update("R_ui8SystemCycle", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8SystemCycleCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TestCycleCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // CalcHandFlags is the last BCD1Digit row before the warning counter block.
            base.Update("R_ui8CalcHandFlags", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The warning counter block is an ExtendedReadout, and each counter in it is read as a
            // single BCD1Digit byte.
            base.Update("R_xWarningCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.ExtendedReadout);
            // Six warning counters follow the block row, one per key suffix (TvBroken, TvShorted,
            // TrBroken, TrShorted, ElecFault, SifRange), all with the same unit and format.
            base.Update("R_ui8WarningCounterTvBroken", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8WarningCounterTvShorted", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8WarningCounterTrBroken", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8WarningCounterTrShorted", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8WarningCounterElecFault", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8WarningCounterSifRange", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The two status fields, one for the pulse inputs and one for heat/cool, are BCD1Digit
            // rows.
            base.Update("R_ui8StatusFieldImp", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8StatusFieldHeatCool", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The user-setup checksum and the software interrupt flags are four-digit BCD words.
            base.Update("R_ui16ChecksumUserSetup", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SoftwareInterruptFlags", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // HeatPulsOutWight and CoolPulsOutWight both take six BCD digits, 0 to 999999. Their
            // key spelling is part of the lookup and has to match exactly.
            base.Update("R_ud32HeatPulsOutWight", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_ud32CoolPulsOutWight", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_ui16TemporaryPassword", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // SifPulsesCurrent is unsigned four-digit BCD, while the three SIF pulse counters
            // right after it are signed binary.
            base.Update("R_ui16SifPulsesCurrent", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The SIF pulse counters are signed 16-bit values, so negative counts are read
            // correctly.
            base.Update("R_si16SifPulsCountFourSecons", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            // A signed 16-bit row spans -32768 to 32767. A raw 0xFFFF reads as -1 here, not as
            // 65535.
            base.Update("R_si16SifPulsCount", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            base.Update("R_si16SifPulsCycle", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            // The random shifter goes back to four-digit BCD and ends the run of signed rows.
            base.Update("R_ui16SifRandomShifter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Each SIF DAC group (MeanValues, StartValues, MaxVar, MinVar) is an Integer32Bit row
            // followed by a channel 0 and a channel 1 row in BCD4Digit. The four groups repeat one
            // three-row shape.
            base.Update("R_xSifDacMeanValues", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            base.Update("R_ui16SifChanel0DacMeanValue", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifChanel1DacMeanValue", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // StartValues repeats the MeanValues shape: a signed 32-bit group row, then two
            // four-digit BCD channel rows.
            base.Update("R_xSifDacStartValues", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            base.Update("R_ui16SifChanel0DacStartValue", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifChanel1DacStartValue", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // MaxVar follows the same three-row shape, with members named Var0 and Var1 instead of
            // Chanel0 and Chanel1.
            base.Update("R_xSifDacMaxVar", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            base.Update("R_ui16SifDacMaxVar0", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifDacMaxVar1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // MinVar completes the four DAC groups, with the same shape and the same member
            // suffixes as MaxVar.
            base.Update("R_xSifDacMinVar", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            base.Update("R_ui16SifDacMinVar0", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifDacMinVar1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // MinMaxCheck is a single four-digit BCD row after the DAC groups.
            base.Update("R_ui16MinMaxCheck", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Three timestamp keys follow with near-identical names: LastVolMeasureTimeStamp,
            // BvLastVolMeasTimeStamp and BvLastVolMeasureTimeStamp. Each is its own string, and
            // all three get BCD4Digit.
            base.Update("R_ui16LastVolMeasureTimeStamp", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16BvLastVolMeasTimeStamp", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16BvLastVolMeasureTimeStamp", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The display buffer rows alternate widths. The buffer and the value buffer take six
            // BCD digits, while the date buffer and the checksum take four.
            base.Update("R_ui32DisplayBuffer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_ui16DispDateBuffer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud32DispValueBuffer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_ud16DispCheckSum", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // EmiCreditsCntLow is four-digit BCD. Its counterpart R_ui8EmiCreditsCntHigh appears
            // further down as a BCD1Digit row.
            base.Update("R_ui16EmiCreditsCntLow", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui32DSxxxx", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_ui16EmiTxPointer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Test energy follows the energy split with a BCD2Digit group row and a six-digit Rest
            // row. It has one six-digit value row in place of separate Low and High parts.
            base.Update("R_xTestEnergy", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui32TestEnergyRest", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_ud32TestEnergy", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // The IrDA structure group opens a run of IrDA rows. Words named ui16 get BCD4Digit
            // and bytes named ui8 get BCD1Digit.
            base.Update("R_xIrdaStructure", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui16IrdaPointerToData", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16IrdaHelpPointer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16IrdaTaskBuffer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16IrdaStatemachine", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16AppSelectionTemporary", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16AppTemporaryTimer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The RAM read address is a four-digit BCD word, and the read length after it is a
            // BCD1Digit row.
            base.Update("R_ui16IrdaRamReadAddress", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui8IrdaRamReadLength", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaChecksum", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui16IrdaStatusFlagsForMBus", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui8IrdaStatusFlags", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaRxTxFirstLengthField", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaPrimaryAddress", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // Four access-number rows, channels Ch0 to Ch3, share identical settings.
            base.Update("R_ui8IrdaAccessNumberCh0", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaAccessNumberCh1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaAccessNumberCh2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaAccessNumberCh3", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The IrDA buffer is a BCD2Digit group row. The four-digit state, TAR, flash counter
            // and temp value rows follow it.
            base.Update("R_xIrdaBuffer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui16IrdaPhysicalLayerState", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16IrdaLastTARValue", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16IrdaFlashCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16IrdaTempValue", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Among the IrDA entries, only the communication credit has a unit code other than
            // int.MaxValue.
            base.Update("R_ui16IrdaCommunicationCredit", 0x100000fc, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The application pointer goes back to int.MaxValue after the one IrDA row with a
            // different unit.
            base.Update("R_ui16IrdaApplicationPointer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The test command and the remaining-time row are four-digit BCD, while the function
            // state and value rows between them are BCD1Digit.
            base.Update("R_ui16TestCommand", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui8TestFunctionStates", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TestFunctionValue", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui16RemainTimne4TestMode", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The five Pr rows here are four-digit BCD words. R_ui8PrImpAuflEn and
            // R_ui8PrImpAuflVol, later on, are separate BCD1Digit rows with related names.
            base.Update("R_ui16PrImpOfLastCycle", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16PrRestImp", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16PrRestImpCycle", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16PrPulsPeriode", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16PrImpAufl", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The grouped quartz-correction counter is a signed 32-bit value.
            base.Update("R_xQuarzKorrCnt", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            // The quartz-correction group is followed by one four-digit row and two BCD1Digit
            // rows.
            base.Update("R_ui16TempXKorrCnt", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui8StaticXKorrCnt", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8XKorrFlags", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // CalcTempsDivisor and CalcTempsOffest are four-digit BCD rows, and both keys are used
            // exactly as spelled.
            base.Update("R_ui16CalcTempsDivisor", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16CalcTempsOffest", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // These ui16 flow and return temperatures are separate keys from R_ud16FlowTemperature
            // and R_ud16ReturnTemperature above. They differ only in the ui or ud prefix, and both
            // sets use BCD4Digit.
            base.Update("R_ui16FlowTemperature", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16ReturnTemperature", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The limited flow and return temperatures use the same four-digit format as the
            // unlimited ones just above.
            base.Update("R_ui16FlowTemperatureLimited", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16ReturnTemperatureLimited", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The two test temperatures are signed 32-bit binary, -2147483648 to 2147483647, so
            // they can hold negative values, unlike the BCD temperature rows around them.
            base.Update("R_si32TestFlowTemperature", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            base.Update("R_si32TestReturnTemperature", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            // CapturedValue is a single four-digit BCD row.
            base.Update("R_ui16CapturedValue", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The TempMeasTimes group is BCD2Digit. It is followed by two reference readings and
            // two T readings, each four-digit BCD.
            base.Update("R_xTempMeasTimes", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui16TempMeasRef1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16TempMeasRef2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16TempMeasT1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16TempMeasT2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // FlowSensorTempNOWA is another four-digit BCD row with int.MaxValue.
            base.Update("R_ui16FlowSensorTempNOWA", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The test volume block is an ExtendedReadout row, while R_xTestEnergy earlier is
            // BCD2Digit. The test volume Rest part is four-digit, like the cumulative volume Rest
            // parts.
            base.Update("R_xTestVolume", int.MaxValue, MbusDataInformationField.EDataFieldType.ExtendedReadout);
            base.Update("R_ui16TestVolumeRest", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud32TestVolume", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // WheelImps4Test and KValueXTempDif are signed 32-bit binary rows. A raw 0xFFFFFFFE
            // reads as -2.
            base.Update("R_si32WheelImps4Test", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            base.Update("R_si32KValueXTempDif", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            base.Update("R_ui8SystemTimeCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The three Shift rows pair by name with the three maximum triples above (inlet,
            // outlet, heat flow) and all use BCD1Digit.
            base.Update("R_ui8MaxInletTempShift", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8MaxOutletTempShift", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8MaxHeatFlowShift", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8SaveBufferState", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8FunkPara", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The Wb info block is ExtendedReadout. The six Wb-named rows after it, from
            // WbDaysPerSaison to WbTransmitPeriode, all use BCD1Digit.
            base.Update("R_xWbInfoStruct", int.MaxValue, MbusDataInformationField.EDataFieldType.ExtendedReadout);
            base.Update("R_ui8WbDaysPerSaison", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8WbDays4DelayWbStart", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8DaysOfWeekWithoutWB", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8WbStartHor", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8WbStopHor", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8WbTransmitPeriode", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // PulseWaerme and PulseKaelte are BCD1Digit rows with identical settings.
            base.Update("R_ui8PulseWaerme", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8PulseKaelte", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The L and H TauchHuelseKorrNr rows are two BCD1Digit rows that differ only in their
            // last letter.
            base.Update("R_ui8TauchHuelseKorrNrL", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TauchHuelseKorrNrH", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The LCD buffer is a BCD2Digit group row, followed by four SIF state rows in
            // BCD1Digit.
            base.Update("R_xLCDBuffer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui8SifStaticCalibState", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8SifFlags", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8SifActivityState", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8SifActivityTimer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The signed 8-bit formats (Integer8Bit) here and in the E/D and Tk tables keep
            // negative values.
            base.Update("R_si8SifTestdShifter", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            // TimeStampHCnt and NowaTestLevel return to BCD1Digit after the signed shifter row.
            base.Update("R_ui8TimeStampHCnt", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8NowaTestLevel", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The display rows from DispBlinkTimer to DispEditStep form a run of seven BCD1Digit
            // rows.
            base.Update("R_ui8DispBlinkTimer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8DispTimer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8DispFlags", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8DispInterpreterSteps", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8DispLevel", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8DispStep", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8DispEditStep", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // EmiCreditsCntHigh holds the high part of the credit count whose low part,
            // R_ui16EmiCreditsCntLow, is four-digit BCD.
            base.Update("R_ui8EmiCreditsCntHigh", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8EmiStatus", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8EmiState", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8RxState", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TxState", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // R_xEmiDate uses Byte among the BCD1Digit Emi rows and sits between TxState and
            // EmiRxPointer.
            base.Update("R_xEmiDate", int.MaxValue, MbusDataInformationField.EDataFieldType.Byte);
            base.Update("R_ui8EmiRxPointer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8EmiFlags", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8EmiErrorMessage", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The rest values of both pulse inputs are BCD1Digit rows, while the current values of
            // those inputs use BCD8Digit.
            base.Update("R_ud8RestValueImp1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ud8RestValueImp2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaTransmitByte", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaTransmitCount", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaTransmitBytesToSend", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // PhysicalLayerStatusByte and PhysLayerStatusByte are two distinct keys with identical
            // settings, so each must be spelled as written.
            base.Update("R_ui8IrdaPhysicalLayerStatusByte", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaPhysLayerStatusByte", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaBitcount", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The session timeout is signed 8-bit, -128 to 127. A raw 0x80 reads as -128, not 128.
            base.Update("R_si8IrdaSessionTimeout", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_ui8IrdaReceiveTransmitByte", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8PhysicalLayerReceiveByte", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8PhysicalLayerTransmitByte", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8DataLinkStatus", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrdaSavedRxLengthField", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8AddressedDeviceIndex", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8IrDAKeyReadTimer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The Pr test state and the PrPruefpulseFlags row are BCD1Digit rows.
            base.Update("R_ui8PrTestState", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8PrPruefpulseFlags", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TestModeTimeoutCounter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // RfTelegramCount and the measure-state rows after it are BCD1Digit rows with
            // int.MaxValue.
            base.Update("R_ui8RfTelegramCount", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8SingleMeasureState", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8GlobalMeasureState", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TepmMessStatus", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The TastePhysicalLayer group is Integer32Bit, while its six Ta rows (TaState,
            // TaStateV, TaTimer, TaTimerV, TaStateH, TaTimerH) are BCD1Digit.
            base.Update("R_xTastePhysicalLayer", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            base.Update("R_ui8TaState", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TaStateV", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TaTimer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TaTimerV", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TaStateH", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TaTimerH", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The StateImpAndPinContact group is Integer32Bit. It has four BCD1Digit members: two
            // for the pulse inputs and two for the pin contacts.
            base.Update("R_xStateImpAndPinContact", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            base.Update("R_ui8StateImp1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8StateImp2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8StatePinContactBat", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8StatePinContactPara", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The communication buffer group is followed by nine CRC rows, CRC0 to CRC7 and CRCX,
            // each four-digit BCD.
            base.Update("R_xCommunicationBuffer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui16CRC0", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16CRC1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16CRC2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16CRC3", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16CRC4", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16CRC5", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16CRC6", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16CRC7", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16CRCX", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The RF transmit buffer and the two AES-named groups after it are all BCD2Digit rows
            // with int.MaxValue.
            base.Update("R_xRFTransmitBuffer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_xAESRoundKey", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_xAESHelpMatrix", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // FirstWordInStack is a single four-digit BCD row.
            base.Update("R_ui16FirstWordInStack", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // MBusFabNr and both channel serial numbers are six-digit BCD, so each tops out at
            // 999999.
            base.Update("R_ud32MBusFabNr", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_ud32SerialnumberCh0", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // R_FABNR and R_IDNR are read as 32-bit binary values. The neighbouring serial and
            // production numbers use six-digit BCD.
            base.Update("R_FABNR", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            base.Update("R_IDNR", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            // The channel 1 serial number goes back to BCD6Digit after the two Integer32Bit rows.
            base.Update("R_ud32SerialnumberCh1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_ud32ProductionNumber", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // AlbatrosID is an ExtendedReadout block with int.MaxValue.
            base.Update("R_xAlbatrosID", int.MaxValue, MbusDataInformationField.EDataFieldType.ExtendedReadout);
            // 0x100000fe appears only on the item-code and article-number groups.
            base.Update("R_xDeviceItemCodeNumber", 0x100000fe, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // HardwareVersion here is a BCD1Digit key. R_xHardwareVersion near the end of the
            // table is a different key, with Integer16Bit.
            base.Update("R_ui8HardwareVersion", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ud8ProductionStep", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // R_ud8FailNr and R_ui8FailNr differ only in their prefix. They are updated as two
            // separate keys with identical settings.
            base.Update("R_ud8FailNr", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8FailNr", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui16ChecksumMetrology", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Of the three maximum-duration thresholds, the flow threshold takes six BCD digits,
            // and the flow and return temperature thresholds take four.
            base.Update("R_ud32ThresFlow4MaxDuration", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            base.Update("R_ud16ThresFloTemp4MaxDuration", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud16ThresRetTemp4MaxDuration", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The operating-hour reload value is six-digit BCD, 0 to 999999.
            base.Update("R_ud32MaxOperatHourReloadVal", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD6Digit);
            // The SIF regulation group is BCD2Digit, and its five members (HystP, HystN, Watch,
            // ShiftUp, ShiftDown) are signed 16-bit.
            base.Update("R_xSifRegulationValues", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_si16HystP", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            base.Update("R_si16HystN", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            base.Update("R_si16Watch", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            base.Update("R_si16ShiftUp", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            base.Update("R_si16ShiftDown", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            // The SifDacMittelwert max and min rows are four-digit BCD, like the SIF DAC channel
            // rows earlier.
            base.Update("R_ui16SifDacMittelwertMax", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifDacMittelwertMin", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16DispSignatureProducerKey", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The four threshold rows, DeltaThetaThresHeat, DeltaThetaThresCool,
            // HeatThresholdValue and ColdThresholdValue, are four-digit BCD.
            base.Update("R_ud16DeltaThetaThresHeat", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud16DeltaThetaThresCool", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud16HeatThresholdValue", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ud16ColdThresholdValue", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // PrImpLimitEn and PrImpLimitVol are four-digit BCD words.
            base.Update("R_ui16PrImpLimitEn", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16PrImpLimitVol", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui8MediumHeat", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8MediumCold", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The VIFs group is BCD2Digit, followed by nine BCD1Digit members from VIFColdMeter to
            // VIFPower.
            base.Update("R_xVIFs", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui8VIFColdMeter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8VIFHeatMeter", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8VIFVolume", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8VIFWaterMeter01", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8VIFWaterMeter02", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8VIFTestEnergy", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8VIFTestVolume", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8VIFFlow", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8VIFPower", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // SystemCycleReference matches the other SystemCycle rows in format.
            base.Update("R_ui8SystemCycleReference", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The display unit group is BCD2Digit, followed by twelve BCD1Digit unit rows from
            // CEnUnit1 to CFlowUnit.
            base.Update("R_xDisplayUnit", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui8CEnUnit1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CEnUnit2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CEnUnit3", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CEnUnit4", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CEnUnithr1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CEnUnithr2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CEnUnitpr1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CEnUnitpr2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CVolUnitHeatCool", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CVolUnitHeatCoolpr", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CPowUnit", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8CFlowUnit", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // EmiCreditsBudgetHigh is a BCD1Digit row, like EmiCreditsCntHigh.
            base.Update("R_ui8EmiCreditsBudgetHigh", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The error counter configuration is an ExtendedReadout block. The two PrImpAufl rows
            // after it are BCD1Digit.
            base.Update("R_xErrorCounterConfiguration", int.MaxValue, MbusDataInformationField.EDataFieldType.ExtendedReadout);
            base.Update("R_ui8PrImpAuflEn", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8PrImpAuflVol", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // SolarIndex is a BCD2Digit group row that opens the E and D rows.
            base.Update("R_xSolarIndex", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // The E25 to E70 and D25 to D70 entries form two rows of ten signed 8-bit values, in
            // steps of 5 in the name.
            base.Update("R_E25", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            // As signed 8-bit, a raw 0xF6 reads as -10, and the range is -128 to 127.
            base.Update("R_E30", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_E35", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_E40", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_E45", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_E50", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_E55", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_E60", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_E65", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_E70", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            // The D row starts here and mirrors the E row entry by entry. The suffixes 25 to 70
            // have to stay paired between the two rows when either is edited.
            base.Update("R_D25", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_D30", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_D35", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_D40", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_D45", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_D50", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_D55", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_D60", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_D65", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_D70", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            // Device configuration uses unit 0x100000fc, and wheel ratio uses 0x100000fd with
            // eight-digit BCD.
            base.Update("R_ui16DeviceConfiguration", 0x100000fc, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // WheelRatio is the last 0x100000fd row in the table, with eight BCD digits, 0 to
            // 99999999.
            base.Update("R_ud32WheelRatio", 0x100000fd, MbusDataInformationField.EDataFieldType.BCD8Digit);
            base.Update("R_ui16ChecksumDeviceSetupFlash", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Four calibration group rows in a row are all BCD2Digit: All, Phys, Sensors and
            // Sensor1.
            base.Update("R_xTempCalibAll", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_xTempCalibPhys", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_xTempCalibSensors", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_xTempCalibSensor1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // Each temperature sensor has three 16-bit low words (Ci, Di, Ei) and two 8-bit high
            // bytes (Ci, Di). Sensor 2 repeats the same layout.
            base.Update("R_ui16CiLo1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Each Lo row holds four BCD digits, 0 to 9999. The Hi rows below are BCD1Digit, and
            // Ei has no Hi row.
            base.Update("R_ui16DiLo1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16EiLo1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui8CiHi1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8DiHi1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // Sensor 2's group row uses BCD2Digit, the same format as sensor 1's group row.
            base.Update("R_xTempCalibSensor2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui16CiLo2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16DiLo2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16EiLo2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui8CiHi2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8DiHi2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The TempComp group is Integer16Bit, unlike the BCD2Digit sensor groups, and its two
            // Tk members are BCD1Digit.
            base.Update("R_xTempCalibTempComp", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            base.Update("R_ui8TkOffset", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8TkSteilheit", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // The Doku sensors group is BCD2Digit, while each Doku sensor block below it is
            // ExtendedReadout.
            base.Update("R_xTempDokuSensors", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_xTempDokuSensor1", int.MaxValue, MbusDataInformationField.EDataFieldType.ExtendedReadout);
            // The documentation deltas and temperature offsets are signed 16-bit values, so
            // negative corrections are read correctly.
            base.Update("R_si16DeltaR01", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            base.Update("R_si16DeltaA1", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            base.Update("R_si16DeltaB1", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            // Sensor 2's Doku block repeats sensor 1's: an ExtendedReadout row, then R0, A and B
            // deltas as signed 16-bit.
            base.Update("R_xTempDokuSensor2", int.MaxValue, MbusDataInformationField.EDataFieldType.ExtendedReadout);
            base.Update("R_si16DeltaR02", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            base.Update("R_si16DeltaA2", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            base.Update("R_si16DeltaB2", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            // The offsets group is Integer32Bit, and its two members are signed 16-bit. Two 16-bit
            // values together span 32 bits, the width of the group's format.
            base.Update("R_xTempDokuOffsets", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer32Bit);
            base.Update("R_si16TempOffset1", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            base.Update("R_si16TempOffset2", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            // FlowCalibrationAll and FlowCalibration are consecutive BCD2Digit group rows.
            base.Update("R_xFlowCalibrationAll", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_xFlowCalibration", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // R_QK0_BL28 has no type prefix in its key and uses the BCD2Digit group format.
            base.Update("R_QK0_BL28", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // QK0 to QK9 are ten four-digit BCD flow-calibration points. Each one has a matching
            // signed 8-bit Alpha/Betha pair further down.
            base.Update("R_ui16QK0", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16QK1", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16QK2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16QK3", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16QK4", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16QK5", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16QK6", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16QK7", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16QK8", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // QK9 ends the ten points QK0 to QK9, each holding 0 to 9999.
            base.Update("R_ui16QK9", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Qhi, Qlo, Vnorm and Qnorm are four more four-digit BCD words after the ten QK
            // points.
            base.Update("R_ui16Qhi", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16Qlo", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16Vnorm", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16Qnorm", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The flow-temperature calibration group is BCD2Digit, followed by TkTemplo and
            // TkTemphi as four-digit BCD.
            base.Update("R_xFlowTempCalibration", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui16TkTemplo", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16TkTemphi", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Each QK point n has an Alpha and a Betha entry. QShift ends the list with its own
            // pair.
            base.Update("R_si8TkQK0Alpha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            // Alpha and Betha for one index sit on adjacent rows. As signed 8-bit values, a raw
            // 0x85 reads as -123.
            base.Update("R_si8TkQK0Betha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK1Alpha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK1Betha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK2Alpha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK2Betha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK3Alpha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK3Betha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK4Alpha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK4Betha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK5Alpha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            // The index-5 pair keeps the Alpha-then-Betha order used for every QK index.
            base.Update("R_si8TkQK5Betha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK6Alpha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK6Betha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK7Alpha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK7Betha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK8Alpha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK8Betha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK9Alpha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQK9Betha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            // The QShift pair brings this signed block to twenty-two rows: ten QK pairs plus one
            // QShift pair.
            base.Update("R_si8TkQShiftAlpha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            base.Update("R_si8TkQShiftBetha", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer8Bit);
            // The SIF activity control group is BCD2Digit. It is followed by six CTL4Val rows and
            // five activity pulse limits, all four-digit BCD.
            base.Update("R_xSifActivityControlValues", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_ui16SifCTL4ValIdle", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifCTL4ValSlow", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifCTL4ValMidle", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifCTL4ValFast", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifCTL4ValPruef", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifCTL4ValKalib", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // Max pulses exist for the suffixes 2 and 4, and min pulses for 2, 4 and 6. Each
            // suffix is a separate key.
            base.Update("R_ui16SifActivityMaxPulses2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifActivityMaxPulses4", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifActivityMinPulses2", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifActivityMinPulses4", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16SifActivityMinPulses6", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // The article-number group pairs with R_xDeviceItemCodeNumber: both are BCD2Digit
            // group rows under 0x100000fe.
            base.Update("R_xArtikelNummerQheat5", 0x100000fe, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // The calibration-data and device-flash checksums are four-digit BCD rows.
            base.Update("R_ui16ChecksumCalibrationData", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui16ChecksumDeviceFlash", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            // DeviceVersionData and DeviceSerialData are consecutive BCD2Digit group rows.
            base.Update("R_xDeviceVersionData", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            base.Update("R_xDeviceSerialData", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // Software version and software revision are BCD1Digit rows with int.MaxValue.
            base.Update("R_ui8SoftwareVer", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            base.Update("R_ui8SoftwareRevision", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // SubVersionVersion is the last ExtendedReadout row in the table.
            base.Update("R_xSubVersionVersion", int.MaxValue, MbusDataInformationField.EDataFieldType.ExtendedReadout);
            // R_xHardwareVersion is signed 16-bit binary, so a raw 0x8000 reads as -32768. It is
            // separate from the BCD1Digit R_ui8HardwareVersion key.
            base.Update("R_xHardwareVersion", int.MaxValue, MbusDataInformationField.EDataFieldType.Integer16Bit);
            // The manufacture code is four-digit BCD, 0 to 9999.
            base.Update("R_ui16ManufactureCode", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD4Digit);
            base.Update("R_ui8MBusSoftwareVersion", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
            // DayOfMonthTable has no type prefix in its key and uses the BCD2Digit group format.
            base.Update("R_DayOfMonthTable", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD2Digit);
            // This is the final Update. The method has no branches or early returns, so every row
            // above has run by the time this one does, and nothing follows it in the override.
            base.Update("R_ui8NowaToolversion", int.MaxValue, MbusDataInformationField.EDataFieldType.BCD1Digit);
        }
    }
}
