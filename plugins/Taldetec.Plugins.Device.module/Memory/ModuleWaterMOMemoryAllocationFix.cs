/*
 * Gives the water module a fixed table of named entries. The UpdateMemoryType override passes each
 * entry to the MemoryAllocation base class through base.Update. An entry is a name string, an
 * integer code and an EDataFieldType value. The method has no parameters, branches, loops or
 * fields, so every run makes the same 363 calls in the same order, and its whole effect depends on
 * what the base Update does with them. The class is abstract and adds only this override, so it
 * takes effect through derived types. Entries sit in runs that share a code or field type, and
 * most comments below describe those runs.
 */
using System;
using Taldetec.Api.Mbus;

namespace Taldetec.Plugins.Device.module.Memory
{
    #region Using directives.
    #endregion

    /// <summary> Memory allocation information used by the water module. </summary>
    public abstract class ModuleWaterMOMemoryAllocationFix : Taldetec.Plugins.Device.Memory.MemoryAllocation
    {
        #region Methods.
        /// <summary> Update Memory type. </summary>
        protected override void UpdateMemoryType()
        {
            // The explicit base. prefix makes every call go straight to the MemoryAllocation
            // implementation of Update, even if a type deriving from this abstract class overrides
            // Update. No call reads a return value, so the entries do not depend on one another
            // inside this method. 0x7FFFFFFF, used here and on many later lines, is int.MaxValue.
            base.Update("R_bSCFI1", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            // Eight names, R_SIFDACR0 through R_SIFDACR7, follow one another. They share code
            // 0x7FFFFFFF and DF_SCLAR and differ only in the trailing digit, so a new member of
            // this run would take the same two arguments.
            base.Update("R_SIFDACR0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIFDACR1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIFDACR2", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIFDACR3", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIFDACR4", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIFDACR5", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIFDACR6", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIFDACR7", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            // Names of the form R_ANFZU<n>R recur through the table in the order 1, 3, 9, 11, 13,
            // 14, 15, 16, 12, 2, 4, 6, 7, 8, 10, not numerically. Most use 0x7FFFFFFF; R_ANFZU4R
            // uses 0x100000FC. Their field types vary between DF_BYTE, DF_DREIER, DF_SCLAR,
            // DF_STATUS and DF_VIERER, so each one must be read on its own line.
            base.Update("R_ANFZU1R", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            // These four names share 0x100000FD with DF_MBUS_12BCD. The same pairing returns for
            // R_MAXBETR_STD, R_BETR_STD, R_MAGV_GWERT1, R_SABO_GWERT1, R_xProductionNumber and
            // R_FABNR. Elsewhere 0x100000FD is paired only with DF_VIERER: R_OPTO_KREDIT,
            // R_ERRCODE, R_AKTERRCODE, R_lwXTAL_FREQUENCY and R_xLoadCapacity.
            base.Update("R_IDNR", 0x100000FD, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_xSerialnumber", 0x100000FD, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_CUSTOMER_LOCATION", 0x100000FD, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_xCustomerLocation", 0x100000FD, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_ANFZU3R", 0x7FFFFFFF, EDataFieldType.DF_DREIER);
            // 0x100000FB is the most frequent code after 0x7FFFFFFF. It is paired with DF_STATUS
            // on every line except R_bStaticCrystalCorrection and
            // R_bDynamicCrystalCorrectionOffset, which pair it with DF_UBYTE.
            base.Update("R_MEDIUM", 0x100000FB, EDataFieldType.DF_STATUS);
            // 0x100000FE is paired mostly with DF_BYTE, here and for R_STRUCT_IRDA, R_xASNNumber,
            // R_wReservedForProduction, the radio init modes, R_PKT_C1_Init, R_wMode4Profile,
            // R_xPALevel and the three R_ROM_ identity entries. The exceptions are R_ALBATROS_ID,
            // which uses DF_DREIER, and the three R_PKT_..._Init entries that use DF_FLOAT.
            base.Update("R_GER_ASN", 0x100000FE, EDataFieldType.DF_BYTE);
            base.Update("R_ANFZU9R", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            // 0x100000FC starts here. In this table it is paired only with DF_SCLAR or DF_WORD.
            // With DF_WORD it appears on R_wRFConfiguration, R_CHKS1, R_CHKS2 and R_wRFCRC0; with
            // DF_SCLAR on all its other lines.
            base.Update("R_USER_ID1", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_USER_PASWORD1", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_USER_ID2", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_USER_PASWORD2", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_wOMSTransmitPeriode", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_AES_KEY", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_wRFConfiguration", 0x100000FC, EDataFieldType.DF_WORD);
            base.Update("R_FUNKPARA", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_wb_parameter", 0x7FFFFFFF, EDataFieldType.DF_DREIER);
            base.Update("R_DOW_WO_WB", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bDOWWOWB", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_DAYS_PER_SAISON", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bWalkbyDaysPerSaison", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_DAYS_4_DELAY_WB_START", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bWalkbyDelayDays", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bWalkbyStartHour", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_WB_START_HOR", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bWalkbyStopHour", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_WB_STOP_HOR", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bWalkbyAverageTransmitPeriode", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_WB_TRANSMIT_PERIODE", 0x100000FB, EDataFieldType.DF_STATUS);
            // Second DF_DREIER header at 0x7FFFFFFF. The twelve 0x100000FB DF_STATUS entries that
            // follow, each prefixed with OMS, mirror the run under R_wb_parameter.
            base.Update("R_oms_wb_parameter", 0x7FFFFFFF, EDataFieldType.DF_DREIER);
            base.Update("R_OMS_DOW_WO_WB", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_OMS_DOWWOWB", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bOMSDOWWOWB", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_OMS_DAYS_PER_SAISON", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bOMSWalkbyDaysPerSaison", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bOMSWalkbyDelayDays", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_OMS_WB_START_HOR", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bOMSWalkbyStartHour", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_OMS_WB_STOP_HOR", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bOMSWalkbyStopHour", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_OMS_WB_TRANSMIT_PERIODE", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bOMSWalkbyAverageTransmitPeriode", 0x100000FB, EDataFieldType.DF_STATUS);
            // The run of 0x100000FB DF_STATUS continues past the OMS block for six more names, up
            // to R_bOMSWalkbySaisonsLeft. R_ANFZU11R then breaks it.
            base.Update("R_DRB", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bOMSMask4StatusTelegram", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_REST_DAYS_OF_SAISON", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bWalkbyDayCount", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bWalkbySaisonsLeft", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bOMSWalkbySaisonsLeft", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_ANFZU11R", 0x7FFFFFFF, EDataFieldType.DF_BYTE);     
            // 0x100000C0 is used from here to R_VWERT1, apart from R_VSD. It is paired only with
            // DF_MBUS_12BCD or DF_WORD, so these lines switch between the two types and keep the
            // code.
            base.Update("R_GWERT1", 0x100000C0, EDataFieldType.DF_MBUS_12BCD);
            // R_xDayValue07 down to R_xDayValue01 are listed in descending order. All seven use
            // the same code and DF_MBUS_12BCD.
            base.Update("R_xDayValue07", 0x100000C0, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_xDayValue06", 0x100000C0, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_xDayValue05", 0x100000C0, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_xDayValue04", 0x100000C0, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_xDayValue03", 0x100000C0, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_xDayValue02", 0x100000C0, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_xDayValue01", 0x100000C0, EDataFieldType.DF_MBUS_12BCD);
            // The fourteen R_MWERT1_ entries run from suffix 14 down to 1. All are DF_WORD under
            // 0x100000C0, unlike the DF_MBUS_12BCD day values above them.
            base.Update("R_MWERT1_14", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_13", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_12", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_11", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_10", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_9", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_8", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_7", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_6", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_5", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_4", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_3", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_2", 0x100000C0, EDataFieldType.DF_WORD);
            base.Update("R_MWERT1_1", 0x100000C0, EDataFieldType.DF_WORD);
            // Both this entry and R_LASTMWERT1 go back to DF_MBUS_12BCD at 0x100000C0 after the
            // DF_WORD run.
            base.Update("R_xLastMonthConsumption", 0x100000C0, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_LASTMWERT1", 0x100000C0, EDataFieldType.DF_MBUS_12BCD);
            // 0x6C sits between two 0x100000C0 entries. Across the table 0x6C appears only with
            // DF_SCLAR: R_VSD, R_DATEOFLASTMONTHEND, R_wDateOfLastMonthEnd, R_wInstallationDate,
            // R_STARTDATUM, R_wCutOffDate, R_SOLLSTI1, R_MAGVERRDATE and R_ERRDATE.
            base.Update("R_VSD", 0x6C, EDataFieldType.DF_SCLAR);
            base.Update("R_VWERT1", 0x100000C0, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_DATEOFLASTMONTHEND", 0x6C, EDataFieldType.DF_SCLAR);
            base.Update("R_wDateOfLastMonthEnd", 0x6C, EDataFieldType.DF_SCLAR);
            base.Update("R_ANFZU13R", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            // DF_DREIER at 0x7FFFFFFF opens a block that mixes 0x100000FB DF_STATUS entries with
            // 0x6D entries.
            base.Update("R_time_date", 0x7FFFFFFF, EDataFieldType.DF_DREIER);
            base.Update("R_TIMEZONE", 0x100000FB, EDataFieldType.DF_STATUS);
            // 0x6D is paired with four field types in this table. It is DF_BYTE here, DF_VIERER
            // for R_xMBusClock and R_UHR, DF_SCLAR for R_wInstallationTime, and DF_FLOAT for
            // R_MAGV_TIME and R_SABO_TIME.
            base.Update("R_UHR_SEC", 0x6D, EDataFieldType.DF_BYTE);
            base.Update("R_SEC", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bSecond", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_xMBusClock", 0x6D, EDataFieldType.DF_VIERER);
            base.Update("R_UHR", 0x6D, EDataFieldType.DF_VIERER);
            base.Update("R_MIN", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_HOR", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bHour", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bDay", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_DAY", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_MON", 0x100000FB, EDataFieldType.DF_STATUS);
            // These two adjacent entries share DF_SCLAR but differ in code: 0x6D for the time and
            // 0x6C for the date.
            base.Update("R_wInstallationTime", 0x6D, EDataFieldType.DF_SCLAR);
            base.Update("R_wInstallationDate", 0x6C, EDataFieldType.DF_SCLAR);
            base.Update("R_STARTDATUM", 0x6C, EDataFieldType.DF_SCLAR);
            base.Update("R_ANFZU14R", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            // Two 0x100000FD DF_MBUS_12BCD entries are followed by R_OPTO_KREDIT, which keeps
            // 0x100000FD but switches to DF_VIERER. R_ENE_IR then keeps DF_VIERER under
            // 0x7FFFFFFF.
            base.Update("R_MAXBETR_STD", 0x100000FD, EDataFieldType.DF_MBUS_12BCD);       
            base.Update("R_BETR_STD", 0x100000FD, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_OPTO_KREDIT", 0x100000FD, EDataFieldType.DF_VIERER);
            base.Update("R_ENE_IR", 0x7FFFFFFF, EDataFieldType.DF_VIERER);
            base.Update("R_ANFZU15R", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wCutOffDate", 0x6C, EDataFieldType.DF_SCLAR);
            base.Update("R_SOLLSTI1", 0x6C, EDataFieldType.DF_SCLAR);
            base.Update("R_ANFZU16R", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            // The R_MAGV entries form a group of three codes: 0x6C with DF_SCLAR for the date,
            // 0x100000FD with DF_MBUS_12BCD for the value, and 0x6D with DF_FLOAT for the time.
            // The R_SABO triple after it uses the same value and time pairings.
            base.Update("R_MAGVERRDATE", 0x6C, EDataFieldType.DF_SCLAR);
            base.Update("R_MAGV_GWERT1", 0x100000FD, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_MAGV_TIME", 0x6D, EDataFieldType.DF_FLOAT);
            base.Update("R_SABOERRDATE", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SABO_GWERT1", 0x100000FD, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_SABO_TIME", 0x6D, EDataFieldType.DF_FLOAT);
            base.Update("R_RetryCnt", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SABO_RETRY_CNT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            // Both error-code entries use 0x100000FD with DF_VIERER. R_ERRDATE uses the DF_SCLAR
            // pairing shared by every 0x6C line.
            base.Update("R_ERRCODE", 0x100000FD, EDataFieldType.DF_VIERER);
            base.Update("R_AKTERRCODE", 0x100000FD, EDataFieldType.DF_VIERER);
            base.Update("R_ERRDATE", 0x6C, EDataFieldType.DF_SCLAR);
            base.Update("R_MAGV_TO1", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_MAGV_TIMER", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_MAGV_STATE", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SABOTIMER", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SABOSTATE", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            // R_DESV0 through R_DESV9 are ten consecutive DF_BYTE entries at 0x7FFFFFFF, numbered
            // in ascending order.
            base.Update("R_DESV0", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_DESV1", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_DESV2", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_DESV3", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_DESV4", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_DESV5", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_DESV6", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_DESV7", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_DESV8", 0x7FFFFFFF, EDataFieldType.DF_BYTE);          
            base.Update("R_DESV9", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_AES_ROUND_KEY", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_AES_HELP_M", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            // From here to R_SIF_PULSES_CNT almost every entry uses 0x7FFFFFFF. The exceptions are
            // R_STRUCT_IRDA at 0x100000FE, a few 0x100000FC timer and checksum entries, and
            // R_wRFCRC0. The field type changes freely within the run.
            base.Update("R_s_xSpiritVersion", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_s_cCommunicationState", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_ui16InLineTestState", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wArtificialXtalOffset", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wDynamicCrystalCorrCount", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);    
            base.Update("R_wDynamicCrystalCorrectionLastIncrement", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_ui16SpriritHWState", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_s_nDesiredFrequency", 0x7FFFFFFF, EDataFieldType.DF_VIERER);   
            base.Update("R_s_lXtalFrequency", 0x7FFFFFFF, EDataFieldType.DF_VIERER);     
            base.Update("R_xInfoMirrorBuffer", 0x7FFFFFFF, EDataFieldType.DF_BYTE);    
            base.Update("R_SABO_AUFSETZCOUNTER", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            // DF_UBYTE first appears here. It is a separate member from DF_BYTE, and several later
            // names pick DF_UBYTE at the same code where neighbours use DF_STATUS.
            base.Update("R_bStaticCrystalCorrectionCount", 0x7FFFFFFF, EDataFieldType.DF_UBYTE);
            base.Update("R_g_xStatus", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);        
            base.Update("R_wIrDAManufacturerCode", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_STRUCT_IRDA", 0x100000FE, EDataFieldType.DF_BYTE);
            base.Update("R_M_IR_OLD_CAPTURE", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_IR_TEMP_REGISTER", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_IR_STATE", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_IR_CALIB_TP", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_IR_IDLE1_COUNTER", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            // R_CHKS1 and R_CHKS2 share 0x100000FC with DF_WORD.
            base.Update("R_CHKS1", 0x100000FC, EDataFieldType.DF_WORD);
            base.Update("R_CHKS2", 0x100000FC, EDataFieldType.DF_WORD);
            base.Update("R_SOFTWARE_INT_FLAGS", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_LUMI_BL_CNT", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_XSR_START_CNT", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_RANDOM_SHIFTER", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SVS_TIMESTAMP", 0x7FFFFFFF, EDataFieldType.DF_VIERER);
            base.Update("R_wAMRManufCodeSoftAdr", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wRfTabPointerS1Service", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wSingleTestRfDuration", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wTestRfRepeatCnt", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_wRFrechargeTimer", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_wRFTabPointer", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wRFDataPointer", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            // Six consecutive DF_SCLAR entries at 0x100000FC, from R_FUNKTIMERSYNC to
            // R_wRFOMSSubSecound.
            base.Update("R_FUNKTIMERSYNC", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_FUNKTIMER", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_FUNKTIMER_WB", 0x100000FC, EDataFieldType.DF_SCLAR);      
            base.Update("R_FUNKTIMER_NLV", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_NETWADR", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_wRFOMSSubSecound", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_RFSIGNA", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_RFPRODU", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            // From here each R_RFCRCn with DF_SCLAR is followed by R_wRFCRCn with DF_WORD, for n
            // from 0 to 5. R_wRFCRC0 is the only one in this run given 0x100000FC; the rest use
            // 0x7FFFFFFF. The closing R_RFCRCX and R_wRFCRCX pair both use DF_SCLAR.
            base.Update("R_RFCRC0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wRFCRC0", 0x100000FC, EDataFieldType.DF_WORD);
            base.Update("R_RFCRC1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wRFCRC1", 0x7FFFFFFF, EDataFieldType.DF_WORD);
            base.Update("R_RFCRC2", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wRFCRC2", 0x7FFFFFFF, EDataFieldType.DF_WORD);
            base.Update("R_RFCRC3", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wRFCRC3", 0x7FFFFFFF, EDataFieldType.DF_WORD);     
            base.Update("R_RFCRC4", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wRFCRC4", 0x7FFFFFFF, EDataFieldType.DF_WORD);
            base.Update("R_RFCRC5", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wRFCRC5", 0x7FFFFFFF, EDataFieldType.DF_WORD);         
            base.Update("R_RFCRCX", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_wRFCRCX", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);      
            base.Update("R_ROMTEST_ADR", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_ROMTEST_CHK", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            // A DF_VIERER entry is followed by four DF_STATUS counters split by channel, C0 and
            // C1. The same shape, one DF_VIERER entry and then per-channel entries, returns for
            // R_SIF_CHx_DAC_MW, R_SIF_DAC_MW_MIN and R_SIF_DAC_MW_MAX.
            base.Update("R_SIF_UL_OL_CNT", 0x7FFFFFFF, EDataFieldType.DF_VIERER);
            base.Update("R_SIF_C0_ULCNT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SIF_C0_OLCNT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SIF_C1_ULCNT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SIF_C1_OLCNT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            // These C0 and C1 entries alternate in pairs for each quantity. All are DF_SCLAR at
            // 0x7FFFFFFF.
            base.Update("R_SIF_C0_D_UP_TIMER", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_C1_D_UP_TIMER", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_C0_D_DRIFT", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_C1_D_DRIFT", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_C0_D_DIVID", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_C1_D_DIVID", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_ASCOMP0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_ASCOMP1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_ASCOMP0_DIV", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_ASCOMP1_DIV", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);   
            base.Update("R_SIF_CLK_CALIB_TMR", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_SLEEPMODE_ON_DATE", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_SLEEPMODE_OFF_DATE", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            // R_SIF_CHx_DAC_MW is DF_VIERER. Its channel entries R_SIF_CH0_DAC_MW and
            // R_SIF_CH1_DAC_MW below are DF_SCLAR, and the paired CH0 and CH1 settings that follow
            // keep DF_SCLAR.
            base.Update("R_SIF_CHx_DAC_MW", 0x7FFFFFFF, EDataFieldType.DF_VIERER);
            base.Update("R_SIF_CH0_DAC_MW", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_CH1_DAC_MW", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_CH0_NOM_AMPLITUDE", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_CH1_NOM_AMPLITUDE", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_CH0_HYSTERESIS", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_CH1_HYSTERESIS", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_CH0_WATCHGAP", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_CH1_WATCHGAP", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_CH0_SMALL_SHIFT", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_CH1_SMALL_SHIFT", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            // Both the MIN and the MAX group place a DF_VIERER entry ahead of two DF_SCLAR entries
            // with suffixes 0 and 1.
            base.Update("R_SIF_DAC_MW_MIN", 0x7FFFFFFF, EDataFieldType.DF_VIERER);
            base.Update("R_SIF_DAC_MW_MIN0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_DAC_MW_MIN1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_DAC_MW_MAX", 0x7FFFFFFF, EDataFieldType.DF_VIERER);  
            base.Update("R_SIF_DAC_MW_MAX0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_DAC_MW_MAX1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_PULSES_ACT", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SIF_PULSES_CNT", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            // R_ANFZU12R opens a long run that is mostly 0x7FFFFFFF DF_STATUS. R_ERRCOUNT,
            // R_bTestRfPeriode, R_bTestRfPeriodeTimer, R_SpiritVersNum and R_SpiritPartNum use
            // 0x100000FB, and a few flag and count entries use DF_UBYTE.
            base.Update("R_ANFZU12R", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_TS", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_IR_SESSION_TIMEOUT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_OPTO_SHIFTER", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_IR_MAINFLAGS", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_M_IR_BITCOUNT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_M_IR_RXTX_BYTE", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_IR_CALIB", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_IR_CALIB_LOOPCNT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SIF_COMMAND", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bTestFunctionStates", 0x7FFFFFFF, EDataFieldType.DF_UBYTE);
            base.Update("R_bLastTestFunctionStates", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_ARIFL", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_GRPFLG", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_GR_LOCK_FLG", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_DCO_FLAGS", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_TIMER_A_FLAGS", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_ZYKLUSTIMER", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            // R_ERRCOUNT keeps DF_STATUS but uses 0x100000FB, unlike the 0x7FFFFFFF counters
            // around it.
            base.Update("R_ERRCOUNT", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_SR_START_CNT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SR_COUNTER", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_YSR_START_CNT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_XSR_COUNTER", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SVS_VLDX", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SVS_COUNTER", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_NMI_COUNTER", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_WATCHDOG_COUNTER", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            // R_bSavedProfilNr2nd is listed before R_bSavedProfilNr. Both are 0x7FFFFFFF
            // DF_STATUS.
            base.Update("R_bSavedProfilNr2nd", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bSavedProfilNr", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bTestRfPeriode", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bTestRfPeriodeTimer", 0x100000FB, EDataFieldType.DF_STATUS);
            // DF_UBYTE and DF_STATUS alternate through this stretch at the same code 0x7FFFFFFF:
            // R_bActivityFlags, R_bTelegramCount, R_bRFStateHandle, R_bVariousFlags and
            // R_bRFAccessNumber use DF_UBYTE.
            base.Update("R_bActivityFlags", 0x7FFFFFFF, EDataFieldType.DF_UBYTE);
            base.Update("R_bRFRestLength", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bRFDataRestLength", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bTelegramCount", 0x7FFFFFFF, EDataFieldType.DF_UBYTE);
            base.Update("R_bRFStateHandle", 0x7FFFFFFF, EDataFieldType.DF_UBYTE);
            base.Update("R_bVariousFlags", 0x7FFFFFFF, EDataFieldType.DF_UBYTE);
            base.Update("R_RFGESLEN", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bRFFineTimingSubSecound", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bRFFineTimingAccASYN", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_INST_NR", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_RFACCESS", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bRFAccessNumber", 0x7FFFFFFF, EDataFieldType.DF_UBYTE);
            base.Update("R_RFSTATE", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_RFLEN", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_RFCFELD", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SIF_FLAGS", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SIF_ERRCNT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SIF_STATIC_CALIB_STATE", 0x7FFFFFFF, EDataFieldType.DF_STATUS);       
            base.Update("R_SIF_KUMUL_ZYKLUS", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SCFI1_DELTA", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SIF_ACTIVITY_STATE", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SIF_ACTIVITY_TIMER", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SpiritVersNum", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_SpiritPartNum", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_L1N", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            // R_STACK_RAM uses DF_BYTE and R_FIRST_WORD_IN_STACK uses DF_SCLAR, both at
            // 0x7FFFFFFF.
            base.Update("R_STACK_RAM", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_FIRST_WORD_IN_STACK", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            // R_ANFZU2R opens a mixed block that includes the 0x100000FD DF_MBUS_12BCD pairing for
            // R_xProductionNumber and R_FABNR.
            base.Update("R_ANFZU2R", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            base.Update("R_xProductionNumber", 0x100000FD, EDataFieldType.DF_MBUS_12BCD);
            base.Update("R_xASNNumber", 0x100000FE, EDataFieldType.DF_BYTE);
            base.Update("R_FailNr", 0x7FFFFFFF, EDataFieldType.DF_STATUS);       
            base.Update("R_ProductionStep", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_wReservedForProduction", 0x100000FE, EDataFieldType.DF_BYTE);
            // R_ALBATROS_ID is the one 0x100000FE entry that uses DF_DREIER.
            base.Update("R_ALBATROS_ID", 0x100000FE, EDataFieldType.DF_DREIER);
            base.Update("R_FABNR", 0x100000FD, EDataFieldType.DF_MBUS_12BCD);
            // R_ANFZU4R is the one R_ANFZU<n>R name not at 0x7FFFFFFF. It uses 0x100000FC with
            // DF_SCLAR, followed by two 0x100000FB DF_STATUS entries.
            base.Update("R_ANFZU4R", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_CFG", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_VIF_SP1", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_ANFZU6R", 0x7FFFFFFF, EDataFieldType.DF_BYTE);
            // The R_M_SIF_ entries come in pairs with suffixes 0 and 1, all DF_SCLAR at
            // 0x7FFFFFFF. The last two, R_M_SIF_CX_WIGHT and R_M_SIF_CX_XLCNT_MAX, have no suffix
            // and use DF_STATUS.
            base.Update("R_M_SIF_DAC_MINVAL", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_DAC_MAXVAL", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_NOM_AMPLITUDE0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_NOM_AMPLITUDE1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_HYSTERESIS0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_HYSTERESIS1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_WATCHGAP0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_WATCHGAP1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_WATCH_SHIFT0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_WATCH_SHIFT1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_SMALL_SHIFT0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_SMALL_SHIFT1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_HYST_ASYM0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_HYST_ASYM1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_M_SIF_CX_WIGHT", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_M_SIF_CX_XLCNT_MAX", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            // R_ANFZU7R with DF_VIERER is followed by R_ZUGR_FREI0 and R_ZUGR_FREI1, both
            // DF_SCLAR.
            base.Update("R_ANFZU7R", 0x7FFFFFFF, EDataFieldType.DF_VIERER);
            base.Update("R_ZUGR_FREI0", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_ZUGR_FREI1", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_ANFZU8R", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            base.Update("R_SABOTO1", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_SABOTO2", 0x7FFFFFFF, EDataFieldType.DF_STATUS);    
            base.Update("R_ANFZU10R", 0x7FFFFFFF, EDataFieldType.DF_DREIER);
            base.Update("R_bLowerTempCrystallCorrection", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_bHigherTempCrystallCorrection", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            // These two entries are the only 0x100000FB lines paired with DF_UBYTE rather than
            // DF_STATUS.
            base.Update("R_bStaticCrystalCorrection", 0x100000FB, EDataFieldType.DF_UBYTE);
            base.Update("R_bDynamicCrystalCorrectionOffset", 0x100000FB, EDataFieldType.DF_UBYTE);
            base.Update("R_ZAEHLER1", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_NENNER1", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_INFOB_CHECKS", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);
            // R_lwXTAL_FREQUENCY uses the 0x100000FD DF_VIERER pairing.
            base.Update("R_lwXTAL_FREQUENCY", 0x100000FD, EDataFieldType.DF_VIERER);
            // Radio init modes at 0x100000FE with DF_BYTE alternate with ppm offset entries at
            // 0x7FFFFFFF with DF_WORD: S1 first, then C1T1.
            base.Update("R_xRadioInit_S1_mode", 0x100000FE, EDataFieldType.DF_BYTE);
            base.Update("R_si16XtalOffsetPpmS1", 0x7FFFFFFF, EDataFieldType.DF_WORD);
            base.Update("R_xRadioInit_C1T1_mode", 0x100000FE, EDataFieldType.DF_BYTE);
            base.Update("R_si16XtalOffsetPpmC1T1", 0x7FFFFFFF, EDataFieldType.DF_WORD);
            base.Update("R_PKT_C1_Init", 0x100000FE, EDataFieldType.DF_BYTE);
            base.Update("R_wMode4Profile", 0x100000FE, EDataFieldType.DF_BYTE);
            // 0x10000006 appears only on these two manufacturer code entries, both DF_SCLAR.
            base.Update("R_wManufacturerCode", 0x10000006, EDataFieldType.DF_SCLAR);
            base.Update("R_wOMSManufacturerCode", 0x10000006, EDataFieldType.DF_SCLAR);
            base.Update("R_wAESConfiguration", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_xPALevel", 0x100000FE, EDataFieldType.DF_BYTE);
            base.Update("R_xLoadCapacity", 0x100000FD, EDataFieldType.DF_VIERER);
            // These three R_PKT_..._Init entries use DF_FLOAT under 0x100000FE, while
            // R_PKT_C1_Init above uses DF_BYTE under the same code.
            base.Update("R_PKT_S1_Init", 0x100000FE, EDataFieldType.DF_FLOAT);
            base.Update("R_PKT_S1m_Init", 0x100000FE, EDataFieldType.DF_FLOAT);
            base.Update("R_PKT_T1_Init", 0x100000FE, EDataFieldType.DF_FLOAT);
            // Five consecutive 0x7FFFFFFF DF_STATUS entries, from R_bRfFineTimingMasks to
            // R_bRfLaengenanpassung4OMS.
            base.Update("R_bRfFineTimingMasks", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bTestPALevel", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bRfS1ServiceConfiguration", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bRfLaengenanpassung4AMR", 0x7FFFFFFF, EDataFieldType.DF_STATUS);
            base.Update("R_bRfLaengenanpassung4OMS", 0x7FFFFFFF, EDataFieldType.DF_STATUS);   
            base.Update("R_INFOA_CHECKS", 0x7FFFFFFF, EDataFieldType.DF_SCLAR);      
            // R_ROM_CHKS uses 0x100000FC with DF_SCLAR. The three R_ROM_ entries after it use
            // 0x100000FE with DF_BYTE.
            base.Update("R_ROM_CHKS", 0x100000FC, EDataFieldType.DF_SCLAR);
            base.Update("R_ROM_DeviceID", 0x100000FE, EDataFieldType.DF_BYTE);   
            base.Update("R_ROM_BuildDate", 0x100000FE, EDataFieldType.DF_BYTE);
            base.Update("R_ROM_BuildTime", 0x100000FE, EDataFieldType.DF_BYTE);
            // R_SW_VERSION and R_SW_REVISION are the last two calls, both 0x100000FB DF_STATUS.
            // The method ends right after them with nothing to return.
            base.Update("R_SW_VERSION", 0x100000FB, EDataFieldType.DF_STATUS);
            base.Update("R_SW_REVISION", 0x100000FB, EDataFieldType.DF_STATUS);       
        }
        #endregion
    }
}
