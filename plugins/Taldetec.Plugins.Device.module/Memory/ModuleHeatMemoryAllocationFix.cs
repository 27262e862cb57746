/*
 * Assigns each named memory entry of the module a numeric code and an EDataFieldType by calling
 * the inherited Update once per name, with three arguments each time. The table lives in an
 * override of MemoryAllocation's virtual UpdateMemoryType, so it runs whenever that method is
 * invoked on an instance of a concrete subclass. Because the class is abstract, the table reaches
 * callers only through such subclasses. The class keeps no state of its own; anything that changes
 * is whatever Update changes in the inherited allocation. The calls run top to bottom in source
 * order, and related names sit together with matching arguments, such as per-channel history
 * values, per-fault limits and counters, and numbered slots.
 */
#region suppress StyleCop

#pragma warning disable 1587
/// \file
/// Suppress some code analysis warnings 
#pragma warning restore 1587

#pragma warning disable SA1121 // disable built-in type aliases rule
#endregion

namespace Taldetec.Plugins.Device.module.Memory
{
    using System;

    using Taldetec.Api.Mbus;
    using Taldetec.Plugins.Device.Memory;

    /// <summary>
    /// The class is abstract and declares only the override below, so it cannot be instantiated;
    /// any abstract members of MemoryAllocation are left for the concrete subclass to implement. A
    /// subclass that overrides UpdateMemoryType again replaces this whole table unless it calls
    /// base.UpdateMemoryType(). The CA1502 suppression on the method only quiets the code-analysis
    /// tool about the length of the call list and has no effect at run time.
    /// </summary>
    public abstract class ModuleHeatMemoryAllocationFix : MemoryAllocation
    {
        /// Update memory type changes the memory type OwnerScope or VariableType to the values used in the module.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
            Justification = "Reviewed. Complexity is confirmed.")]
        protected override void UpdateMemoryType()
        {
            // Every call has the same shape: the entry name as a string literal, an int code, and
            // an EDataFieldType. The compiler does not check the names against anything, so a
            // misspelt name still builds and is passed to Update exactly as written. int.MaxValue
            // is 2147483647, well above every hex code in the method; the largest, 0x100000FE, is
            // 268435710.
            this.Update("R_xCECTL3", int.MaxValue, EDataFieldType.DxUnsignedInt);
            // 0x100000FB, 0x100000FC, 0x100000FD and 0x100000FE are four consecutive ints,
            // 268435707 to 268435710. One wrong hex digit turns one into another and still
            // compiles, so compare a new entry with its neighbours in the same group.
            this.Update("R_ui16ChecksumDeviceInfo", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui32PRODUCTION_NUMBER", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_ui24PRODUCTION_STATE", 0x100000FE, EDataFieldType.DxBYTE2);
            // The code and the type are passed independently. These three entries share 0x100000FB
            // but take DxByte, DxByte and DxSHORT, so neither argument can be worked out from the
            // other. DxByte appears on no other entry in the method.
            this.Update("R_ud8ProductionStep", 0x100000FB, EDataFieldType.DxByte);
            this.Update("R_ud8FailNr", 0x100000FB, EDataFieldType.DxByte);
            this.Update("R_ui8HW_VERSION", 0x100000FB, EDataFieldType.DxSHORT);
            // An entry passed int.MaxValue with DxVOID carries no sized type. The same pair also
            // opens the VIF and error-limit runs further down.
            this.Update("R_xCLEAR_GAP", int.MaxValue, EDataFieldType.DxVOID);
            // R_ud32DEVICE_ID, R_ud32SerialnumberCh0, R_DEVICE_ID and R_IDNR each get 0x100000FD
            // with DxUnsignedLong. On the lines between them, the fabrication-number names take a
            // different code with the same type.
            this.Update("R_ud32DEVICE_ID", 0x100000FD, EDataFieldType.DxUnsignedLong);
            // 0x078 is passed by exactly four entries: R_ud32FAB_NR, R_ud32MBusFabNr, R_FAB_NR and
            // R_FABNR. Each of them uses DxUnsignedLong.
            this.Update("R_ud32FAB_NR", 0x078, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32MBusFabNr", 0x078, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32SerialnumberCh0", 0x100000FD, EDataFieldType.DxUnsignedLong);
            this.Update("R_DEVICE_ID", 0x100000FD, EDataFieldType.DxUnsignedLong);
            this.Update("R_FAB_NR", 0x078, EDataFieldType.DxUnsignedLong);
            this.Update("R_FABNR", 0x078, EDataFieldType.DxUnsignedLong);
            this.Update("R_IDNR", 0x100000FD, EDataFieldType.DxUnsignedLong);
            // 0x10C appears only on this pair of entries, and both take DxDWORD.
            this.Update("R_ALBATROS_ID", 0x10C, EDataFieldType.DxDWORD);
            this.Update("R_xAlbatrosID", 0x10C, EDataFieldType.DxDWORD);
            // R_GER_ASN and R_xOldASN pair 0x100000FE with DxVOID, as do R_xAESKey,
            // R_xArtikelSachNummer, R_xASNNumber, R_xStructIrDA and R_xStructFunk.
            // R_ui24PRODUCTION_STATE pairs the same code with DxBYTE2, which is another case of
            // code and type varying independently.
            this.Update("R_GER_ASN", 0x100000FE, EDataFieldType.DxVOID);
            this.Update("R_xOldASN", 0x100000FE, EDataFieldType.DxVOID);
            // R_IDNR_OFFSET shares 0x100000FD with the entries above but takes DxBYTE3 instead of
            // DxUnsignedLong. Entries with the same code can therefore still differ in type.
            this.Update("R_IDNR_OFFSET", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_ud32RFsmartStartVolumeThreshold", 0x100000FD, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32CustomerLocation", 0x100000FD, EDataFieldType.DxUnsignedLong);
            this.Update("R_CUSTOMER_LOCATION", 0x100000FD, EDataFieldType.DxUnsignedLong);
            // From R_ui16MBRightsSetup to R_ui16DeviceConfiguration, every entry takes 0x100000FC
            // with DxUnsignedInt. The two exceptions are R_xAESKey, with 0x100000FE and DxVOID,
            // and R_xAutorisation, with 0x100000FD and DxBYTE3.
            this.Update("R_ui16MBRightsSetup", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_xAESKey", 0x100000FE, EDataFieldType.DxVOID);
            this.Update("R_xAutorisation", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_ui16UserID", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16UserPassword", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16DeviceConfiguration", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // These two entries are the only ones in the method that use DxWORD, and both pass
            // int.MaxValue.
            this.Update("R_ud16TlgVersionParameters", int.MaxValue, EDataFieldType.DxWORD);
            this.Update("R_ud16TlgVersionHydraulic", int.MaxValue, EDataFieldType.DxWORD);
            // R_xArtikelSachNummer and R_xASNNumber take 0x100000FE with DxVOID, while the
            // numbered ASN blocks after them all take int.MaxValue.
            this.Update("R_xArtikelSachNummer", 0x100000FE, EDataFieldType.DxVOID);
            this.Update("R_xASNNumber", 0x100000FE, EDataFieldType.DxVOID);
            // The ASN blocks run in descending order from 14 to 01. Blocks 14 to 03 use DxSHORT,
            // block 02 uses DxUnsignedInt and block 01 uses DxBYTE3, so the last two must not be
            // copied from the others when editing.
            this.Update("R_xASNBlock14", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock13", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock12", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock11", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock10", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock09", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock08", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock07", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock06", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock05", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock04", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock03", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xASNBlock02", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_xASNBlock01", int.MaxValue, EDataFieldType.DxBYTE3);
            // R_xVIFs opens a run of nine R_ui8VIF entries. Each of them takes 0x100000FB with
            // DxSHORT, from EnergyCh1 through Power.
            this.Update("R_xVIFs", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui8VIFEnergyCh1", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8VIFEnergyCh2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8VIFVolume", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8VIFWaterMeter01", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8VIFWaterMeter02", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8VIFTestEnergy", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8VIFTestVolume", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8VIFFlow", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8VIFPower", 0x100000FB, EDataFieldType.DxSHORT);
            // R_xErrorLimit opens thirty ERRORLIMIT entries, and each one takes 0x100000FB with
            // DxSHORT. The ERRORCOUNT run further down uses the same thirty suffixes in the same
            // order, with the same code and type. A suffix added to one run therefore has no
            // counterpart in the other unless it is added there too.
            this.Update("R_xErrorLimit", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui8ERRORLIMIT_NEGATIV_FLOW", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_TEMP_OUTOF_RANGE", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_LOWPOWER", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_IN_HARDWARE", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_STORED_ERROR", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_AIR_IN_FLOWSENSOR", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_FSENSOR_BROKEN", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_FSENSOR_SHORTED", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_RSENSOR_BROKEN", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_RSENSOR_SHORTED", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_4WIRE_WRONG_CONNECT", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_OPTO_CREDITS_EMPTY", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_MBUS_CREDITS_EMPTY", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_FLOW_OUTOF_RANGE", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_CURRENT_SERV_UNCERTAIN", 0x100000FB, EDataFieldType.DxSHORT);
            // INIT, RAM, ROM and NOT_INITIALIZED sit in the middle of the run. Their ERRORCOUNT
            // counterparts sit at the same position, which keeps the two lists comparable line by
            // line.
            this.Update("R_ui8ERRORLIMIT_INIT", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_RAM", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_ROM", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_NOT_INITIALIZED", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_VSENSOR", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_TMEASURE", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_SCANIF", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_MODUL", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_ARITHMETIC", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_LC1", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_LC2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_LC3", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_SCANIF_RANGE", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORLIMIT_SABOTAGECONTACT", 0x100000FB, EDataFieldType.DxSHORT);
            // This is the last ERRORLIMIT entry. MAGNETIC_MANIPULATION also ends the ERRORCOUNT
            // run, so both runs end on the same suffix.
            this.Update("R_ui8ERRORLIMIT_MAGNETIC_MANIPULATION", 0x100000FB, EDataFieldType.DxSHORT);

            // Every entry from R_lwXTAL_FREQUENCY to R_PKT_T1_Init passes int.MaxValue. Only the
            // type varies: DxBYTE3, DxVOID, DxSignedInt or DxBYTE2.
            this.Update("R_lwXTAL_FREQUENCY", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_xRadioInit_S1_mode", int.MaxValue, EDataFieldType.DxVOID);
            // Every R_si16 entry in the method gets DxSignedInt. This covers the crystal offsets
            // here, the chip temperature, the DCO deviation and the month-value differences of
            // both channels.
            this.Update("R_si16XtalOffsetPpmS1", int.MaxValue, EDataFieldType.DxSignedInt);
            this.Update("R_xRadioInit_S1_mode_2", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_xRadioInit_C1T1_mode", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_si16XtalOffsetPpmC1T1", int.MaxValue, EDataFieldType.DxSignedInt);
            this.Update("R_xRadioInit_C1T1_mode_2", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_xPALevel", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_xLoadCapacity", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_PKT_C1_Init", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_xMode4Profile", int.MaxValue, EDataFieldType.DxVOID);
            // DxBYTE2 is used only by these three PKT init entries and, near the top, by
            // R_ui24PRODUCTION_STATE.
            this.Update("R_PKT_S1_Init", int.MaxValue, EDataFieldType.DxBYTE2);
            this.Update("R_PKT_S1m_Init", int.MaxValue, EDataFieldType.DxBYTE2);
            this.Update("R_PKT_T1_Init", int.MaxValue, EDataFieldType.DxBYTE2);
            // 0x10000006 (268435462) appears only on these three manufacturer-code entries, each
            // with DxUnsignedInt. It sits outside the consecutive 0x100000FB to 0x100000FE range
            // despite looking similar.
            this.Update("R_ui16ManufacturerCode", 0x10000006, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16AMRManufCodeSoftAdr", 0x10000006, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16OMSManufacturerCode", 0x10000006, EDataFieldType.DxUnsignedInt);
            // R_ui16AESConfiguration and R_ui16OMSTransmitPeriode return to 0x100000FC with
            // DxUnsignedInt. The Spirit timeout header after them goes back to int.MaxValue with
            // DxVOID.
            this.Update("R_ui16AESConfiguration", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16OMSTransmitPeriode", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_xTimeouts4SpiritDrive", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui8RfFineTimingMasks", 0x100000FC, EDataFieldType.DxSHORT);
            this.Update("R_ui8TestPALevel", int.MaxValue, EDataFieldType.DxSHORT);
            // The S1 service and the two Laengenanpassung entries pass int.MaxValue with DxSHORT.
            // R_ui8RfManufacturerConfiguration right after them takes 0x100000FB.
            this.Update("R_ui8RfS1ServiceConfiguration", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RfLaengenanpassung4AMR", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RfLaengenanpassung4OMS", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RfManufacturerConfiguration", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui16HigherTempCrystallCorrection", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16LowerTempCrystallCorrection", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_si16MidTemp4CrystallCorrection", int.MaxValue, EDataFieldType.DxSignedInt);
            // CBin is used by exactly three entries: this one, R_si8TimeZone and
            // R_si8IrdaSessionTimeout. Those are also the only R_si8 names in the method.
            this.Update("R_si8StaticCrystalCorrection", int.MaxValue, EDataFieldType.CBin);
            // The three Ene_IR entries all take int.MaxValue with DxBYTE3.
            this.Update("R_ui32Ene_IR_Pon", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_ui32Ene_IR", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_ui32Ene_IR_Emergency", int.MaxValue, EDataFieldType.DxBYTE3);
            // These nine TimeoutIR entries take int.MaxValue with DxUnsignedInt.
            this.Update("R_ui16_TimeoutIR_STARTIC", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16_TimeoutIR_WAITFOR_SYNC", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16_TimeoutIR_INSYNCSEQ", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16_TimeoutIR_SEND_SYNC_QUIT_3RD", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16_TimeoutIR_RECEIVE_DATA", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16_TimeoutIR_RX_RESYNC", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16_TimeoutIR_RXTXTIME", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16_TimeoutIR_TXRXTIME", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16_TimeoutIR_QCORR_DELAYTIME", int.MaxValue, EDataFieldType.DxUnsignedInt);
            // R_WZ_CFG and the four R_WZ timeout entries take 0x100000FC with DxUnsignedInt.
            // R_STARTDATUM sits between them with 0x06C.
            this.Update("R_WZ_CFG", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // Every entry that passes 0x06C also passes DxUnsignedInt. That includes R_STARTDATUM
            // here, R_ui16Date, the error, cut-off and month-end dates, and
            // R_ui16RFInstallationDate.
            this.Update("R_STARTDATUM", 0x06C, EDataFieldType.DxUnsignedInt);
            this.Update("R_WZ_VV_TIMEOUT", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_WZ_FV_TIMEOUT", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_WZ_ERR_TIMEOUT_FALSCH_VERBUNDEN", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_WZ_ERR_TIMEOUT_MANIPULIERT", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // R_ui16MaxActualityDuration passes int.MaxValue, unlike the 0x100000FC timeouts just
            // above it.
            this.Update("R_ui16MaxActualityDuration", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_CFG", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8SupplyVoltageBase", int.MaxValue, EDataFieldType.DxSHORT);
            // The three R_aui8 entries all pass int.MaxValue, but with different types: DxVOID for
            // the lookup, DxBYTE3 for the sampling delay and DxVOID for the test timeout header.
            this.Update("R_aui8CompFractionLookup", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui8CompFractionInSleep", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_EMIPREEMPHASIS", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_aui8SamplingPointDelay", int.MaxValue, EDataFieldType.DxBYTE3);
            // R_aui8TimeOut4WmzTest is followed by five TIMEOUT4WZTEST entries. Each one passes
            // int.MaxValue with DxSHORT.
            this.Update("R_aui8TimeOut4WmzTest", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_TIMEOUT4WZTEST_SLEEPMODE", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_TIMEOUT4WZTEST_VORLAEUFIG_VERBUNDEN", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_TIMEOUT4WZTEST_FEST_VERBUNDEN", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_TIMEOUT4WZTEST_FALSCH_VERBUNDEN", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_TIMEOUT4WZTEST_MANIPULIERT", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8TimeOut4WmzDisplay", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui16Timeout4VQuiet", int.MaxValue, EDataFieldType.DxUnsignedInt);
            // These two offset entries are the only ones in the method that use DxSignedLong.
            this.Update("R_ui16SOffset", int.MaxValue, EDataFieldType.DxSignedLong);
            this.Update("R_ui16ASOffset", int.MaxValue, EDataFieldType.DxSignedLong);
            // R_xRfAsynAndChargeTimes opens paired AMR and OMS entries with int.MaxValue:
            // DxUnsignedInt for gaps and distances, DxSHORT for the counts. The AsynMon distance
            // and count have only an AMR entry, with no OMS partner.
            this.Update("R_xRfAsynAndChargeTimes", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui16AMRGapAsynTLG", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16OMSGapAsynTLG", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16AMRSyn1stStartDistance", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16OMSSyn1stStartDistance", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16AMRAsynTDistance", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16OMSAsynTDistance", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16AMRAsynMonTDistance", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8AMRNrOfInst", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSNrOfInst", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8AMRNrOfAsyn", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSNrOfAsyn", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8AMRNrOfAsynMon", int.MaxValue, EDataFieldType.DxSHORT);
            // The S1 and C1T1 PA ramp step widths form a pair with identical arguments.
            this.Update("R_ui8_S1_mode_PARampStepWidth", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8_C1T1_mode_PARampStepWidth", int.MaxValue, EDataFieldType.DxSHORT);
            // R_ui16CPU_DeviceID takes 0x100000FC, but its lo and hi byte entries pass
            // int.MaxValue. The hardware and firmware revision entries after them take 0x100000FB.
            this.Update("R_ui16CPU_DeviceID", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8CPU_DeviceIDlo", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8CPU_DeviceIDhi", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8CPU_HardwareRevision", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8CPU_FirmwareRevision", 0x100000FB, EDataFieldType.DxSHORT);
            // R_xUniqueDieRecord opens the lot/wafer, die position and random-seed entries. All of
            // them pass int.MaxValue, with DxBYTE3, DxUnsignedInt or DxVOID.
            this.Update("R_xUniqueDieRecord", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui32LotWaferID", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_ui16DieXposition", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16DieYposition", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_xRandomNumberSeed", int.MaxValue, EDataFieldType.DxVOID);
            // The test command takes 0x100000FC with DxUnsignedInt, and its state and value bytes
            // take 0x100000FB with DxSHORT.
            this.Update("R_ui16TestCommand", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8TestFunctionStates", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8TestFunctionValue", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_WZ_IDENT_NR", 0x100000FD, EDataFieldType.DxBYTE3);
            // 0x06D does not fix the type. It goes with DxBYTE3 here and on the clock, SABO,
            // wrong-connect and RF installation date-time entries, with DxVOID on R_xDateClockSec
            // and R_UHR_SEC, and with DxUnsignedInt on R_ui16Time and R_ui16RFInstallationTime.
            this.Update("R_WZ_DATETIME", 0x06D, EDataFieldType.DxBYTE3);
            this.Update("R_WZ_STICHTAG", 0x06C, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16WmzTempErrorDate", 0x06C, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16WmzErrorOverBBO", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui32WmzTempErrorCode", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_WZ_LASTMONDATE", 0x06C, EDataFieldType.DxUnsignedInt);
            // The R_WZ_WAERME and R_WZ_VOLUME entries take 0x100000FD with DxBYTE3. The
            // R_ud32CurrentValue and R_ud32CurrentVolume entries share the code but use
            // DxUnsignedLong.
            this.Update("R_WZ_WAERME", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_WZ_WAERME_ST", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_WZ_VOLUME", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_ud32CurrentValueCh1", 0x100000FD, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32CurrentVolume", 0x100000FD, EDataFieldType.DxUnsignedLong);
            // From R_WZ_MEDIUM to R_ui8RFStatusByteCh1, every entry takes 0x100000FB with DxSHORT.
            this.Update("R_WZ_MEDIUM", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_WZ_SECOND", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_WZ_HOUR_100", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WmzTempStatusField", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_WZ_VIF_WAERME", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_WZ_VIF_VOLUME", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8MediumCh1", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8StatusFieldCh1", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFStatusByteCh1", 0x100000FB, EDataFieldType.DxSHORT);
            // The second channel repeats the first channel's arguments for its heat-style totals,
            // current value, VIF, medium, status and RF status entries. The serial numbers of
            // channels 1 and 2 follow with 0x100000FD and DxUnsignedLong, like channel 0 near the
            // top.
            this.Update("R_WZ_KAELTE", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_WZ_KAELTE_ST", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_ud32CurrentValueCh2", 0x100000FD, EDataFieldType.DxUnsignedLong);
            this.Update("R_WZ_VIF_KAELTE", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8MediumCh2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8StatusFieldCh2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFStatusByteCh2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ud32SerialnumberCh1", 0x100000FD, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32SerialnumberCh2", 0x100000FD, EDataFieldType.DxUnsignedLong);
            // R_WZ_UHR takes 0x100000FB with DxBYTE3. Its minute, hour, day and month parts take
            // the same code with DxSHORT.
            this.Update("R_WZ_UHR", 0x100000FB, EDataFieldType.DxBYTE3);
            this.Update("R_WZ_MIN", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_WZ_HOR", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_WZ_DAY", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_WZ_MON", 0x100000FB, EDataFieldType.DxSHORT);
            // R_ui16_ActualityDuration passes int.MaxValue with DxUnsignedInt, matching
            // R_ui16MaxActualityDuration earlier.
            this.Update("R_ui16_ActualityDuration", int.MaxValue, EDataFieldType.DxUnsignedInt);
            // DxBCD is used only here and on R_ud32OperatingHourCounter, both with 0x100000FD.
            this.Update("R_ud32WmzOperatingHours", 0x100000FD, EDataFieldType.DxBCD);
            // R_xDateClockSecTimeZone takes DxDWORD with int.MaxValue. The time-zone byte after it
            // takes CBin, and the clock entries after that take 0x06D.
            this.Update("R_xDateClockSecTimeZone", int.MaxValue, EDataFieldType.DxDWORD);
            this.Update("R_si8TimeZone", 0x100000FB, EDataFieldType.CBin);
            this.Update("R_xDateClockSec", 0x06D, EDataFieldType.DxVOID);
            this.Update("R_UHR_SEC", 0x06D, EDataFieldType.DxVOID);
            // The single second, minute, hour, day and month entries among the clock names take
            // 0x100000FB with DxSHORT. The composite clock, time and date entries take 0x06D or
            // 0x06C.
            this.Update("R_ui8Second", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui32MBusClock", 0x06D, EDataFieldType.DxBYTE3);
            this.Update("R_xDateClock", 0x06D, EDataFieldType.DxBYTE3);
            this.Update("R_xMBusClock", 0x06D, EDataFieldType.DxBYTE3);
            this.Update("R_UHR", 0x06D, EDataFieldType.DxBYTE3);
            this.Update("R_ui16Time", 0x06D, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8Minute", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8Hour", 0x100000FB, EDataFieldType.DxSHORT);
            // R_ui16Date pairs 0x06C with DxUnsignedInt, following the rule for every 0x06C entry.
            this.Update("R_ui16Date", 0x06C, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8Day", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8Month", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_WZ_SEC", 0x100000FB, EDataFieldType.DxSHORT);
            // R_ui8SystemTimeCounter and the test-RF entries after it take 0x100000FB or
            // 0x100000FC according to the same byte/word split as their neighbours.
            this.Update("R_ui8SystemTimeCounter", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui16SingleTestRfDuration", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16TestRfRepeatCnt", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8TestRfPeriode", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8TestRfPeriodeTimer", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8LastTestFunctionStates", 0x100000FB, EDataFieldType.DxSHORT);
            // The interrupt flag words and bytes take 0x100000FC and 0x100000FB, as do the RF
            // table and data pointers that follow.
            this.Update("R_ui16SoftwareInterruptFlags", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8InterruptGroupFlags", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_si8IrdaSessionTimeout", 0x100000FB, EDataFieldType.CBin);
            this.Update("R_ui16RFTabPointer", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFDataPointer", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // Here an int.MaxValue DxVOID header is followed by a base name and slots 0 to 3, each
            // with 0x100000FC and DxUnsignedInt. The synchronous timer, walk-by timer and RF timer
            // groups below repeat this shape.
            this.Update("R_xRFOMSSubSecound", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui16RFOMSSubSecound", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFOMSSubSecound0", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFOMSSubSecound1", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFOMSSubSecound2", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFOMSSubSecound3", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_si16ArtificialXtalOffest", 0x100000FC, EDataFieldType.DxSignedInt);
            this.Update("R_ui16RFConfigurationOrSignature", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFrechargeTimer", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // The synchronous timer group has one extra entry, R_ui16RFSynchronousPeriod, with the
            // same arguments as its slots.
            this.Update("R_xRFSynchronousTimer", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui16RFSynchronousTimer", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFSynchronousTimer0", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFSynchronousTimer1", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFSynchronousTimer2", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFSynchronousTimer3", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFSynchronousPeriod", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // The walk-by timer group follows the same header-plus-four-slots shape.
            this.Update("R_xRFWalkbyTimer", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui16RFWalkbyTimer", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFWalkbyTimer0", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFWalkbyTimer1", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFWalkbyTimer2", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFWalkbyTimer3", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // The plain RF timer group follows the same shape and is followed directly by the CRC
            // entries.
            this.Update("R_xRFTimer", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui16RFTimer", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFTimer0", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFTimer1", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFTimer2", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFTimer3", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // R_ui16RFCRC0 to R_ui16RFCRC7 and R_ui16RFCRCX all take 0x100000FC with
            // DxUnsignedInt.
            this.Update("R_ui16RFCRC0", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFCRC1", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFCRC2", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFCRC3", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFCRC4", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFCRC5", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFCRC6", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFCRC7", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFCRCX", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // R_xDataBuffer4RF opens two pointer entries that pass int.MaxValue. The rest and
            // data-rest length entries after them take 0x100000FB.
            this.Update("R_xDataBuffer4RF", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui16RfTabPointerS1Service", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RfPointer2TLG", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8RFRestLength", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFDataRestLength", 0x100000FB, EDataFieldType.DxSHORT);
            // Both saved-profile entries take 0x100000FB with DxSHORT.
            this.Update("R_ui8SavedProfilNr", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8SavedProfilNr2nd", 0x100000FB, EDataFieldType.DxSHORT);
            // R_xRFAccessNumber is a DxBYTE3 header passed int.MaxValue. Its base entry and slots
            // 0 to 3 take 0x100000FB with DxSHORT, and the telegram count group below has the same
            // layout.
            this.Update("R_xRFAccessNumber", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_ui8RFAccessNumber", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFAccessNumber0", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFAccessNumber1", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFAccessNumber2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFAccessNumber3", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFStatusByteCh0", 0x100000FB, EDataFieldType.DxSHORT);
            // The telegram count group repeats the access-number layout: an int.MaxValue DxBYTE3
            // header, then base and four slots with 0x100000FB.
            this.Update("R_xTelegramCount", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_ui8TelegramCount", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8TelegramCount0", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8TelegramCount1", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8TelegramCount2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8TelegramCount3", 0x100000FB, EDataFieldType.DxSHORT);
            // The length byte, C field and complete length entries take 0x100000FB with DxSHORT.
            this.Update("R_ui8RFLengthByte", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFCField", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFCompleteLength", 0x100000FB, EDataFieldType.DxSHORT);
            // In the fine-timing groups the slot entries pass int.MaxValue as well as the DxBYTE3
            // header. The RF state-handle group below does the same, unlike the access-number and
            // telegram-count groups.
            this.Update("R_xRFFineTimingSubSecound", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_ui8RRFFineTimingSubSecound", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RRFFineTimingSubSecound0", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RRFFineTimingSubSecound1", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RRFFineTimingSubSecound2", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RRFFineTimingSubSecound3", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_xRFFineTimingAccASYN", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_ui8RFFineTimingAccASYN", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFFineTimingAccASYN0", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFFineTimingAccASYN1", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFFineTimingAccASYN2", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFFineTimingAccASYN3", int.MaxValue, EDataFieldType.DxSHORT);
            // The RF state-handle group has the same all-int.MaxValue layout as the fine-timing
            // groups just above.
            this.Update("R_xRFStateHandle", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_ui8RFStateHandle", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFStateHandle0", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFStateHandle1", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFStateHandle2", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RFStateHandle3", int.MaxValue, EDataFieldType.DxSHORT);
            // The Spirit part and version numbers, the data length and the crystal-correction
            // counters all pass int.MaxValue.
            this.Update("R_ui8SpiritPartNum", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8SpiritVersNum", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8RfLengthOfAllData", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_si16ChipTemperature", int.MaxValue, EDataFieldType.DxSignedInt);
            this.Update("R_ui16DynamicCrystalCorrectionCount", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16DynamicCrystalCorrectionLastIncrement", int.MaxValue, EDataFieldType.DxUnsignedInt);
            // Both IrDA credit entries take 0x100000FD with DxBYTE3.
            this.Update("R_ui32IrDA_Kredit", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_ui32IrdaCommunicationCredit", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_ui16InLineTestState", int.MaxValue, EDataFieldType.DxUnsignedInt);
            // R_xStructIrDA is a 0x100000FE DxVOID header. Every IrDA entry under it passes
            // int.MaxValue. Access-number and primary-address slots alternate from 0 to 3, and
            // R_ui8IrDAPrimaryAddress sits right after R_ui8IRDA_PrimAd0.
            this.Update("R_xStructIrDA", 0x100000FE, EDataFieldType.DxVOID);
            this.Update("R_ui8IRDA_AccessNr0", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8IRDA_PrimAd0", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8IrDAPrimaryAddress", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8IRDA_AccessNr1", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8IRDA_PrimAd1", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8IRDA_AccessNr2", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8IRDA_PrimAd2", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8IRDA_AccessNr3", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8IRDA_PrimAd3", int.MaxValue, EDataFieldType.DxSHORT);
            // The app-selection entries pass int.MaxValue. R_ui16IrDAAppSelectionfix sits between
            // fix1 and fix2, so the numbered slots are not contiguous in the list.
            this.Update("R_ui16IRDA_MBusAppFlags", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16IRDA_AppSelectionTemporary", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8IRDA_AppSelectionTemporaryTimer", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui16IRDA_AppSelectionfix0", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16IRDA_AppSelectionfix1", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16IrDAAppSelectionfix", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16IRDA_AppSelectionfix2", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16IRDA_AppSelectionfix3", int.MaxValue, EDataFieldType.DxUnsignedInt);
            // R_xStructFunk is another 0x100000FE DxVOID header. The temporary password under it
            // takes 0x100000FC, and the byte entries after it pass int.MaxValue.
            this.Update("R_xStructFunk", 0x100000FE, EDataFieldType.DxVOID);
            this.Update("R_ui16TemporaryPassword", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8ParaShifter", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8Timer4SetDeviceSeal", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8ActivityFlags", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8StaticCrystalCorrectionCount", int.MaxValue, EDataFieldType.DxSHORT);
            // R_xWmzErrorCode is a 0x100000FD DxBYTE3 entry followed by two 0x100000FC words.
            // R_xErrorCode and R_xActErrorCode further down use the same three-entry shape.
            this.Update("R_xWmzErrorCode", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_ui16WmzErrorCode", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16WmzXErrorCode", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_lcd_buf", int.MaxValue, EDataFieldType.DxVOID);
            // Both BBO communication counters take 0x100000FC with DxUnsignedInt. The app delay
            // timers after them pass int.MaxValue.
            this.Update("R_BBO_COMM_ERRORCOUNTER", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_BBO_COMM_BYTECOUNTER", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_WZ_APP_DELAY_TIMER", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_WZ_APP_DELAY_4_ERROR_TIMER", int.MaxValue, EDataFieldType.DxUnsignedInt);
            // Each SABO and wrong-connect event is a pair: a date with 0x06C and DxUnsignedInt,
            // then a time with 0x06D and DxBYTE3.
            this.Update("R_SABOERRDATE", 0x06C, EDataFieldType.DxUnsignedInt);
            this.Update("R_SABO_TIME", 0x06D, EDataFieldType.DxBYTE3);
            this.Update("R_WRONG_CONNECT_ERRDATE", 0x06C, EDataFieldType.DxUnsignedInt);
            this.Update("R_WRONG_CONNECT_TIME", 0x06D, EDataFieldType.DxBYTE3);
            // R_WZ_BETR_STD takes 0x100000FD with DxBYTE3. R_ud32StartVolume shares the code but
            // uses DxUnsignedLong.
            this.Update("R_WZ_BETR_STD", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_ud32StartVolume", 0x100000FD, EDataFieldType.DxUnsignedLong);
            // The ping time point and the BBO pointers and command queue all pass int.MaxValue.
            this.Update("R_PING_TIMEPOINT", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_BBO_tx_ptr", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_BBO_rx_ptr", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_BBO_COMMAND_QUEUE", int.MaxValue, EDataFieldType.DxBYTE3);
            // These two error dates follow the 0x06C and DxUnsignedInt rule.
            this.Update("R_ui16WmzErrorDate", 0x06C, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16CombinedErrorDate", 0x06C, EDataFieldType.DxUnsignedInt);
            // Every entry from R_ui8LinkLayerAnswer down to R_ui8Timer4WmzDisplay passes
            // int.MaxValue. Only the type changes, with DxVOID on the LCD string and DxSHORT on
            // the rest.
            this.Update("R_ui8LinkLayerAnswer", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_WZ_LCD_STRING", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_BBO_rx_byte_counter", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_checksum", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_rpt_cnt", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_nibble_counter", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_nibble_counter_Limit", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_temp", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_WZ_APP_FLAGS", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_WZDISPLAY_STEP", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_SABO_RETRY_CNT", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_WRONG_CONNECT_RETRY_CNT", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8LowerLimitSupplyVoltage", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8UpperLimitSupplyVoltage", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8LoadResistorLevel", int.MaxValue, EDataFieldType.DxSHORT);
            // The BBO physical-layer, state, parity, shift-register, data and count bytes all use
            // DxSHORT with int.MaxValue.
            this.Update("R_ui8BBOPhyLayerFlags", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8PhysicalLayerAnswer", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_state", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_rxtx_status", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_tx_parity", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_rx_parity", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_SHIFTREG", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_tx_data", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_rx_data", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_BBO_tx_count", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8CommErrorShifter", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_CONNECTION_STATE", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_LAST_BBO_COMMAND", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8Timer4WmzTest", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8Timer4WmzDisplay", int.MaxValue, EDataFieldType.DxSHORT);
            // The checksum task entries take int.MaxValue: a DxVOID header, then three DxSHORT
            // flags and state.
            this.Update("R_s_Checksum_taskparam_current", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_u8_Checksum_set_taskflags", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_u8_Checksum_verify_taskflags", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_u8_Checksum_task_state", int.MaxValue, EDataFieldType.DxSHORT);
            // R_ui16VBatt passes int.MaxValue with DxUnsignedInt.
            this.Update("R_ui16VBatt", int.MaxValue, EDataFieldType.DxUnsignedInt);
            // The test-command parameter and answer arrays each open with an int.MaxValue DxVOID
            // header. The parameter has one slot, length and return value entries; the answer has
            // slots 0 to 3 and a length entry, all DxSHORT.
            this.Update("R_aui8_TestCommandParam", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui8_TestCommandParam0", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8_TestFunctionParamLen", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_e_TestFunction_Retval", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_aui8_TestCommandAnswer", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui8_TestCommandAnswer0", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8_TestCommandAnswer1", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8_TestCommandAnswer2", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8_TestCommandAnswer3", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8_TestCommandAnswerLen", int.MaxValue, EDataFieldType.DxSHORT);
            // R_ui16NetworkAddress takes 0x100000FC with DxUnsignedInt.
            this.Update("R_ui16NetworkAddress", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // The RF installation entries split their codes: the combined date-time and the time
            // take 0x06D, with DxBYTE3 and DxUnsignedInt, while the date takes 0x06C.
            this.Update("R_xRFInstallationDateTime", 0x06D, EDataFieldType.DxBYTE3);
            this.Update("R_ui16RFInstallationTime", 0x06D, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RFInstallationDate", 0x06C, EDataFieldType.DxUnsignedInt);
            // R_xRFConfiguration is an int.MaxValue DxVOID header. The configuration word takes
            // 0x100000FC, and R_ui8FUNKPARA takes 0x100000FB.
            this.Update("R_xRFConfiguration", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui16RFConfiguration", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8FUNKPARA", 0x100000FB, EDataFieldType.DxSHORT);
            // R_xWBParameter is an int.MaxValue DxDWORD header followed by eleven 0x100000FB
            // DxSHORT entries. R_xOMSWBParameter repeats the same eleven names with an OMS prefix,
            // in the same order and with the same arguments.
            this.Update("R_xWBParameter", int.MaxValue, EDataFieldType.DxDWORD);
            this.Update("R_ui8DOWWOWB", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbyDaysPerSaison", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbyDelayDays", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbyStartHour", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbyStopHour", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbyAverageTransmitPeriode", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbyDayCount", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbyDayCount0", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbyDayCount1", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbyDayCount2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbyDayCount3", 0x100000FB, EDataFieldType.DxSHORT);
            // This OMS walk-by group mirrors the group above entry for entry, from DOWWOWB through
            // DayCount3.
            this.Update("R_xOMSWBParameter", int.MaxValue, EDataFieldType.DxDWORD);
            this.Update("R_ui8OMSDOWWOWB", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSWalkbyDaysPerSaison", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSWalkbyDelayDays", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSWalkbyStartHour", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSWalkbyStopHour", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSWalkbyAverageTransmitPeriode", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSWalkbyDayCount", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSWalkbyDayCount0", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSWalkbyDayCount1", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSWalkbyDayCount2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8OMSWalkbyDayCount3", 0x100000FB, EDataFieldType.DxSHORT);
            // R_ui8WalkbySaisonsLeft and its slots 0 to 3 take 0x100000FB with DxSHORT and have no
            // OMS counterpart.
            this.Update("R_ui8WalkbySaisonsLeft", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbySaisonsLeft0", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbySaisonsLeft1", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbySaisonsLeft2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WalkbySaisonsLeft3", 0x100000FB, EDataFieldType.DxSHORT);
            // R_ui8OMSMask4StatusTelegram takes 0x100000FB with DxSHORT.
            this.Update("R_ui8OMSMask4StatusTelegram", 0x100000FB, EDataFieldType.DxSHORT);
            // This entry passes int.MaxValue with DxSHORT. The per-channel history entries start
            // after it.
            this.Update("R_ui8_STATISTIC_CRC_data_start", int.MaxValue, EDataFieldType.DxSHORT);
            // 0x100000C0 (268435648) appears only in the two per-channel history blocks that
            // follow. It is used with DxUnsignedLong for cut-off, month and day values and with
            // DxSignedInt for the month differences.
            this.Update("R_ud32LastCutOffValueCh1", 0x100000C0, EDataFieldType.DxUnsignedLong);
            // The fifteen month-value entries run in descending order from 15 to 01, and all share
            // the same arguments.
            this.Update("R_xLastMonthValuesCh1", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ud32LastMonthValueCh1_15", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_14", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_13", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_12", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_11", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_10", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_09", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_08", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_07", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_06", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_05", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_04", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_03", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_02", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh1_01", 0x100000C0, EDataFieldType.DxUnsignedLong);
            // The seven day-value entries also run downward, from 07 to 01.
            this.Update("R_xLastDayValuesCh1", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ud32LastDayValuesCh1_07", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh1_06", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh1_05", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh1_04", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh1_03", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh1_02", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh1_01", 0x100000C0, EDataFieldType.DxUnsignedLong);
            // The twelve month-difference entries each name two adjacent months, going down from
            // 13to12 to 2to1. Each one uses DxSignedInt.
            this.Update("R_xMonthValueDiffCh1", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_si16MonthValueDiffCh1_13to12", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh1_12to11", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh1_11to10", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh1_10to9", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh1_9to8", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh1_8to7", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh1_7to6", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh1_6to5", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh1_5to4", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh1_4to3", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh1_3to2", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh1_2to1", 0x100000C0, EDataFieldType.DxSignedInt);
            // The two DRB entries close the channel 1 block with 0x100000FB and DxSHORT.
            this.Update("R_ui8DRBCh1", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8DRBusedCh1", 0x100000FB, EDataFieldType.DxSHORT);
            // The channel 2 history block has the same counts of month, day and difference entries
            // as channel 1. Its value entries use 0x100000C0 with the same types.
            this.Update("R_ud32LastCutOffValueCh2", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_xLastMonthValuesCh2", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ud32LastMonthValueCh2_15", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_14", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_13", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_12", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_11", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_10", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_09", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_08", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_07", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_06", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_05", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_04", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_03", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_02", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastMonthValueCh2_01", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_xLastDayValuesCh2", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ud32LastDayValuesCh2_07", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh2_06", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh2_05", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh2_04", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh2_03", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh2_02", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_ud32LastDayValuesCh2_01", 0x100000C0, EDataFieldType.DxUnsignedLong);
            this.Update("R_xMonthValueDiffCh2", 0x100000C0, EDataFieldType.DxVOID);
            this.Update("R_si16MonthValueDiffCh2_13to12", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh2_12to11", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh2_11to10", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh2_10to9", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh2_9to8", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh2_8to7", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh2_7to6", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh2_6to5", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh2_5to4", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh2_4to3", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh2_3to2", 0x100000C0, EDataFieldType.DxSignedInt);
            this.Update("R_si16MonthValueDiffCh2_2to1", 0x100000C0, EDataFieldType.DxSignedInt);
            // The channel 2 DRB entries use the same arguments as their channel 1 counterparts.
            this.Update("R_ui8DRBCh2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8DRBusedCh2", 0x100000FB, EDataFieldType.DxSHORT);
            // The four month-end and cut-off dates use 0x06C with DxUnsignedInt.
            this.Update("R_ui16WmzDateLastMonthend", 0x06C, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16CutOffDate", 0x06C, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16DateLastCutOff", 0x06C, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16DateLastMonthend", 0x06C, EDataFieldType.DxUnsignedInt);
            // R_ui16_checksum_statistic takes 0x100000FC with DxUnsignedInt and follows directly
            // after the history dates.
            this.Update("R_ui16_checksum_statistic", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // R_ud32OperatingHourCounter is the second DxBCD entry. Its _p_100 companion passes
            // int.MaxValue with DxUnsignedLong.
            this.Update("R_ud32OperatingHourCounter", 0x100000FD, EDataFieldType.DxBCD);
            this.Update("R_ud32OperatingHourCounter_p_100", int.MaxValue, EDataFieldType.DxUnsignedLong);
            // The maximum operating hour takes 0x100000FD. Its reload value passes int.MaxValue,
            // with DxUnsignedLong in both cases.
            this.Update("R_ud32MaxOperatingHour", 0x100000FD, EDataFieldType.DxUnsignedLong);
            this.Update("R_ui16RemainTime4TestMode", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ud32MaxOperatingHourReloadVal", int.MaxValue, EDataFieldType.DxUnsignedLong);
            this.Update("R_ui8BatChangeCounter", int.MaxValue, EDataFieldType.DxSHORT);
            // R_xGenericParameter is an int.MaxValue DxBYTE3 header. Specific and generic bytes
            // under it alternate in the order 1, 1, 2, 2.
            this.Update("R_xGenericParameter", int.MaxValue, EDataFieldType.DxBYTE3);
            this.Update("R_ui8SpecificParameterByte1", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8GenericParameterByte1", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8SpecificParameterByte2", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8GenericParameterByte2", int.MaxValue, EDataFieldType.DxSHORT);
            
            // R_ui16ErrorDate follows the 0x06C rule. R_xErrorCode and R_xActErrorCode each take
            // 0x100000FD with DxBYTE3, followed by a plain and an X word with 0x100000FC.
            this.Update("R_ui16ErrorDate", 0x06C, EDataFieldType.DxUnsignedInt);
            this.Update("R_xErrorCode", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_ui16ErrorCode", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16XErrorCode", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_xActErrorCode", 0x100000FD, EDataFieldType.DxBYTE3);
            this.Update("R_ui16ActErrorCode", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16XActErrorCode", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // R_ui8TS and R_ui8StatusFieldCh0 take 0x100000FB with DxSHORT, like the channel 1 and
            // channel 2 status fields.
            this.Update("R_ui8TS", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8StatusFieldCh0", 0x100000FB, EDataFieldType.DxSHORT);
            // R_xErrorCount opens the thirty ERRORCOUNT entries, which match the ERRORLIMIT run
            // suffix for suffix. Each takes 0x100000FB with DxSHORT.
            this.Update("R_xErrorCount", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui8ERRORCOUNT_NEGATIV_FLOW", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_TEMP_OUTOF_RANGE", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_LOWPOWER", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_IN_HARDWARE", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_STORED_ERROR", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_AIR_IN_FLOWSENSOR", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_FSENSOR_BROKEN", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_FSENSOR_SHORTED", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_RSENSOR_BROKEN", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_RSENSOR_SHORTED", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_4WIRE_WRONG_CONNECT", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_OPTO_CREDITS_EMPTY", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_MBUS_CREDITS_EMPTY", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_FLOW_OUTOF_RANGE", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_CURRENT_SERV_UNCERTAIN", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_INIT", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_RAM", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_ROM", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_NOT_INITIALIZED", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_VSENSOR", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_TMEASURE", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_SCANIF", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_MODUL", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_ARITHMETIC", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_LC1", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_LC2", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_LC3", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_SCANIF_RANGE", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_SABOTAGECONTACT", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8ERRORCOUNT_MAGNETIC_MANIPULATION", 0x100000FB, EDataFieldType.DxSHORT);
            // Two DxVOID headers come in a row. The first four CPU counters after them (BOR, POR,
            // NMI, WATCHDOG) take 0x100000FB. The next eight, from VACANT_MEM_ACC to
            // ACCESS_VIOLATION, pass int.MaxValue, all with DxSHORT.
            this.Update("R_xSystemErrorCounter", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_xCPUErrorCounter", int.MaxValue, EDataFieldType.DxVOID);
            this.Update("R_ui8BOR_COUNTER", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8POR_COUNTER", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8NMI_COUNTER", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8WATCHDOG_COUNTER", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8VACANT_MEM_ACC_COUNTER", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8FETCH_IN_IO_COUNTER", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8WRONG_PSW_COUNTER", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8NIP_COUNTER", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8AOR_COUNTER", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8FRAM_ERROR_COUNTER", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8OSC_FAULT_COUNTER", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8ACCESS_VIOLATION_COUNTER", int.MaxValue, EDataFieldType.DxSHORT);
            // R_xIntHndErrorCounter is an int.MaxValue DxDWORD header. A lock and unlock count for
            // groups 01 to 03 follows, all int.MaxValue with DxSHORT.
            this.Update("R_xIntHndErrorCounter", int.MaxValue, EDataFieldType.DxDWORD);
            this.Update("R_ui8Group01ErrLockCount", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8Group01ErrUnLockCount", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8Group02ErrLockCount", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8Group02ErrUnLockCount", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8Group03ErrLockCount", int.MaxValue, EDataFieldType.DxSHORT);
            this.Update("R_ui8Group03ErrUnLockCount", int.MaxValue, EDataFieldType.DxSHORT);
            // The calibration, RF conformance and DCO entries pass int.MaxValue.
            // R_ui16SignatureProducerKey is the one entry among them with 0x100000FC.
            this.Update("R_ui16ADC12Calibration_p", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16CAL_ADC_T_GAIN", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RfConformManufacturerCode", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RfConformDV2MonthNewest", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RfConformDV1MonthOldest", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RfConformDV4MonthNewest", int.MaxValue, EDataFieldType.DxUnsignedInt);
            this.Update("R_si16DCOdeviation", int.MaxValue, EDataFieldType.DxSignedInt);
            this.Update("R_ui16SignatureProducerKey", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui16RefACalibration_p", int.MaxValue, EDataFieldType.DxUnsignedInt);
            // R_ui8MediumCh0 takes 0x100000FB with DxSHORT, the same as R_ui8MediumCh1 and
            // R_ui8MediumCh2.
            this.Update("R_ui8MediumCh0", 0x100000FB, EDataFieldType.DxSHORT);
            // R_ui16ChecksumDeviceFlash takes 0x100000FC with DxUnsignedInt, matching
            // R_ui16ChecksumDeviceInfo at the top of the method.
            this.Update("R_ui16ChecksumDeviceFlash", 0x100000FC, EDataFieldType.DxUnsignedInt);
            // R_xDeviceVersionData is an int.MaxValue DxDWORD header. Build, patch, minor and
            // major follow in that order, with 0x100000FC for the build word and 0x100000FB for
            // each byte.
            this.Update("R_xDeviceVersionData", int.MaxValue, EDataFieldType.DxDWORD);
            this.Update("R_ui16VersionBuild", 0x100000FC, EDataFieldType.DxUnsignedInt);
            this.Update("R_ui8VersionPatch", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8VersionMinor", 0x100000FB, EDataFieldType.DxSHORT);
            this.Update("R_ui8VersionMajor", 0x100000FB, EDataFieldType.DxSHORT);
            // R_ui8MBusSoftwareVersion takes 0x100000FB with DxSHORT, like the version bytes above
            // it.
            this.Update("R_ui8MBusSoftwareVersion", 0x100000FB, EDataFieldType.DxSHORT);
            
            // R_xBuildDate is the last call, with int.MaxValue and DxVOID. Nothing runs after it,
            // so a new entry placed here is the final one Update receives.
            this.Update("R_xBuildDate", int.MaxValue, EDataFieldType.DxVOID);
        }
    }
}
