/*
 * Fills a memory allocation table for a water-meter radio module: UpdateMemoryType hands each
 * firmware variable name to the inherited Update together with an integer value and an
 * EDataFieldType, one call per name. Nothing is computed or kept here, since storing and resolving
 * the entries belongs to the MemoryAllocation base. The table is built only when UpdateMemoryType
 * runs, because nothing in this class calls it, and a concrete subclass completes the abstract
 * class. The same few values recur across the table, each with a limited set of field types, so
 * most edits change one argument while keeping the pairing seen in related entries.
 */
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Memory;
using System;

namespace Taldetec.Plugins.Device.module.Memory
{
    /// <summary>
    /// Abstract map that assigns each named firmware variable of the water-meter radio module a
    /// second value and a data-field type. All entries are made in UpdateMemoryType, so a subclass
    /// that overrides it takes over the whole table unless it calls this version.
    /// </summary>
    public abstract class ModuleWaterAMSMemoryAllocationFix : MemoryAllocation
    {
        /// <summary>
        /// Each Update call gives one variable name its value and field type. The name string must
        /// match the firmware symbol exactly, including case and underscores, because the string is
        /// the only key.
        /// </summary>
        protected override void UpdateMemoryType()
        {
            // 268435708 appears throughout with the 16-bit field types, so it changes together
            // with 16-bit entries. An entry that changes width usually needs its value changed
            // too, to match the other entries of the new width.
            base.Update("R_ui16ChecksumDeviceInfo", 268435708, EDataFieldType.NoData16Bit);
            // 268435709 appears with the 32-bit field types, both NoData32Bit and
            // UnsignedInt32Bit.
            base.Update("R_ui32PRODUCTION_NUMBER", 268435709, EDataFieldType.NoData32Bit);
            // 268435710 appears with the 128-bit blocks and with this 24-bit field. A 24-bit entry
            // here therefore does not line up with the 16-bit and 32-bit pattern.
            base.Update("R_ui24PRODUCTION_STATE", 268435710, EDataFieldType.NoData24Bit);
            // 268435707 appears with the single-byte types, both signed and unsigned and with or
            // without data.
            base.Update("R_ud8ProductionStep", 268435707, EDataFieldType.UnsignedInt8Bit);
            // The production step and fail number are UnsignedInt8Bit, while the hardware version
            // byte after them is NoData8Bit under the same 268435707. Changing how one of these is
            // typed means changing only the third argument.
            base.Update("R_ud8FailNr", 268435707, EDataFieldType.UnsignedInt8Bit);
            base.Update("R_ui8HW_VERSION", 268435707, EDataFieldType.NoData8Bit);
            // int.MaxValue is the largest value an int can hold, so it never equals any of the
            // specific values used elsewhere in this table. Many block headers, buffers and
            // internal state bytes carry it.
            base.Update("R_xCLEAR_GAP", int.MaxValue, EDataFieldType.XBlock128Bit);
            // R_ud32FAB_NR has the UnsignedInt32Bit type of the three fabrication-number aliases
            // below, yet it takes int.MaxValue where they take 268435709, so it does not share
            // their pairing.
            base.Update("R_ud32FAB_NR", int.MaxValue, EDataFieldType.UnsignedInt32Bit);
            // These three names are aliases. They share one value and one type, so editing only
            // one of them makes the aliases disagree.
            base.Update("R_ud32MBusFabNr", 268435709, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_FAB_NR", 268435709, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_FABNR", 268435709, EDataFieldType.UnsignedInt32Bit);
            // 268 is used only by these two ID aliases. Together with the 48-bit type, it sets
            // them apart from every other entry.
            base.Update("R_ALBATROS_ID", 268, EDataFieldType.NoData48Bit);
            base.Update("R_xAlbatrosID", 268, EDataFieldType.NoData48Bit);
            // The article-number aliases share 268435710 and XBlock128Bit with
            // R_xArtikelSachNummer and R_xASNNumber further down. Keep all four together when
            // editing.
            base.Update("R_GER_ASN", 268435710, EDataFieldType.XBlock128Bit);
            base.Update("R_xOldASN", 268435710, EDataFieldType.XBlock128Bit);
            // R_ui16DeviceConfiguration uses the same pairing as the checksum word at the top,
            // 268435708 with NoData16Bit, which is the most frequent pairing among 16-bit entries
            // not under int.MaxValue.
            base.Update("R_ui16DeviceConfiguration", 268435708, EDataFieldType.NoData16Bit);
            // The water DRB, VIF and DP bytes take int.MaxValue, whereas the water unit byte and
            // the three flow bytes after it take 268435707. The water and flow groups are
            // therefore not parallel even though their names are.
            base.Update("R_ui8DRBWater", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8VIFWater", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8DPWater", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8UnitWater", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8VIFFlow", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8DPFlow", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8UnitFlow", 268435707, EDataFieldType.NoData8Bit);
            // The tamper configuration, the two sabotage timeouts, the two ErrLumi timeouts and
            // the maximum retry make a run of six NoData8Bit bytes under int.MaxValue. They are
            // typed the same way as R_ui8SaboTimer and R_ui8SaboRetryCnt further down.
            base.Update("R_ui8TamperCFG", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8SaboTimeout1", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8SaboTimeout2", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ErrLumiTimeout1", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ErrLumiTimeout2", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8MaxSaboRetry", int.MaxValue, EDataFieldType.NoData8Bit);
            // This is one of only four UnsignedInt16Bit entries. The others are
            // R_ud16LeakageVolumeLimit and the two checksum words near the water history, and
            // unlike those three it is under int.MaxValue rather than 268435708.
            base.Update("R_ud16TlgVersionParameters", int.MaxValue, EDataFieldType.UnsignedInt16Bit);
            // 268435462 is given only to the manufacturer-code words, including
            // R_ui16RfConformManufacturerCode. Keep it consistent across all three.
            base.Update("R_ui16ManufacturerCode", 268435462, EDataFieldType.NoData16Bit);
            // The AMR soft-address manufacturer code is the one manufacturer-code word left under
            // int.MaxValue, so it is outside the 268435462 pairing.
            base.Update("R_ui16AMRManufCodeSoftAdr", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16OMSManufacturerCode", 268435462, EDataFieldType.NoData16Bit);
            // The article number appears both as one 128-bit block and as the ASN blocks below.
            // Those blocks are 12 bytes of 8 bits, then one 16-bit part and one 32-bit part, which
            // totals 12 + 2 + 4 = 18 bytes.
            base.Update("R_xArtikelSachNummer", 268435710, EDataFieldType.XBlock128Bit);
            base.Update("R_xASNNumber", 268435710, EDataFieldType.XBlock128Bit);
            // The fourteen ASN blocks are listed from 14 down to 01, the same descending order as
            // the month and day histories, and a new block keeps that order.
            base.Update("R_xASNBlock14", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xASNBlock13", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xASNBlock12", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xASNBlock11", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xASNBlock10", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xASNBlock09", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xASNBlock08", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xASNBlock07", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xASNBlock06", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xASNBlock05", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xASNBlock04", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xASNBlock03", int.MaxValue, EDataFieldType.NoData8Bit);
            // Blocks 02 and 01 are wider than the rest, so the ASN parts are not uniform in size.
            base.Update("R_xASNBlock02", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_xASNBlock01", int.MaxValue, EDataFieldType.NoData32Bit);
            base.Update("R_ui8RfFamilySymbol", int.MaxValue, EDataFieldType.NoData8Bit);
            // R_xErrorLimit heads the limit bytes the way R_xErrorCount heads the count bytes.
            // Both headers are XBlock128Bit under int.MaxValue, while nearly all of their bytes
            // carry 268435707.
            base.Update("R_xErrorLimit", int.MaxValue, EDataFieldType.XBlock128Bit);
            // The ERRORLIMIT bytes mirror the ERRORCOUNT bytes further down name for name. An
            // error type added to one list needs its partner in the other.
            base.Update("R_ui8ERRORLIMIT_NEGATIV_FLOW", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_TEMP_OUTOF_RANGE", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_LOWPOWER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_IN_HARDWARE", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_STORED_ERROR", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_AIR_IN_FLOWSENSOR", 268435707, EDataFieldType.NoData8Bit);
            // The sensor names come in broken and shorted pairs, first FSENSOR, then RSENSOR, and
            // the same four names appear in the same order in the ERRORCOUNT list.
            base.Update("R_ui8ERRORLIMIT_FSENSOR_BROKEN", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_FSENSOR_SHORTED", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_RSENSOR_BROKEN", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_RSENSOR_SHORTED", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_4WIRE_WRONG_CONNECT", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_OPTO_CREDITS_EMPTY", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_MBUS_CREDITS_EMPTY", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_FLOW_OUTOF_RANGE", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_CURRENT_SERV_UNCERTAIN", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_INIT", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_RAM", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_ROM", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_NOT_INITIALIZED", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_VSENSOR", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_TMEASURE", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_SCANIF", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_MODUL", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_ARITHMETIC", 268435707, EDataFieldType.NoData8Bit);
            // From NEGATIV_FLOW to ELECTROMAGNETIC_DISTURBATION, the limit list holds 31 names,
            // and the ERRORCOUNT list holds the same 31 in the same order.
            base.Update("R_ui8ERRORLIMIT_LC1", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_LC2", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_LC3", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_SCANIF_RANGE", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_SABOTAGECONTACT", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORLIMIT_MAGNETIC_MANIPULATION", 268435707, EDataFieldType.NoData8Bit);
            // This last limit, and its ERRORCOUNT partner, use int.MaxValue, unlike every other
            // entry in both lists, which uses 268435707.
            base.Update("R_ui8ERRORLIMIT_ELECTROMAGNETIC_DISTURBATION", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_lwXTAL_FREQUENCY", int.MaxValue, EDataFieldType.NoData32Bit);
            // The radio-init entries form two sets, S1 then C1T1, and each set has a 128-bit
            // block, a signed offset word and a second 128-bit block in that order, all under
            // int.MaxValue.
            base.Update("R_xRadioInit_S1_mode", int.MaxValue, EDataFieldType.XBlock128Bit);
            // The crystal offsets are SignedInt16Bit because a ppm offset can be negative. For
            // example, -12 is stored as 0xFFF4.
            base.Update("R_si16XtalOffsetPpmS1", int.MaxValue, EDataFieldType.SignedInt16Bit);
            base.Update("R_xRadioInit_S1_mode_2", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xRadioInit_C1T1_mode", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_si16XtalOffsetPpmC1T1", int.MaxValue, EDataFieldType.SignedInt16Bit);
            base.Update("R_xRadioInit_C1T1_mode_2", int.MaxValue, EDataFieldType.XBlock128Bit);
            // PA level and load capacity are 32-bit raw fields, while R_ui8TestPALevel further
            // down is a single byte under its own name.
            base.Update("R_xPALevel", int.MaxValue, EDataFieldType.NoData32Bit);
            base.Update("R_xLoadCapacity", int.MaxValue, EDataFieldType.NoData32Bit);
            base.Update("R_PKT_C1_Init", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xMode4Profile", int.MaxValue, EDataFieldType.XBlock128Bit);
            // Unlike the other packet init entries, which are 128-bit blocks, the S1, S1m and T1
            // entries are 24-bit.
            base.Update("R_PKT_S1_Init", int.MaxValue, EDataFieldType.NoData24Bit);
            base.Update("R_PKT_S1m_Init", int.MaxValue, EDataFieldType.NoData24Bit);
            base.Update("R_PKT_T1_Init", int.MaxValue, EDataFieldType.NoData24Bit);
            // R_ui16AESConfiguration and R_ui16OMSTransmitPeriode carry 268435708, but the timeout
            // block between them carries int.MaxValue. Placement in this list therefore does not
            // imply a shared value.
            base.Update("R_ui16AESConfiguration", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_xTimeouts4SpiritDrive", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ui16OMSTransmitPeriode", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui8TestPALevel", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RfS1ServiceConfiguration", int.MaxValue, EDataFieldType.NoData8Bit);
            // The five Rf bytes from R_ui8RfAESMode to R_ui8RfFineTimingMasks all take 268435707,
            // while the test PA level and S1 service configuration bytes just above take
            // int.MaxValue.
            base.Update("R_ui8RfAESMode", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RfLaengenanpassung4AMR", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RfLaengenanpassung4OMS", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RfManufacturerConfiguration", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RfFineTimingMasks", 268435707, EDataFieldType.NoData8Bit);
            // The TSM entries are split across two table headers. R_TsmTable is followed by
            // TSM0–14, and R_XTsmTable by TSM15–23. TSM24 sits separately among the hysteresis
            // values.
            base.Update("R_TsmTable", int.MaxValue, EDataFieldType.XBlock128Bit);
            // R_TSM0 to R_TSM14 are fifteen NoData16Bit words under int.MaxValue. With the nine
            // after R_XTsmTable and R_TSM24, the table holds 25 TSM words.
            base.Update("R_TSM0", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM1", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM2", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM3", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM4", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM5", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM6", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM7", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM8", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM9", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM10", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM11", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM12", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM13", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM14", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_XTsmTable", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_TSM15", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM16", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM17", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM18", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM19", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM20", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM21", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM22", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_TSM23", int.MaxValue, EDataFieldType.NoData16Bit);
            // R_s_EsiCtrlParams and R_xEsiRegulationValues are two 128-bit headers in a row, and
            // R_s_instEsiCtrl further down has the same pairing under a different name.
            base.Update("R_s_EsiCtrlParams", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xEsiRegulationValues", int.MaxValue, EDataFieldType.XBlock128Bit);
            // The hysteresis, watch and shift values are signed 16-bit, so negative settings are
            // allowed. The DAC limits that follow are unsigned words.
            base.Update("R_si16HystP", int.MaxValue, EDataFieldType.SignedInt16Bit);
            // R_TSM24 stands between R_si16HystP and R_si16HystN, yet it is NoData16Bit like the
            // other TSM words, not SignedInt16Bit like its neighbours.
            base.Update("R_TSM24", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_si16HystN", int.MaxValue, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16Watch", int.MaxValue, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16ShiftUp", int.MaxValue, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16ShiftDown", int.MaxValue, EDataFieldType.SignedInt16Bit);
            // R_ui16EsiDacMittelwertMax, R_ui16EsiDacMittelwertMin and
            // R_ui16EsiDacStartwertRecommanded have the same NoData16Bit and int.MaxValue pairing
            // as the per-channel DAC words later on.
            base.Update("R_ui16EsiDacMittelwertMax", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacMittelwertMin", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacStartwertRecommanded", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_xActivityControlValues", int.MaxValue, EDataFieldType.XBlock128Bit);
            // The clock divider header is followed by IDLE, FAST and KALIB words, and all four
            // entries use int.MaxValue, so no divider entry carries 268435708.
            base.Update("R_aTsmClkDividerValues", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ui16TsmClkDividerValues_IDLE", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16TsmClkDividerValues_FAST", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16TsmClkDividerValues_KALIB", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiActivityTimeout", int.MaxValue, EDataFieldType.NoData16Bit);
            // R_PsmTable is followed by ESI timing bytes rather than numbered entries, so unlike
            // R_TsmTable this header stands alone here.
            base.Update("R_PsmTable", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ui8EsiTsmSettleLumiDuration", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8EsiTsmActiveLumiDuration", int.MaxValue, EDataFieldType.NoData8Bit);
            // Of the three crystal correction words around the mid temperature, only
            // R_si16MidTemp4CrystallCorrection is signed, and the higher and lower words are
            // NoData16Bit.
            base.Update("R_ui16HigherTempCrystallCorrection", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16LowerTempCrystallCorrection", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_si16MidTemp4CrystallCorrection", int.MaxValue, EDataFieldType.SignedInt16Bit);
            // The static crystal correction is a signed single byte, which limits it to -128 to
            // 127.
            base.Update("R_si8StaticCrystalCorrection", int.MaxValue, EDataFieldType.SignedInt8Bit);
            // The three R_ui32Ene_IR words are raw 32-bit fields under int.MaxValue, and the
            // config words after them carry only the numbers 2, 3 and 6.
            base.Update("R_ui32Ene_IR_Pon", int.MaxValue, EDataFieldType.NoData32Bit);
            base.Update("R_ui32Ene_IR", int.MaxValue, EDataFieldType.NoData32Bit);
            base.Update("R_ui32Ene_IR_Emergency", int.MaxValue, EDataFieldType.NoData32Bit);
            base.Update("R_ui16CONFIG_WORD_OF_DEVICE2", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16CONFIG_WORD_OF_DEVICE3", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16CONFIG_WORD_OF_DEVICE6", int.MaxValue, EDataFieldType.NoData16Bit);
            // Under this header, the AMR and OMS words pair up for gap, first start distance and T
            // distance, with a monthly distance only for AMR. The counts after them follow the
            // same shape, with instance and asynchronous counts for both and a monthly count only
            // for AMR.
            base.Update("R_xRfAsynAndChargeTimes", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ui16AMRGapAsynTLG", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16OMSGapAsynTLG", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16AMRSyn1stStartDistance", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16OMSSyn1stStartDistance", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16AMRAsynTDistance", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16OMSAsynTDistance", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16AMRAsynMonTDistance", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui8AMRNrOfInst", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSNrOfInst", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8AMRNrOfAsyn", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSNrOfAsyn", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8AMRNrOfAsynMon", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui16Timeout4VQuiet", int.MaxValue, EDataFieldType.NoData16Bit);
            // Both offsets use the NoData32_11Bit type rather than a plain 16-bit type, even
            // though their names carry ui16.
            base.Update("R_ui16SOffset", int.MaxValue, EDataFieldType.NoData32_11Bit);
            base.Update("R_ui16ASOffset", int.MaxValue, EDataFieldType.NoData32_11Bit);
            // The PA ramp step widths follow the S1 and C1T1 split of the radio-init blocks, with
            // one NoData8Bit byte each under int.MaxValue.
            base.Update("R_ui8_S1_mode_PARampStepWidth", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8_C1T1_mode_PARampStepWidth", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui16CPU_DeviceID", 268435708, EDataFieldType.NoData16Bit);
            // The low and high ID bytes overlap in name with R_ui16CPU_DeviceID. The word uses
            // 268435708, while the two bytes use int.MaxValue.
            base.Update("R_ui8CPU_DeviceIDlo", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8CPU_DeviceIDhi", int.MaxValue, EDataFieldType.NoData8Bit);
            // The hardware and firmware revision bytes are under 268435707, like the version bytes
            // at the end of the table, while the die record and lot/wafer entries after them use
            // int.MaxValue.
            base.Update("R_ui8CPU_HardwareRevision", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8CPU_FirmwareRevision", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_xUniqueDieRecord", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ui32LotWaferID", int.MaxValue, EDataFieldType.NoData32Bit);
            base.Update("R_ui16DieXposition", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16DieYposition", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_xRandomNumberSeed", int.MaxValue, EDataFieldType.XBlock128Bit);
            // Among the test entries, the command word, the function state and value bytes and the
            // timeout counter carry 268435708 or 268435707. The last command, return value and
            // answer length use int.MaxValue.
            base.Update("R_ui16TestCommand", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui8TestFunctionStates", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8TestFunctionValue", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui16LastTestCommand", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui8TestModeTimeoutCounter", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_e_TestFunction_Retval", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8_TestCommandAnswerLen", int.MaxValue, EDataFieldType.NoData8Bit);
            // The date and clock group is keyed by 109 for time-bearing fields and 108 for date
            // words. Both appear only on date and time entries in this table.
            base.Update("R_xDateClockSecTimeZone", int.MaxValue, EDataFieldType.NoData48Bit);
            // The time zone is a signed byte, so zones west of the reference can be stored as
            // negative values.
            base.Update("R_si8TimeZone", 268435707, EDataFieldType.SignedInt8Bit);
            // R_xDateClockSec and R_UHR_SEC are aliases, as are R_xDateClock, R_xMBusClock and
            // R_UHR. Each alias group shares the same value and type.
            base.Update("R_xDateClockSec", 109, EDataFieldType.XBlock128Bit);
            base.Update("R_UHR_SEC", 109, EDataFieldType.XBlock128Bit);
            // The clock component bytes for second, minute, hour, day and month all take 268435707
            // like other plain bytes; only composite clock, time and date fields carry 109 or 108.
            base.Update("R_ui8Second", 268435707, EDataFieldType.NoData8Bit);
            // R_ui32MBusClock shares 109 and NoData32Bit with R_xDateClock, R_xMBusClock and
            // R_UHR. The two second-resolution names above are XBlock128Bit under the same 109, so
            // 109 alone does not fix the width.
            base.Update("R_ui32MBusClock", 109, EDataFieldType.NoData32Bit);
            base.Update("R_xDateClock", 109, EDataFieldType.NoData32Bit);
            base.Update("R_xMBusClock", 109, EDataFieldType.NoData32Bit);
            base.Update("R_UHR", 109, EDataFieldType.NoData32Bit);
            // R_ui16Time is the 16-bit member of the 109 entries, and R_ui16Date below pairs 108
            // with the same NoData16Bit, so the two words differ only in that value.
            base.Update("R_ui16Time", 109, EDataFieldType.NoData16Bit);
            base.Update("R_ui8Minute", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8Hour", 268435707, EDataFieldType.NoData8Bit);
            // Date words carry 108, while time and date-time words carry 109. A new date field
            // should follow the same split.
            base.Update("R_ui16Date", 108, EDataFieldType.NoData16Bit);
            base.Update("R_ui8Day", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8Month", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8SystemTimeCounter", 268435707, EDataFieldType.NoData8Bit);
            // The RF test duration and repeat count are 268435708 words, and the period and period
            // timer below are 268435707 bytes, each following the value seen with its width
            // elsewhere.
            base.Update("R_ui16SingleTestRfDuration", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16TestRfRepeatCnt", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui8TestRfPeriode", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8TestRfPeriodeTimer", 268435707, EDataFieldType.NoData8Bit);
            // R_ui16SoftwareInterruptFlags takes 268435708, but the forced-reset word and the two
            // IR/IRDA state words after it take int.MaxValue at the same width.
            base.Update("R_ui16SoftwareInterruptFlags", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16TinySystemForcedReset", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16IR_BYTECOUNT", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16IRDA_PH_STATE", int.MaxValue, EDataFieldType.NoData16Bit);
            // This credit counter is a 32-bit word under 268435709, whereas the other IrDA state
            // entries around it use int.MaxValue.
            base.Update("R_ui32IrDA_Kredit", 268435709, EDataFieldType.NoData32Bit);
            // Names such as R_IRDA_SREG, R_UHR and R_IDNR carry no width prefix, so for them only
            // the third argument states the field width.
            base.Update("R_ui8OPTO_SHIFTER", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_IRDA_SREG", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8IR_SESSION_TIMEOUT", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8IR_RX_TX_STATE", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xRFOMSSubSecound", int.MaxValue, EDataFieldType.XBlock128Bit);
            // Each timer group has a block header (R_x…) that uses int.MaxValue. The word and its
            // four numbered copies then carry 268435708, except the RFOMSSubSecound copies, which
            // use int.MaxValue.
            base.Update("R_ui16RFOMSSubSecound", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFOMSSubSecound0", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFOMSSubSecound1", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFOMSSubSecound2", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFOMSSubSecound3", int.MaxValue, EDataFieldType.NoData16Bit);
            // Names such as R_si16ArtificialXtalOffest and R_ui16SpriritHWState are passed exactly
            // as written, and changing their spelling changes the name handed to Update.
            base.Update("R_si16ArtificialXtalOffest", int.MaxValue, EDataFieldType.SignedInt16Bit);
            // R_ui16RFrechargeTimer is a single word under 268435708 with no header or numbered
            // copies, unlike the three timer groups after it.
            base.Update("R_ui16RFrechargeTimer", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_xRFSynchronousTimer", int.MaxValue, EDataFieldType.XBlock128Bit);
            // The synchronous timer group has R_ui16RFSynchronousPeriod after its four copies with
            // the same pairing, giving six 268435708 words, while the walk-by and RF timer groups
            // have five each.
            base.Update("R_ui16RFSynchronousTimer", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFSynchronousTimer0", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFSynchronousTimer1", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFSynchronousTimer2", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFSynchronousTimer3", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFSynchronousPeriod", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_xRFWalkbyTimer", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ui16RFWalkbyTimer", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFWalkbyTimer0", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFWalkbyTimer1", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFWalkbyTimer2", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFWalkbyTimer3", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_xRFTimer", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ui16RFTimer", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFTimer0", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFTimer1", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFTimer2", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFTimer3", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui8SavedProfilNr", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8SavedProfilNr2nd", 268435707, EDataFieldType.NoData8Bit);
            // R_xRFStatusByte is NoData32Bit under 268435709, a 32-bit pairing despite the word
            // byte in its name.
            base.Update("R_xRFStatusByte", 268435709, EDataFieldType.NoData32Bit);
            base.Update("R_ui8SpiritPartNum", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8SpiritVersNum", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_xTelegramCount", int.MaxValue, EDataFieldType.NoData32Bit);
            // Only the base telegram counter carries 268435707. Its four numbered bytes and the
            // 32-bit block use int.MaxValue.
            base.Update("R_ui8TelegramCount", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8TelegramCount0", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8TelegramCount1", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8TelegramCount2", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8TelegramCount3", int.MaxValue, EDataFieldType.NoData8Bit);
            // The fine-timing sub-second entries have the telegram counter's shape, a 32-bit
            // header and five bytes, but here even the base byte uses int.MaxValue, so all six do.
            base.Update("R_xRFFineTimingSubSecound", int.MaxValue, EDataFieldType.NoData32Bit);
            base.Update("R_ui8RRFFineTimingSubSecound", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RRFFineTimingSubSecound0", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RRFFineTimingSubSecound1", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RRFFineTimingSubSecound2", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RRFFineTimingSubSecound3", int.MaxValue, EDataFieldType.NoData8Bit);
            // This group repeats the telegram counter pattern exactly: only the base byte takes
            // 268435707, while the header and four numbered bytes take int.MaxValue.
            base.Update("R_xRFFineTimingAccASYN", int.MaxValue, EDataFieldType.NoData32Bit);
            base.Update("R_ui8RFFineTimingAccASYN", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RFFineTimingAccASYN0", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RFFineTimingAccASYN1", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RFFineTimingAccASYN2", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RFFineTimingAccASYN3", int.MaxValue, EDataFieldType.NoData8Bit);
            // The IRDA app selection entries, the access number bytes and the buffer handles are
            // all under int.MaxValue; unlike the other base counters, R_ui8RFAccessNumber itself
            // does not carry 268435707.
            base.Update("R_ui8PrimadIR", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui16IRDA_AppSelectionTemporary", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui8IRDA_AppSelectionTemporaryTimer", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui16IRDA_AppSelectionfix", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui8RFAccessNumber", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RFAccessNumber0", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RFAccessNumber1", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RFAccessNumber2", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8RFAccessNumber3", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui16WMbus_AirBus_Bufferhandle", int.MaxValue, EDataFieldType.NoData16Bit);
            // The listen address and its mask are 128-bit blocks, while the listen FABNR and its
            // mask are 32-bit, so each value shares its type with its mask.
            base.Update("R_xLISTEN_ADR", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xLISTEN_ADR_MASK", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xLISTEN_FABNR", int.MaxValue, EDataFieldType.NoData32Bit);
            base.Update("R_xLISTEN_FABNR_MASK", int.MaxValue, EDataFieldType.NoData32Bit);
            base.Update("R_ui16RFCompleteLength", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFRestLength", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16WMbus_Frame_Bufferhandle", int.MaxValue, EDataFieldType.NoData16Bit);
            // R_pui8RFDatapointer is typed NoData16Bit, the same as the RF lengths and buffer
            // handle beside it, whatever its ui8 part suggests.
            base.Update("R_pui8RFDatapointer", int.MaxValue, EDataFieldType.NoData16Bit);
            // The chip temperature is signed 16-bit, so readings below zero are representable.
            base.Update("R_si16ChipTemperature", 268435708, EDataFieldType.SignedInt16Bit);
            // The two dynamic crystal correction words take 268435708 with NoData16Bit, while
            // R_si8StaticCrystalCorrection above uses int.MaxValue and
            // R_ui8StaticCrystalCorrectionCount below uses the byte pairing.
            base.Update("R_ui16DynamicCrystalCorrectionCount", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16DynamicCrystalCorrectionLastIncrement", 268435708, EDataFieldType.NoData16Bit);
            // After this header, the current pulses, signed counts, activity count, state, timer
            // and flags carry 268435708 or 268435707. The HMI pulse count, the static calibration
            // state and the DAC words use int.MaxValue.
            base.Update("R_s_instEsiCtrl", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ui16EsiPulsesCurrent", 268435708, EDataFieldType.NoData16Bit);
            // The ESI pulse counts are signed, so they can go below zero. The activity count next
            // to them is unsigned.
            base.Update("R_si16EsiPulsCount", 268435708, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16EsiPulsCountMeasCycle", 268435708, EDataFieldType.SignedInt16Bit);
            base.Update("R_ui16EsiPulsCountActivity", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiPulsCountHMI", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui8EsiActivityState", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8EsiActivityTimer", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui16EsiFlags", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui8EsiStaticCalibState", int.MaxValue, EDataFieldType.NoData8Bit);
            // Channels 0, 1 and 2 each have MinVar, MaxVar, MeanValue and StartValue in that
            // order, twelve NoData16Bit words in all.
            base.Update("R_ui16EsiDacMinVarCh0", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacMaxVarCh0", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacMeanValueCh0", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacStartValueCh0", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacMinVarCh1", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacMaxVarCh1", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacMeanValueCh1", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacStartValueCh1", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacMinVarCh2", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacMaxVarCh2", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacMeanValueCh2", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16EsiDacStartValueCh2", int.MaxValue, EDataFieldType.NoData16Bit);
            // The min/max check, the interrupt flags and the two critical TSM state words close
            // the ESI entries under int.MaxValue, and R_ui16InLineTestState after them returns to
            // 268435708.
            base.Update("R_ui16MinMaxCheck", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16ActiveEsiIntFlags", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16CriticalTsmState4ESI2", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16LongerCriticalTsmState4ESI2", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16InLineTestState", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16ICTDebounceShifter", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16ICTDebounceCounter", int.MaxValue, EDataFieldType.NoData16Bit);
            // The leakage and negative-flow volumes are UnsignedInt32Bit under 268435709, with a
            // range of 0 to 4294967295.
            base.Update("R_ud32LeakageLastVolume", 268435709, EDataFieldType.UnsignedInt32Bit);
            // The leakage hour counter and time are 268435708 words, like
            // R_ui16LeakageHorThreshold and R_ui16LeakageTimeLimit further down, while
            // R_ud16LeakageVolumeLimit there is UnsignedInt16Bit.
            base.Update("R_ui16LeakageHorCounter", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16LeakageTime", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16LumiBlCnt", int.MaxValue, EDataFieldType.NoData16Bit);
            // R_ui16TemporaryPassword shares 268435708 and NoData16Bit with R_ui16UserID and
            // R_ui16UserPassword further down.
            base.Update("R_ui16TemporaryPassword", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_si16L1n", int.MaxValue, EDataFieldType.SignedInt16Bit);
            base.Update("R_ud32NegFlowLastVolume", 268435709, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32NegFlowVolumeDif", 268435709, EDataFieldType.UnsignedInt32Bit);
            // R_ui16NMI_REASON and R_ui16VBatt are int.MaxValue words, whereas the NMI counter
            // byte among the CPU counters is under 268435707.
            base.Update("R_ui16NMI_REASON", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16VBatt", int.MaxValue, EDataFieldType.NoData16Bit);
            // In this run of bytes, only R_ui8ParaShifter and R_ui8StaticCrystalCorrectionCount
            // take 268435707; the seal timer, TSM countdown, tamper shifter and sabotage bytes use
            // int.MaxValue.
            base.Update("R_ui8ParaShifter", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8Timer4SetDeviceSeal", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8StaticCrystalCorrectionCount", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8TSMStoppCountDown", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8EsiTamperShifter", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8SaboTimer", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui8SaboRetryCnt", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui16BUFFERTIMEOUTCOUNT", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16BUFFERERMISSCOUNT", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16BUFFERWRONGHANDLECOUNT", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_xBUFFER_REST_LIVETIME", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xBUFFERFLAGS", int.MaxValue, EDataFieldType.NoData32Bit);
            // The short, mid and long buffers are all declared as 128-bit blocks. Each long buffer
            // is split into part1 and part2, so both parts must be edited together.
            base.Update("R_xSHORTBUFFER0", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xSHORTBUFFER1", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xSHORTBUFFER2", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xSHORTBUFFER3", int.MaxValue, EDataFieldType.XBlock128Bit);
            // From R_xSHORTBUFFER0 to R_xLONGBUFFER2_part2 there are four short, two mid and six
            // long-buffer parts, twelve 128-bit blocks under int.MaxValue.
            base.Update("R_xMIDBUFFER0", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xMIDBUFFER1", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xLONGBUFFER0_part1", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xLONGBUFFER0_part2", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xLONGBUFFER1_part1", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xLONGBUFFER1_part2", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xLONGBUFFER2_part1", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xLONGBUFFER2_part2", int.MaxValue, EDataFieldType.XBlock128Bit);
            // The checksum task entries are a 128-bit parameter block, one 16-bit word and three
            // task bytes, all under int.MaxValue; the checksum words that carry 268435708 are
            // separate names.
            base.Update("R_s_Checksum_taskparam_current", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ui16_Checksum_HW_crcval_ccitt16", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_u8_Checksum_set_taskflags", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_u8_Checksum_verify_taskflags", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_u8_Checksum_task_state", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ui16SpriritHWState", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui8_slowtick_counter", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_xWBHalfSec", int.MaxValue, EDataFieldType.NoData32Bit);
            // The two stack entries are the first word and a 128-bit block named for the next
            // words, both under int.MaxValue.
            base.Update("R_ui16FIRST_WORD_IN_STACK", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_xSTACK_NEXT_WORDS", int.MaxValue, EDataFieldType.XBlock128Bit);
            // 268435648 appears only on the water meter values and their month and day history.
            base.Update("R_ud32CurrentValueWater", 268435648, EDataFieldType.UnsignedInt32Bit);
            // R_ud32ValueWaterRev matches R_ud32CurrentValueWater, UnsignedInt32Bit under
            // 268435648, as do the two last cut-off water values further down.
            base.Update("R_ud32ValueWaterRev", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ui16NetworkAddress", 268435708, EDataFieldType.NoData16Bit);
            // The state-check limit and error count are NoData16Bit and the two last-state entries
            // NoData8Bit, all under int.MaxValue, with the refuse and total counters between them
            // as 128-bit blocks.
            base.Update("R_i16SpiritChecNewStateLimit", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_i16SpiritChecNewStateErrorCount", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_xLimits4SpiritTXrefuse", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xCounter4SpiritTXrefuse", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xCounter4SpiritTXall", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_i8SpiritLastNewStateDuringErr", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_i8SpiritLastOldStateDuringErr", int.MaxValue, EDataFieldType.NoData8Bit);
            // Here a 128-bit header, a 268435708 word and a 268435707 byte follow each other,
            // showing the three common pairings side by side.
            base.Update("R_xRFConfiguration", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ui16RFConfiguration", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui8FUNKPARA", 268435707, EDataFieldType.NoData8Bit);
            // The walk-by parameters are listed twice, once for the plain set and once for the OMS
            // set, under a 48-bit header each. Both sets should keep the same layout.
            base.Update("R_xWBParameter", int.MaxValue, EDataFieldType.NoData48Bit);
            // The plain walk-by set has eleven bytes after its header, ending with the day count
            // and its four numbered copies. The OMS set repeats the same eleven in the same order,
            // and all 22 take 268435707.
            base.Update("R_ui8DOWWOWB", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbyDaysPerSaison", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbyDelayDays", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbyStartHour", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbyStopHour", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbyAverageTransmitPeriode", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbyDayCount", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbyDayCount0", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbyDayCount1", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbyDayCount2", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbyDayCount3", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_xOMSWBParameter", int.MaxValue, EDataFieldType.NoData48Bit);
            base.Update("R_ui8OMSDOWWOWB", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSWalkbyDaysPerSaison", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSWalkbyDelayDays", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSWalkbyStartHour", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSWalkbyStopHour", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSWalkbyAverageTransmitPeriode", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSWalkbyDayCount", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSWalkbyDayCount0", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSWalkbyDayCount1", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSWalkbyDayCount2", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSWalkbyDayCount3", 268435707, EDataFieldType.NoData8Bit);
            // R_ui8WalkbySaisonsLeft and its four copies follow the OMS set but have no OMS
            // counterpart; they are bytes under 268435707 like the day counts.
            base.Update("R_ui8WalkbySaisonsLeft", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbySaisonsLeft0", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbySaisonsLeft1", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbySaisonsLeft2", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WalkbySaisonsLeft3", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OMSMask4StatusTelegram", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8_STATISTIC_CRC_data_start", int.MaxValue, EDataFieldType.NoData8Bit);
            // R_ui16CutOffDate is a 108 date word like the later date entries, and
            // R_ui16MBRightsSetup after it is an ordinary 268435708 word.
            base.Update("R_ui16CutOffDate", 108, EDataFieldType.NoData16Bit);
            base.Update("R_ui16MBRightsSetup", 268435708, EDataFieldType.NoData16Bit);
            // R_ud32DEVICE_ID, R_DEVICE_ID and R_IDNR are aliases of one 32-bit ID.
            base.Update("R_ud32DEVICE_ID", 268435709, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_DEVICE_ID", 268435709, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_IDNR", 268435709, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ui8MediumCh0", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8MediumWater", 268435707, EDataFieldType.NoData8Bit);
            // Zaehler and Nenner form a ratio pair. The numerator field is 16-bit and the
            // denominator field is 8-bit.
            base.Update("R_sd16Zaehler1", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui8Nenner1", int.MaxValue, EDataFieldType.NoData8Bit);
            base.Update("R_ud16LeakageVolumeLimit", 268435708, EDataFieldType.UnsignedInt16Bit);
            base.Update("R_ui16LeakageVolumeThreshold", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16LeakageHorThreshold", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16LeakageTimeLimit", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ud32NegFlowVolumeLimit", 268435709, EDataFieldType.UnsignedInt32Bit);
            // Two names for the same customer location word, so keep them identical.
            base.Update("R_ud32CustomerLocation", 268435709, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_CUSTOMER_LOCATION", 268435709, EDataFieldType.UnsignedInt32Bit);
            // This threshold is UnsignedInt32Bit under int.MaxValue, like
            // R_ud32RFsmartStartVolumeP and N near the end, not under 268435709 like the leakage
            // and negative-flow volumes.
            base.Update("R_ud32RFsmartStartVolumeThreshold", int.MaxValue, EDataFieldType.UnsignedInt32Bit);
            // The key is a 128-bit block under 268435710, like the article-number blocks.
            base.Update("R_xAESKey", 268435710, EDataFieldType.XBlock128Bit);
            // R_xAutorisation is NoData32Bit under 268435709, and the user ID and password after
            // it are 268435708 words.
            base.Update("R_xAutorisation", 268435709, EDataFieldType.NoData32Bit);
            base.Update("R_ui16UserID", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16UserPassword", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ud32LastCutOffValueWater", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32VLastCutOffValueWater", 268435648, EDataFieldType.UnsignedInt32Bit);
            // This header, R_xMonthValueDifferencesWater and R_xLastDayValuesWater are 128-bit
            // blocks under int.MaxValue, while the entries under them carry 268435648.
            base.Update("R_xLastMonthValuesWater", int.MaxValue, EDataFieldType.XBlock128Bit);
            // Month values run from 15 down to 01, in descending order, under one 128-bit header.
            base.Update("R_ud32LastMonthValueWater15", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater14", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater13", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater12", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater11", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater10", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater09", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater08", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater07", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater06", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater05", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater04", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater03", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater02", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastMonthValueWater01", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_xMonthValueDifferencesWater", int.MaxValue, EDataFieldType.XBlock128Bit);
            // The month differences are signed 16-bit, so a drop between months can be stored.
            // They cover 13to12 down to 2to1, which is 12 entries for the month pairs.
            base.Update("R_si16MonthValueDifferenceWater13to12", 268435648, EDataFieldType.SignedInt16Bit);
            // Each difference name gives two month numbers that step down by one, from 13to12 to
            // 2to1, while the month values themselves reach 15.
            base.Update("R_si16MonthValueDifferenceWater12to11", 268435648, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16MonthValueDifferenceWater11to10", 268435648, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16MonthValueDifferenceWater10to9", 268435648, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16MonthValueDifferenceWater9to8", 268435648, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16MonthValueDifferenceWater8to7", 268435648, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16MonthValueDifferenceWater7to6", 268435648, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16MonthValueDifferenceWater6to5", 268435648, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16MonthValueDifferenceWater5to4", 268435648, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16MonthValueDifferenceWater4to3", 268435648, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16MonthValueDifferenceWater3to2", 268435648, EDataFieldType.SignedInt16Bit);
            base.Update("R_si16MonthValueDifferenceWater2to1", 268435648, EDataFieldType.SignedInt16Bit);
            base.Update("R_xLastDayValuesWater", int.MaxValue, EDataFieldType.XBlock128Bit);
            // Day values run from 07 down to 01, which is seven daily entries.
            base.Update("R_ud32LastDayValueWater07", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastDayValueWater06", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastDayValueWater05", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastDayValueWater04", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastDayValueWater03", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastDayValueWater02", 268435648, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32LastDayValueWater01", 268435648, EDataFieldType.UnsignedInt32Bit);
            // R_ui8DRBusedWater is a 268435707 byte, whereas R_ui8DRBWater near the top is an
            // int.MaxValue byte under a different name.
            base.Update("R_ui8DRBusedWater", 268435707, EDataFieldType.NoData8Bit);
            // The checksum words for the cut-off and month values are unsigned 16-bit under
            // 268435708.
            base.Update("R_ud16ChecksLastCutOffValueWater", 268435708, EDataFieldType.UnsignedInt16Bit);
            base.Update("R_ud16ChecksLastMonthValueWater", 268435708, EDataFieldType.UnsignedInt16Bit);
            // R_ui16DateLastDay, R_ui16DateLastCutOff, R_ui16DateVLastCutOff and
            // R_ui16DateLastMonthend are all 108 words, next to the statistic checksum word under
            // 268435708.
            base.Update("R_ui16DateLastDay", 108, EDataFieldType.NoData16Bit);
            base.Update("R_ui16DateLastCutOff", 108, EDataFieldType.NoData16Bit);
            base.Update("R_ui16DateVLastCutOff", 108, EDataFieldType.NoData16Bit);
            base.Update("R_ui16DateLastMonthend", 108, EDataFieldType.NoData16Bit);
            base.Update("R_ui16_checksum_statistic", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ud32OperatingHourCounter", 268435709, EDataFieldType.UnsignedInt32Bit);
            // The operating-hour counter is mapped twice, as an unsigned value and as raw 32-bit
            // data, under the same value 268435709.
            base.Update("R_xOperatingHourCounter", 268435709, EDataFieldType.NoData32Bit);
            // The maximum operating hour and its reload value keep the counter's UnsignedInt32Bit
            // and 268435709, with R_ui16RemainTime4TestMode between them as a 268435708 word.
            base.Update("R_ud32MaxOperatingHour", 268435709, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ui16RemainTime4TestMode", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ud32MaxOperatingHourReloadVal", 268435709, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ui8BatChangeCounter", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_xGenericParameter", int.MaxValue, EDataFieldType.NoData32Bit);
            // The installation entries follow the 109/108 split: both date-time fields and the
            // time word take 109, and the date word takes 108.
            base.Update("R_xRFInstallationDateTime", 109, EDataFieldType.NoData32Bit);
            base.Update("R_ui16RFInstallationTime", 109, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RFInstallationDate", 108, EDataFieldType.NoData16Bit);
            base.Update("R_xRF1stInstallationDateTime", 109, EDataFieldType.NoData32Bit);
            // This count carries 108, the value otherwise paired with date words.
            base.Update("R_ui16CountOfCriticalCutOffDateChanges", 108, EDataFieldType.NoData16Bit);
            base.Update("R_ui16ErrorDate", 108, EDataFieldType.NoData16Bit);
            // The error-code blocks carry 268435709, while their 16-bit halves use int.MaxValue.
            base.Update("R_xErrorCode", 268435709, EDataFieldType.NoData32Bit);
            base.Update("R_ui16ErrorCode", int.MaxValue , EDataFieldType.NoData16Bit);
            base.Update("R_ui16XErrorCode", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_xActErrorCode", 268435709, EDataFieldType.NoData32Bit);
            base.Update("R_ui16ActErrorCode", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ui16XActErrorCode", int.MaxValue, EDataFieldType.NoData16Bit);
            // R_ui16TamperState is an int.MaxValue word, and the current value at a sabotage error
            // is UnsignedInt32Bit under 268435709, not 268435648 like the water values.
            base.Update("R_ui16TamperState", int.MaxValue, EDataFieldType.NoData16Bit);
            base.Update("R_ud32CurrentValueAtSaboErr", 268435709, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ui16SaboFirstStartDate", 108, EDataFieldType.NoData16Bit);
            base.Update("R_ui16SaboLastStartDate", 108, EDataFieldType.NoData16Bit);
            base.Update("R_ui16SaboErrorDate", 108, EDataFieldType.NoData16Bit);
            // The sabotage time is a 32-bit field under 109, like the other time-bearing entries.
            base.Update("R_ui32SaboErrTime", 109, EDataFieldType.NoData32Bit);
            base.Update("R_ui8TS", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8StatusField", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_xErrorCount", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ui8ERRORCOUNT_NEGATIV_FLOW", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_TEMP_OUTOF_RANGE", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_LOWPOWER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_IN_HARDWARE", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_STORED_ERROR", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_AIR_IN_FLOWSENSOR", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_FSENSOR_BROKEN", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_FSENSOR_SHORTED", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_RSENSOR_BROKEN", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_RSENSOR_SHORTED", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_4WIRE_WRONG_CONNECT", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_OPTO_CREDITS_EMPTY", 268435707, EDataFieldType.NoData8Bit);
            // Each count name differs from its limit partner only in ERRORCOUNT versus ERRORLIMIT,
            // so searching for the common suffix finds both entries of a pair.
            base.Update("R_ui8ERRORCOUNT_MBUS_CREDITS_EMPTY", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_FLOW_OUTOF_RANGE", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_CURRENT_SERV_UNCERTAIN", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_INIT", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_RAM", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_ROM", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_NOT_INITIALIZED", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_VSENSOR", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_TMEASURE", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_SCANIF", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_MODUL", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_ARITHMETIC", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_LC1", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_LC2", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_LC3", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_SCANIF_RANGE", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_SABOTAGECONTACT", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_MAGNETIC_MANIPULATION", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ERRORCOUNT_ELECTROMAGNETIC_DISTURBATION", int.MaxValue, EDataFieldType.NoData8Bit);
            // R_ui8SaboAufsetzCnt follows the error counts but has no ERRORLIMIT partner and takes
            // int.MaxValue.
            base.Update("R_ui8SaboAufsetzCnt", int.MaxValue, EDataFieldType.NoData8Bit);
            // The system and CPU error counter headers are 128-bit blocks under int.MaxValue, and
            // the twelve CPU counter bytes after them all carry 268435707.
            base.Update("R_xSystemErrorCounter", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xCPUErrorCounter", int.MaxValue, EDataFieldType.XBlock128Bit);
            // The CPU reset and fault counters are single bytes, so each tops out at 255.
            base.Update("R_ui8BOR_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8POR_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8NMI_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WATCHDOG_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8VACANT_MEM_ACC_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8FETCH_IN_IO_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8WRONG_PSW_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8NIP_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8AOR_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8FRAM_ERROR_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8OSC_FAULT_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8ACCESS_VIOLATION_COUNTER", 268435707, EDataFieldType.NoData8Bit);
            // R_xIntHndErrorCounter is NoData48Bit like the walk-by headers, and the six group
            // lock and unlock bytes after it take 268435707.
            base.Update("R_xIntHndErrorCounter", int.MaxValue, EDataFieldType.NoData48Bit);
            // The lock and unlock counts come in pairs for groups 01–03.
            base.Update("R_ui8Group01ErrLockCount", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8Group01ErrUnLockCount", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8Group02ErrLockCount", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8Group02ErrUnLockCount", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8Group03ErrLockCount", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8Group03ErrUnLockCount", 268435707, EDataFieldType.NoData8Bit);
            // The RF conform entries are the manufacturer code under 268435462 and three 268435708
            // month words: DV2 newest, DV1 oldest and DV4 newest.
            base.Update("R_ui16RfConformManufacturerCode", 268435462, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RfConformDV2MonthNewest", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RfConformDV1MonthOldest", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui16RfConformDV4MonthNewest", 268435708, EDataFieldType.NoData16Bit);
            // R_si16DCOdeviation is signed like the crystal offsets. The interrupt flag source and
            // ESI period table are 48-bit, and R_xDEVICE_ADR is a 128-bit block, all under
            // int.MaxValue.
            base.Update("R_si16DCOdeviation", int.MaxValue, EDataFieldType.SignedInt16Bit);
            base.Update("R_InterruptFlagSource", int.MaxValue, EDataFieldType.NoData48Bit);
            base.Update("R_EsiPeriodTable", int.MaxValue, EDataFieldType.NoData48Bit);
            base.Update("R_xDEVICE_ADR", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_ud32RFsmartStartVolumeP", int.MaxValue, EDataFieldType.UnsignedInt32Bit);
            base.Update("R_ud32RFsmartStartVolumeN", int.MaxValue, EDataFieldType.UnsignedInt32Bit);
            // The AES sub-key and the header, body, second body and tail blocks are 128-bit blocks
            // under int.MaxValue, unlike R_xAESKey, which carries 268435710.
            base.Update("R_xAESsubKeyK2", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xHeaderBlocs", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xBodyBlocs", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xBody2Blocs", int.MaxValue, EDataFieldType.XBlock128Bit);
            base.Update("R_xTailBlocs", int.MaxValue, EDataFieldType.XBlock128Bit);
            // The flash checksum and the version fields are listed after the version header. The
            // build number is 16-bit, and the patch, minor and major numbers are single bytes.
            base.Update("R_ui16ChecksumDeviceFlash", 268435708, EDataFieldType.NoData16Bit);
            // The build word and the three version bytes after this NoData48Bit header add up to 2
            // + 1 + 1 + 1 = 5 bytes, or 6 with R_ui8MBusSoftwareVersion, the six bytes the
            // header's type names.
            base.Update("R_xDeviceVersionData", int.MaxValue, EDataFieldType.NoData48Bit);
            base.Update("R_ui16VersionBuild", 268435708, EDataFieldType.NoData16Bit);
            base.Update("R_ui8VersionPatch", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8VersionMinor", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8VersionMajor", 268435707, EDataFieldType.NoData8Bit);
            base.Update("R_ui8MBusSoftwareVersion", 268435707, EDataFieldType.NoData8Bit);
            // The build date is a 128-bit block under 268435710, the same pairing as the key and
            // article-number blocks.
            base.Update("R_xBuildDate", 268435710, EDataFieldType.XBlock128Bit);
        }
    }
}
