/*
 * Assigns a data type and an integer code to each name in a long list of memory entries for a
 * water device. It does this by overriding the base hook UpdateMemoryType and calling the
 * inherited Update once per name, passing the name string, an int code and an EDataFieldType.
 * Every code takes one of three forms: int.MaxValue, 0x10000000 OR'd with a small value, or a
 * small value OR'd with 0x000. The calls run strictly top to bottom with no branching and no state
 * kept in this class, so the method produces the same sequence of calls every time.
 */
using System;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Api.Mbus;

namespace Taldetec.Plugins.Device.water.Memory
{
    /// <summary>
    /// The class is abstract and adds no members besides this override, so the table takes effect
    /// only through a concrete subclass. A subclass that overrides UpdateMemoryType again discards
    /// this whole table unless it calls base.UpdateMemoryType(). MemoryAllocation and
    /// EDataFieldType come into scope through the two Taldetec using directives.
    /// </summary>
    public abstract class WaterMemoryAllocationFix : MemoryAllocation
    {
        /// <summary>
        /// Returns nothing and reads no fields; it passes each (name, code, type) triple straight
        /// to Update. Because the calls are plain sequential statements, an exception thrown by
        /// Update for one name stops the method there, and every later name in the list gets no
        /// call. The names are string literals, so the compiler does not catch a misspelt name;
        /// Update receives it as written.
        /// </summary>
        protected override void UpdateMemoryType()
        {
            // int.MaxValue is 0x7FFFFFFF (2147483647). The largest OR'd code in this method is
            // 0x100000FE (268435710), so int.MaxValue differs from every other code here. Entries
            // given int.MaxValue, like this byte array, can therefore be told apart from all coded
            // entries by the code alone.
            Update("R_xLCDMEM", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui16ChecksumDeviceInfo", int.MaxValue, EDataFieldType.INT16U);
            // The two operands of each OR share no set bits, so the result equals their sum. For
            // example, 0x10000000 | 0xFD gives 0x100000FD, which is 268435456 + 253 = 268435709.
            // Here that code goes with INT32U, but further down the same code goes with
            // INT32S_BCD, so the code alone does not fix the data type.
            Update("R_ui32PRODUCTION_NUMBER", 0x10000000 | 0xFD, EDataFieldType.INT32U);
            // This entry pairs 0xFE with INT24U. Most later 0xFE entries are BYTE_ARRAY, and
            // R_au8_LCD_fsm_ManualDisplayTest_timeouts uses INT32U. Each call sets the type and
            // the code independently of each other.
            Update("R_ui24PRODUCTION_STATE", 0x10000000 | 0xFE, EDataFieldType.INT24U);
            // R_ud8ProductionStep and R_ud8FailNr use INT8S_BCD. They share 0x100000FB (268435707)
            // with the INT8U entries that follow, so only the enum argument separates the BCD
            // entries from the binary ones.
            Update("R_ud8ProductionStep", 0x10000000 | 0xFB, EDataFieldType.INT8S_BCD);
            Update("R_ud8FailNr", 0x10000000 | 0xFB, EDataFieldType.INT8S_BCD);
            Update("R_ui8HW_VERSION", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // Calls for byte-array entries with int.MaxValue, such as R_xLCDMEM above and this
            // one, pass no length. Nothing in this method sets a size for them.
            Update("R_xCLEAR_GAP", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            // Three names in a row get identical arguments. The same holds for the pairs
            // R_FAB_NR/R_FABNR, R_ALBATROS_ID/R_xAlbatrosID and
            // R_ud32CustomerLocation/R_CUSTOMER_LOCATION. Changing the code or type of one name in
            // such a set leaves the others on the old values unless each call is edited.
            Update("R_ud32DEVICE_ID", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_ud32MBusFabNr", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_DEVICE_ID", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            // 0x000 | 0x78 leaves 0x78 (120) unchanged, so this code has the 0x10000000 bit clear,
            // unlike the entries above. By contrast, 0x10000000 | 0x78 would be 268435576, a
            // different value.
            Update("R_FAB_NR", 0x000 | 0x78, EDataFieldType.INT32S_BCD);
            Update("R_FABNR", 0x000 | 0x78, EDataFieldType.INT32S_BCD);
            Update("R_IDNR", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            // 0x10C is 268, which needs more than eight bits; the OR with 0x000 keeps it as is.
            // Both R_ALBATROS_ID and R_xAlbatrosID use it, each typed INT64U.
            Update("R_ALBATROS_ID", 0x000 | 0x10C, EDataFieldType.INT64U);
            Update("R_xAlbatrosID", 0x000 | 0x10C, EDataFieldType.INT64U);
            // R_GER_ASN and R_xOldASN, and later R_xAESKey, R_xArtikelSachNummer and R_xASNNumber,
            // are byte arrays that share 0x100000FE (268435710).
            Update("R_GER_ASN", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
            Update("R_xOldASN", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
            Update("R_ud32CustomerLocation", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_CUSTOMER_LOCATION", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            // Most 16-bit entries that are not given int.MaxValue use 0x100000FC (268435708), as
            // the run from here to R_ui16DeviceConfiguration does. The exceptions are the entries
            // with 0x6C, 0x6D, 0x10000000 | 0x006 and 0x10000000 | 0xC0.
            Update("R_ui16LeakageHorThreshold", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ud32RFsmartStartVolumeThreshold", int.MaxValue, EDataFieldType.INT32S_BCD);
            // R_ui16CutOffDate uses 0x6C (108) with the high bit clear. The same 0x6C appears
            // later on R_ui16Date, R_ui16RFInstallationDate, R_ui16DateLastCutOff,
            // R_ui16DateLastMonthend, R_ui16MaxFlowDate and R_ui16ErrorDate, all typed INT16U.
            Update("R_ui16CutOffDate", 0x000 | 0x6C, EDataFieldType.INT16U);
            Update("R_ui16MBRightsSetup", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_xAESKey", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
            // Not every x-named entry uses int.MaxValue. R_xAutorisation is INT32U with
            // 0x100000FD, and R_xErrorCode, R_xActErrorCode and R_xFlowValue further down also
            // take OR'd codes.
            Update("R_xAutorisation", 0x10000000 | 0xFD, EDataFieldType.INT32U);
            Update("R_ui16UserID", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16UserPassword", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16DeviceConfiguration", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFrecoverTime4PowerQuiet", int.MaxValue, EDataFieldType.INT16U);
            // R_ui8MediumWater and R_MEDIUM get identical arguments, INT8U with 0x100000FB, so
            // they form another duplicate set where an edit to one does not reach the other.
            Update("R_ui8MediumWater", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_MEDIUM", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8DRBVolume", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // R_ud16TlgVersionParameters and R_ud16TlgVersionHydraulic are 16-bit BCD entries
            // given int.MaxValue. The other INT16S_BCD entries (R_ud16ChecksCurrentValueWater,
            // R_ud16ChecksLastCutOffValueVolume, R_ud16ChecksLastMonthValueWater) use 0x100000FC
            // instead.
            Update("R_ud16TlgVersionParameters", int.MaxValue, EDataFieldType.INT16S_BCD);
            Update("R_ud16TlgVersionHydraulic", int.MaxValue, EDataFieldType.INT16S_BCD);
            Update("R_xArtikelSachNummer", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
            Update("R_xASNNumber", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
            // The ASN block entries run from 14 down to 01, all with int.MaxValue. Blocks 14
            // through 03 are INT8U, block 02 is INT16U and block 01 is INT32U, so the widths grow
            // toward the end of the run.
            Update("R_xASNBlock14", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock13", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock12", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock11", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock10", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock09", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock08", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock07", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock06", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock05", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock04", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock03", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xASNBlock02", int.MaxValue, EDataFieldType.INT16U);
            Update("R_xASNBlock01", int.MaxValue, EDataFieldType.INT32U);
            // R_xVIFs is a byte array with int.MaxValue. It is followed by nine single-byte VIF
            // entries, each INT8U with 0x100000FB (268435707).
            Update("R_xVIFs", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui8VIFColdMeter", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8VIFHeatMeter", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8VIFVolume", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8VIFWaterMeter01", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8VIFWaterMeter02", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8VIFTestEnergy", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8VIFTestVolume", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8VIFFlow", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8VIFPower", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ud32ThresFlow4MaxDuration", int.MaxValue, EDataFieldType.INT32S_BCD);
            // R_xErrorLimit heads thirty INT8U limit entries, each with 0x100000FB. R_xErrorCount
            // further down heads thirty count entries with the same thirty suffixes in the same
            // order. A suffix added to one list gets no counterpart in the other unless both lists
            // are edited.
            Update("R_xErrorLimit", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui8ERRORLIMIT_NEGATIV_FLOW", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_TEMP_OUTOF_RANGE", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_LOWPOWER", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_IN_HARDWARE", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_STORED_ERROR", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_AIR_IN_FLOWSENSOR", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_FSENSOR_BROKEN", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_FSENSOR_SHORTED", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_RSENSOR_BROKEN", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_RSENSOR_SHORTED", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_4WIRE_WRONG_CONNECT", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_OPTO_CREDITS_EMPTY", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_MBUS_CREDITS_EMPTY", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_FLOW_OUTOF_RANGE", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_CURRENT_SERV_UNCERTAIN", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_INIT", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_RAM", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_ROM", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_NOT_INITIALIZED", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_VSENSOR", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_TMEASURE", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_SCANIF", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_MODUL", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_ARITHMETIC", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_LC1", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_LC2", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_LC3", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_SCANIF_RANGE", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_SABOTAGECONTACT", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORLIMIT_MAGNETIC_MANIPULATION", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // The PrImp limit pair are 16-bit with 0x100000FC, and the Aufl pair are 8-bit with
            // 0x100000FB. They follow the width pattern used through most of the method: 0xFB for
            // 8-bit, 0xFC for 16-bit and 0xFD for 32-bit, each OR'd with 0x10000000.
            Update("R_ui16PrImpLimitEn", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16PrImpLimitVol", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui8PrImpAuflEn", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8PrImpAuflVol", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // Every entry from R_lwXTAL_FREQUENCY through R_PKT_T1_Init uses int.MaxValue. Their
            // types range from INT16S offsets and INT32U values to byte-array init blocks and
            // INT24U packet entries.
            Update("R_lwXTAL_FREQUENCY", int.MaxValue, EDataFieldType.INT32U);
            Update("R_xRadioInit_S1_mode", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_si16XtalOffsetPpmS1", int.MaxValue, EDataFieldType.INT16S);
            Update("R_xRadioInit_S1_mode_2", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_xRadioInit_C1T1_mode", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_si16XtalOffsetPpmC1T1", int.MaxValue, EDataFieldType.INT16S);
            Update("R_xRadioInit_C1T1_mode_2", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_xPALevel", int.MaxValue, EDataFieldType.INT32U);
            Update("R_xLoadCapacity", int.MaxValue, EDataFieldType.INT32U);
            Update("R_PKT_C1_Init", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_xMode4Profile", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_PKT_S1_Init", int.MaxValue, EDataFieldType.INT24U);
            Update("R_PKT_S1m_Init", int.MaxValue, EDataFieldType.INT24U);
            Update("R_PKT_T1_Init", int.MaxValue, EDataFieldType.INT24U);
            // 0x10000000 | 0x006 gives 0x10000006 (268435462). Only the two manufacturer-code
            // entries here and R_ui16RfConformManufacturerCode later use it, all typed INT16U.
            Update("R_ui16ManufacturerCode", 0x10000000 | 0x006, EDataFieldType.INT16U);
            Update("R_ui16OMSManufacturerCode", 0x10000000 | 0x006, EDataFieldType.INT16U);
            Update("R_ui16AESConfiguration", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16OMSTransmitPeriode", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_xTimeouts4SpiritDrive", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            // R_ui8RfFineTimingMasks and R_ui8RfManufacturerConfiguration take 0x100000FB. The
            // three INT8U entries between them use int.MaxValue, so neighbouring 8-bit RF entries
            // differ in code.
            Update("R_ui8RfFineTimingMasks", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8TestPALevel", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RfS1ServiceConfiguration", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RfLaengenanpassung4AMR", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RfLaengenanpassung4OMS", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RfManufacturerConfiguration", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // The flow calibration block, from R_xFlowCalibrationAll down to
            // R_si8StaticCrystalCorrection, is registered entirely with int.MaxValue. It mixes
            // byte arrays, INT16U words such as R_ui16QK0 to R_ui16QK9, one INT16S and one INT8S.
            Update("R_xFlowCalibrationAll", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_xFlowCalibration", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_QK0_BL28", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui16QK0", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16QK1", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16QK2", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16QK3", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16QK4", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16QK5", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16QK6", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16QK7", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16QK8", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16QK9", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16Qhi", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16Qlo", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16Vnorm", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16Qnorm", int.MaxValue, EDataFieldType.INT16U);
            Update("R_xFlowTempCalibration", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_xFlowMetrologyParams", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui16HigherTempCrystallCorrection", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16LowerTempCrystallCorrection", int.MaxValue, EDataFieldType.INT16U);
            Update("R_si16MidTemp4CrystallCorrection", int.MaxValue, EDataFieldType.INT16S);
            Update("R_si8StaticCrystalCorrection", int.MaxValue, EDataFieldType.INT8S);
            // The entries through R_ui16_TimeoutIR_QCORR_DELAYTIME all use int.MaxValue. There are
            // three INT32U values followed by nine INT16U timeouts.
            Update("R_ui32Ene_IR_Pon", int.MaxValue, EDataFieldType.INT32U);
            Update("R_ui32Ene_IR", int.MaxValue, EDataFieldType.INT32U);
            Update("R_ui32Ene_IR_Emergency", int.MaxValue, EDataFieldType.INT32U);
            Update("R_ui16_TimeoutIR_STARTIC", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16_TimeoutIR_WAITFOR_SYNC", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16_TimeoutIR_INSYNCSEQ", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16_TimeoutIR_SEND_SYNC_QUIT_3RD", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16_TimeoutIR_RECEIVE_DATA", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16_TimeoutIR_RX_RESYNC", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16_TimeoutIR_RXTXTIME", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16_TimeoutIR_TXRXTIME", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16_TimeoutIR_QCORR_DELAYTIME", int.MaxValue, EDataFieldType.INT16U);
            Update("R_au8_map_hex", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
            Update("R_au8_map_bcd", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
            // R_au8_LCD_fsm_ManualDisplayTest_timeouts is typed INT32U even though it shares
            // 0x100000FE with the byte arrays. R_au8_LCD_fsm_displayloop_timeouts further down is
            // a BYTE_ARRAY with the same code, so the enum passed decides the type, not the name.
            Update("R_au8_LCD_fsm_ManualDisplayTest_timeouts", 0x10000000 | 0xFE, EDataFieldType.INT32U);
            // The CPU and test entries through R_ui8IsImpulseActive all use the width pattern: the
            // 16-bit ones take 0x100000FC and the 8-bit ones take 0x100000FB.
            Update("R_ui16CPU_DeviceID", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui8CPU_FirmwareRevision", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8CPU_HardwareRevision", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui16TestCommand", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui8TestFunctionStates", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8TestFunctionValue", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8PrTestState", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8TestModeTimeoutCounter", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8IsImpulseActive", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // R_ud32Flow and R_si16Flow differ in width and encoding. The first is INT32S_BCD with
            // 0x100000FD, the second is INT16S with 0x100000FC.
            Update("R_ud32Flow", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_si16Flow", 0x10000000 | 0xFC, EDataFieldType.INT16S);
            // R_xDateClockSecTimeZone is an INT64U with int.MaxValue, while R_si8TimeZone right
            // after it is a signed byte with 0x100000FB.
            Update("R_xDateClockSecTimeZone", int.MaxValue, EDataFieldType.INT64U);
            Update("R_si8TimeZone", 0x10000000 | 0xFB, EDataFieldType.INT8S);
            // The clock entries use 0x6D (109) with the high bit clear across three types.
            // R_xDateClockSec and R_UHR_SEC are BYTE_ARRAY, the four clock words are INT32U, and
            // R_ui16Time is INT16U. Single-byte parts such as R_ui8Second, R_ui8Minute and
            // R_ui8Hour keep 0x100000FB.
            Update("R_xDateClockSec", 0x000 | 0x6D, EDataFieldType.BYTE_ARRAY);
            Update("R_UHR_SEC", 0x000 | 0x6D, EDataFieldType.BYTE_ARRAY);
            Update("R_ui8Second", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui32MBusClock", 0x000 | 0x6D, EDataFieldType.INT32U);
            Update("R_xDateClock", 0x000 | 0x6D, EDataFieldType.INT32U);
            Update("R_xMBusClock", 0x000 | 0x6D, EDataFieldType.INT32U);
            Update("R_UHR", 0x000 | 0x6D, EDataFieldType.INT32U);
            Update("R_ui16Time", 0x000 | 0x6D, EDataFieldType.INT16U);
            Update("R_ui8Minute", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8Hour", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // R_ui16Date takes 0x6C, one below the 0x6D of R_ui16Time, while R_ui8Day and
            // R_ui8Month use 0x100000FB like the other single-byte clock parts.
            Update("R_ui16Date", 0x000 | 0x6C, EDataFieldType.INT16U);
            Update("R_ui8Day", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8Month", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8SystemTimeCounter", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // The RF test, interrupt and pointer entries through R_ui16RFDataPointer follow the
            // width pattern. R_si8IrdaSessionTimeout is the signed one among them, INT8S with
            // 0x100000FB.
            Update("R_ui16SingleTestRfDuration", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16TestRfRepeatCnt", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui8TestRfPeriode", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8TestRfPeriodeTimer", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8LastTestFunctionStates", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui16SoftwareInterruptFlags", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui8InterruptGroupFlags", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_si8IrdaSessionTimeout", 0x10000000 | 0xFB, EDataFieldType.INT8S);
            Update("R_ui16RFTabPointer", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFDataPointer", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            // The RF groups that start here (sub-second, synchronous, walk-by and plain RF timer)
            // share one shape. The container is a byte array with int.MaxValue, the unnumbered
            // 16-bit entry uses 0x100000FC, and the entries numbered 0 to 3 use int.MaxValue. The
            // walk-by group lists its unnumbered entry before the container.
            Update("R_xRFOMSSubSecound", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui16RFOMSSubSecound", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFOMSSubSecound0", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFOMSSubSecound1", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFOMSSubSecound2", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFOMSSubSecound3", int.MaxValue, EDataFieldType.INT16U);
            Update("R_si16ArtificialXtalOffest", int.MaxValue, EDataFieldType.INT16S);
            Update("R_ui16RFConfigurationOrSignature", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFrechargeTimer", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_xRFSynchronousTimer", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui16RFSynchronousTimer", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFSynchronousTimer0", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFSynchronousTimer1", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFSynchronousTimer2", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFSynchronousTimer3", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFWalkbyTimer", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_xRFWalkbyTimer", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui16RFWalkbyTimer0", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFWalkbyTimer1", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFWalkbyTimer2", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFWalkbyTimer3", int.MaxValue, EDataFieldType.INT16U);
            Update("R_xRFTimer", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui16RFTimer", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFTimer0", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFTimer1", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFTimer2", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFTimer3", int.MaxValue, EDataFieldType.INT16U);
            // R_ui16RFCRC0 through R_ui16RFCRC5 and R_ui16RFCRCX use 0x100000FC, while
            // R_ui16RFCRC6 and R_ui16RFCRC7 use int.MaxValue. The number in a name does not
            // predict its code.
            Update("R_ui16RFCRC0", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFCRC1", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFCRC2", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFCRC3", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFCRC4", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFCRC5", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RFCRC6", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFCRC7", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RFCRCX", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            // R_xDataBuffer4RF and the two RF pointer words use int.MaxValue. The length and
            // profile bytes after them return to 0x100000FB.
            Update("R_xDataBuffer4RF", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui16RfTabPointerS1Service", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16RfPointer2TLG", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui8RFRestLength", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8RFDataRestLength", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8SavedProfilNr", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8SavedProfilNr2nd", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // R_xRFAccessNumber is an INT32U with int.MaxValue. Unlike the timer groups, its
            // numbered entries 0 to 3 are INT8U with 0x100000FB, and the unnumbered
            // R_ui16RFAccessNumber is 16-bit with 0x100000FC.
            Update("R_xRFAccessNumber", int.MaxValue, EDataFieldType.INT32U);
            Update("R_ui16RFAccessNumber", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui8RFAccessNumber0", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8RFAccessNumber1", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8RFAccessNumber2", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8RFAccessNumber3", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8RFStatusByte", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // R_xTelegramCount has yet another shape. It is an INT32U container with int.MaxValue,
            // the unnumbered INT8U entry takes 0x100000FB, and the numbered entries 0 to 3 take
            // int.MaxValue.
            Update("R_xTelegramCount", int.MaxValue, EDataFieldType.INT32U);
            Update("R_ui8TelegramCount", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8TelegramCount0", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8TelegramCount1", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8TelegramCount2", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8TelegramCount3", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RFLengthByte", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8RFCField", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8RFCompleteLength", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // In the fine-timing sub-second group, even the unnumbered
            // R_ui8RRFFineTimingSubSecound uses int.MaxValue. R_ui8RFFineTimingAccASYN below uses
            // 0x100000FB instead. R_ui8RFStateHandle is listed before its R_xRFStateHandle
            // container.
            Update("R_xRFFineTimingSubSecound", int.MaxValue, EDataFieldType.INT32U);
            Update("R_ui8RRFFineTimingSubSecound", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RRFFineTimingSubSecound0", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RRFFineTimingSubSecound1", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RRFFineTimingSubSecound2", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RRFFineTimingSubSecound3", int.MaxValue, EDataFieldType.INT8U);
            Update("R_xRFFineTimingAccASYN", int.MaxValue, EDataFieldType.INT32U);
            Update("R_ui8RFFineTimingAccASYN", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8RFFineTimingAccASYN0", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RFFineTimingAccASYN1", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RFFineTimingAccASYN2", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RFFineTimingAccASYN3", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RFStateHandle", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_xRFStateHandle", int.MaxValue, EDataFieldType.INT32U);
            Update("R_ui8RFStateHandle0", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RFStateHandle1", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RFStateHandle2", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8RFStateHandle3", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8SpiritPartNum", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8SpiritVersNum", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8RfLengthOfAllData", int.MaxValue, EDataFieldType.INT8U);
            // R_si16ChipTemperature is INT16S and R_ud16ChecksCurrentValueWater is INT16S_BCD, and
            // both use 0x100000FC. The 16-bit code covers signed, unsigned and BCD types alike.
            Update("R_si16ChipTemperature", 0x10000000 | 0xFC, EDataFieldType.INT16S);
            Update("R_ud16ChecksCurrentValueWater", 0x10000000 | 0xFC, EDataFieldType.INT16S_BCD);
            Update("R_ui16DynamicCrystalCorrectionCount", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16DynamicCrystalCorrectionLastIncrement", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            // R_s_instEsiCtrl is a byte array with int.MaxValue. The entries from
            // R_ui16EsiPulsesCurrent to R_ui16EsiFlags take 0x100000FB or 0x100000FC by width.
            // R_ui8EsiStaticCalibState, the eight DAC entries for channels 0 and 1, and
            // R_ui16MinMaxCheck go back to int.MaxValue.
            Update("R_s_instEsiCtrl", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui16EsiPulsesCurrent", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_si16EsiPulsCount", 0x10000000 | 0xFC, EDataFieldType.INT16S);
            Update("R_si16EsiPulsCountMeasCycle", 0x10000000 | 0xFC, EDataFieldType.INT16S);
            Update("R_ui16EsiPulsCountActivity", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui8EsiActivityState", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8EsiActivityTimer", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui16EsiFlags", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui8EsiStaticCalibState", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui16EsiDacMinVarCh0", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16EsiDacMaxVarCh0", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16EsiDacMeanValueCh0", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16EsiDacStartValueCh0", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16EsiDacMinVarCh1", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16EsiDacMaxVarCh1", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16EsiDacMeanValueCh1", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16EsiDacStartValueCh1", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16MinMaxCheck", int.MaxValue, EDataFieldType.INT16U);
            // The two 32-bit credit entries get identical arguments, INT32U with 0x100000FD
            // (268435709).
            Update("R_ui32IrDA_Kredit", 0x10000000 | 0xFD, EDataFieldType.INT32U);
            Update("R_ui32IrdaCommunicationCredit", 0x10000000 | 0xFD, EDataFieldType.INT32U);
            Update("R_ui16InLineTestState", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16LeakageHorCounter", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16FlowSensorTempNOWA", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            // R_xStructIrDA and R_xStructFunk are byte arrays with 0x100000FE, not int.MaxValue
            // like most other x-named containers.
            Update("R_xStructIrDA", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
            Update("R_xStructFunk", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
            Update("R_ui16TemporaryPassword", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            // R_xStructTestVolume is an INT64U with int.MaxValue, and the two entries after it use
            // 0x100000FC and 0x100000FD. The current-volume pairs below split the same way:
            // byte-array containers at int.MaxValue and INT32S_BCD values at 0x100000FD.
            Update("R_xStructTestVolume", int.MaxValue, EDataFieldType.INT64U);
            Update("R_ui16TestVolumeRest", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ud32TestVolume", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_xFlowValue", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
            Update("R_xCurVolume", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ud32CurrentVolume", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_xCurVolumeRev", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ud32CurrentVolumeRev", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_xCurVolRollReg", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ud32CurrentVolumeRoll", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            // R_ui32TestVolume repeats 0x100000FD but is typed INT32U rather than INT32S_BCD like
            // R_ud32TestVolume above.
            Update("R_ui32TestVolume", 0x10000000 | 0xFD, EDataFieldType.INT32U);
            Update("R_ui16PrImpOfLastCycle", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16PrRestImp", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16PrRestImpCycle", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16PrPulsPeriode", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16PrImpAufl", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            // Three 16-bit time-stamp entries use 0x6D (109), the code of the clock entries,
            // rather than 0x100000FC.
            Update("R_ui16TimeStampHCnt", 0x000 | 0x6D, EDataFieldType.INT16U);
            Update("R_ui16LastVolMeasureTimeStamp", 0x000 | 0x6D, EDataFieldType.INT16U);
            Update("R_ui16BvLastVolMeasTimeStamp", 0x000 | 0x6D, EDataFieldType.INT16U);
            // The single-byte entries from R_ui8ParaShifter to R_ui8MaxFlowShift take 0x100000FB,
            // except R_ui8Timer4SetDeviceSeal, which uses int.MaxValue.
            Update("R_ui8ParaShifter", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8Timer4SetDeviceSeal", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8ActivityFlags", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8StaticCrystalCorrectionCount", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8LeakageHorDiv100Counter", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8MaxFlowShift", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // The LCD state entries from R_u_LCD_fsm_substate to R_s_SYSEVENT_StatusStorage all
            // use int.MaxValue. R_u8_LCD_fsm_substate_flags and R_s_SYSEVENT_StatusStorage are
            // registered as INT24U.
            Update("R_u_LCD_fsm_substate", int.MaxValue, EDataFieldType.INT16U);
            Update("R_s_LCD_display_buffer", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_e_LCD_fsm_state", int.MaxValue, EDataFieldType.INT8U);
            Update("R_u8_LCD_fsm_substate_timeout", int.MaxValue, EDataFieldType.INT8U);
            Update("R_u8_LCD_fsm_substate_flags", int.MaxValue, EDataFieldType.INT24U);
            Update("R_u8_extended_subtask_param", int.MaxValue, EDataFieldType.INT8U);
            Update("R_u8_Checksum_taskflags", int.MaxValue, EDataFieldType.INT8U);
            Update("R_s_SYSEVENT_StatusStorage", int.MaxValue, EDataFieldType.INT24U);
            Update("R_ui16NetworkAddress", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            // The RF installation entries follow the clock codes. The combined INT32U value and
            // the INT16U time use 0x6D, and the INT16U date uses 0x6C.
            Update("R_xRFInstallationDateTime", 0x000 | 0x6D, EDataFieldType.INT32U);
            Update("R_ui16RFInstallationTime", 0x000 | 0x6D, EDataFieldType.INT16U);
            Update("R_ui16RFInstallationDate", 0x000 | 0x6C, EDataFieldType.INT16U);
            // R_xRFConfiguration is a byte array with int.MaxValue. R_ui16RFConfiguration and
            // R_ui8FUNKPARA follow the width pattern.
            Update("R_xRFConfiguration", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui16RFConfiguration", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui8FUNKPARA", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // R_xWBParameter is an INT64U with int.MaxValue. Unlike in the RF timer groups, every
            // walk-by entry after it, including R_ui8WalkbyDayCount0 to 3, uses 0x100000FB.
            Update("R_xWBParameter", int.MaxValue, EDataFieldType.INT64U);
            Update("R_ui8DOWWOWB", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbyDaysPerSaison", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbyDelayDays", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbyStartHour", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbyStopHour", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbyAverageTransmitPeriode", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbyDayCount", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbyDayCount0", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbyDayCount1", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbyDayCount2", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbyDayCount3", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // The OMS walk-by block repeats the previous block name for name with an OMS prefix,
            // using the same codes and types. An edit to one block has no effect on the other.
            Update("R_xOMSWBParameter", int.MaxValue, EDataFieldType.INT64U);
            Update("R_ui8OMSDOWWOWB", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8OMSWalkbyDaysPerSaison", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8OMSWalkbyDelayDays", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8OMSWalkbyStartHour", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8OMSWalkbyStopHour", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8OMSWalkbyAverageTransmitPeriode", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8OMSWalkbyDayCount", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8OMSWalkbyDayCount0", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8OMSWalkbyDayCount1", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8OMSWalkbyDayCount2", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8OMSWalkbyDayCount3", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // R_ui8WalkbySaisonsLeft and its entries 0 to 3 all take 0x100000FB. They follow the
            // walk-by pattern rather than the int.MaxValue pattern of the numbered RF entries.
            Update("R_ui8WalkbySaisonsLeft", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbySaisonsLeft0", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbySaisonsLeft1", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbySaisonsLeft2", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8WalkbySaisonsLeft3", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8OMSMask4StatusTelegram", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_au8_LCD_fsm_displayloop_timeouts", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
            Update("R_u8_STATISTIC_CRC_data_start", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // 0x10000000 | 0xC0 is 0x100000C0 (268435648), below the 0xFB to 0xFE codes. From here
            // to R_ud32LastDayValueWater01 it is used for the cut-off value, the month and day
            // values (INT32S_BCD) and the month differences (INT16S). Their byte-array containers
            // use int.MaxValue.
            Update("R_ud32LastCutOffValueVolume", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_xLastMonthValuesWater", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            // The fifteen month entries are listed from 15 down to 01, each a four-byte BCD value
            // with the same code, so the calls run in that descending order.
            Update("R_ud32LastMonthValueWater15", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater14", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater13", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater12", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater11", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater10", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater09", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater08", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater07", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater06", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater05", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater04", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater03", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater02", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastMonthValueWater01", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_xMonthValueDifferencesWater", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            // The twelve difference entries, from 13to12 down to 2to1, are INT16S rather than BCD.
            // They are the only binary entries that share 0x100000C0.
            Update("R_si16MonthValueDifferenceWater13to12", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_si16MonthValueDifferenceWater12to11", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_si16MonthValueDifferenceWater11to10", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_si16MonthValueDifferenceWater10to9", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_si16MonthValueDifferenceWater9to8", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_si16MonthValueDifferenceWater8to7", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_si16MonthValueDifferenceWater7to6", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_si16MonthValueDifferenceWater6to5", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_si16MonthValueDifferenceWater5to4", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_si16MonthValueDifferenceWater4to3", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_si16MonthValueDifferenceWater3to2", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_si16MonthValueDifferenceWater2to1", 0x10000000 | 0xC0, EDataFieldType.INT16S);
            Update("R_xLastDayValuesWater", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            // The seven day entries, listed 07 down to 01, reuse the INT32S_BCD type and the
            // 0x100000C0 code of the month values.
            Update("R_ud32LastDayValueWater07", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastDayValueWater06", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastDayValueWater05", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastDayValueWater04", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastDayValueWater03", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastDayValueWater02", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            Update("R_ud32LastDayValueWater01", 0x10000000 | 0xC0, EDataFieldType.INT32S_BCD);
            // R_ui8DRBusedVolume returns to 0x100000FB. The two checksum words after it are
            // INT16S_BCD with 0x100000FC, and the two dates use 0x6C.
            Update("R_ui8DRBusedVolume", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ud16ChecksLastCutOffValueVolume", 0x10000000 | 0xFC, EDataFieldType.INT16S_BCD);
            Update("R_ud16ChecksLastMonthValueWater", 0x10000000 | 0xFC, EDataFieldType.INT16S_BCD);
            Update("R_ui16DateLastCutOff", 0x000 | 0x6C, EDataFieldType.INT16U);
            Update("R_ui16DateLastMonthend", 0x000 | 0x6C, EDataFieldType.INT16U);
            Update("R_u16_checksum_statistic", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            // The operating-hour counters are INT32S_BCD with 0x100000FD.
            // R_ui16RemainTime4TestMode, which sits among them, is 16-bit with 0x100000FC.
            Update("R_ud32OperatingHourCounter", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_ud32MaxOperatingHour", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_ui16RemainTime4TestMode", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ud32MaxOperatingHourReloadVal", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_ui8BatChangeCounter", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // R_ud32MaxFlow and R_ud32MaxFlowDuration are INT32S_BCD with 0x100000FD, with the
            // 0x6C date R_ui16MaxFlowDate between them.
            Update("R_ud32MaxFlow", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_ui16MaxFlowDate", 0x000 | 0x6C, EDataFieldType.INT16U);
            Update("R_ud32MaxFlowDuration", 0x10000000 | 0xFD, EDataFieldType.INT32S_BCD);
            Update("R_ui16ErrorDate", 0x000 | 0x6C, EDataFieldType.INT16U);
            Update("R_xErrorCode", 0x10000000 | 0xFD, EDataFieldType.INT32U);
            Update("R_xActErrorCode", 0x10000000 | 0xFD, EDataFieldType.INT32U);
            Update("R_ui8TS", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // The thirty count entries and their limit counterparts all share 0x100000FB and
            // INT8U. A limit entry and its count entry differ in these calls only by name.
            Update("R_xErrorCount", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_ui8ERRORCOUNT_NEGATIV_FLOW", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_TEMP_OUTOF_RANGE", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_LOWPOWER", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_IN_HARDWARE", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_STORED_ERROR", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_AIR_IN_FLOWSENSOR", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_FSENSOR_BROKEN", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_FSENSOR_SHORTED", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_RSENSOR_BROKEN", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_RSENSOR_SHORTED", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_4WIRE_WRONG_CONNECT", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_OPTO_CREDITS_EMPTY", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_MBUS_CREDITS_EMPTY", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_FLOW_OUTOF_RANGE", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_CURRENT_SERV_UNCERTAIN", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_INIT", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_RAM", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_ROM", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_NOT_INITIALIZED", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_VSENSOR", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_TMEASURE", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_SCANIF", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_MODUL", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_ARITHMETIC", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_LC1", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_LC2", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_LC3", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_SCANIF_RANGE", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_SABOTAGECONTACT", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8ERRORCOUNT_MAGNETIC_MANIPULATION", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8StatusField", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // The twelve _COUNTER entries from R_ui8BOR_COUNTER to R_ui8ACCESS_VIOLATION_COUNTER,
            // and the six group lock and unlock counts after them, are INT8U with int.MaxValue.
            // They do not use the 0x100000FB of most other 8-bit entries.
            Update("R_ui8BOR_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8POR_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8NMI_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8WATCHDOG_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8VACANT_MEM_ACC_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8FETCH_IN_IO_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8WRONG_PSW_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8NIP_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8AOR_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8FRAM_ERROR_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8OSC_FAULT_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8ACCESS_VIOLATION_COUNTER", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8Group01ErrLockCount", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8Group01ErrUnLockCount", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8Group02ErrLockCount", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8Group02ErrUnLockCount", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8Group03ErrLockCount", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui8Group03ErrUnLockCount", int.MaxValue, EDataFieldType.INT8U);
            Update("R_ui16ADC12Calibration_p", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16CAL_ADC_T_GAIN", int.MaxValue, EDataFieldType.INT16U);
            // The RfConform entries are INT16U. The manufacturer code takes 0x10000006, while the
            // three DV month entries take 0x100000FC.
            Update("R_ui16RfConformManufacturerCode", 0x10000000 | 0x006, EDataFieldType.INT16U);
            Update("R_ui16RfConformDV2MonthNewest", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RfConformDV1MonthOldest", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RfConformDV4MonthNewest", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            // Every entry from R_si16DCOdeviation through R_sImpulseLimits uses int.MaxValue. The
            // five INT16S values from R_si16HystP to R_si16ShiftDown sit between the two
            // byte-array parameter blocks and the two INT16U DAC bounds.
            Update("R_si16DCOdeviation", int.MaxValue, EDataFieldType.INT16S);
            Update("R_s_EsiCtrlParams", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_xEsiRegulationValues", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_si16HystP", int.MaxValue, EDataFieldType.INT16S);
            Update("R_si16HystN", int.MaxValue, EDataFieldType.INT16S);
            Update("R_si16Watch", int.MaxValue, EDataFieldType.INT16S);
            Update("R_si16ShiftUp", int.MaxValue, EDataFieldType.INT16S);
            Update("R_si16ShiftDown", int.MaxValue, EDataFieldType.INT16S);
            Update("R_ui16EsiDacMittelwertMax", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16EsiDacMittelwertMin", int.MaxValue, EDataFieldType.INT16U);
            Update("R_xActivityControlValues", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_aTsmClkDividerValues", int.MaxValue, EDataFieldType.BYTE_ARRAY);
            Update("R_sImpulseLimits", int.MaxValue, EDataFieldType.INT64U);
            // R_ui16SignatureProducerKey and R_ui16ChecksumDeviceFlash use 0x100000FC.
            // R_ui16RefACalibration_p between them uses int.MaxValue.
            Update("R_ui16SignatureProducerKey", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui16RefACalibration_p", int.MaxValue, EDataFieldType.INT16U);
            Update("R_ui16ChecksumDeviceFlash", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            // R_xDeviceVersionData is an INT64U with int.MaxValue. The entries after it are listed
            // build, patch, minor, major, with the 16-bit build at 0x100000FC and the three 8-bit
            // entries at 0x100000FB.
            Update("R_xDeviceVersionData", int.MaxValue, EDataFieldType.INT64U);
            Update("R_ui16VersionBuild", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui8VersionPatch", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8VersionMinor", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8VersionMajor", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui16MetroRevision", 0x10000000 | 0xFC, EDataFieldType.INT16U);
            Update("R_ui8NowaToolversion", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            Update("R_ui8MBusSoftwareVersion", 0x10000000 | 0xFB, EDataFieldType.INT8U);
            // R_xBuildDate is the last call, a byte array with 0x100000FE. An entry appended after
            // it would be passed to Update after every other name.
            Update("R_xBuildDate", 0x10000000 | 0xFE, EDataFieldType.BYTE_ARRAY);
        }
    }
}
