/*
 * Assigns a numeric value and a data field type to each of a long list of named memory entries, by
 * calling the inherited Update once per name inside a single override. The class is abstract and
 * derives from MemoryAllocation, so these calls run on instances of concrete subclasses whenever
 * UpdateMemoryType is invoked on them and they do not replace it. Every call passes a string
 * literal name, an int and a member of EDataFieldType reached through the namespace alias
 * MbusDataInformationField, which points at Taldetec.Api.Mbus. The class declares no fields, so
 * any effect of these calls is held by inherited code. Blank lines split the rows into groups, and
 * a handful of numbers recur in them, each tied to a narrow set of field types.
 */
using System;
using Taldetec.Api.Mbus;
using Taldetec.MbusCodec;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.module.Memory
{
    // this map names the data field types by their older place, MbusDataInformationField.EDataFieldType
    using MbusDataInformationField = Taldetec.Api.Mbus;

    /// <summary>
    /// Abstract, so it is never created directly; a concrete subclass inherits this override
    /// together with whatever else MemoryAllocation requires. A subclass that overrides
    /// UpdateMemoryType again replaces this whole list unless it calls base.UpdateMemoryType(),
    /// after which it can make further Update calls of its own.
    /// </summary>
    public abstract class ModuleWaterMemoryAllocationFix : MemoryAllocation
    {
        /// <summary>
        /// Protected, so outside code cannot call it directly; it is reached through the virtual
        /// slot inherited from MemoryAllocation or from a subclass. It never calls
        /// base.UpdateMemoryType(), so nothing the base version does runs from here. The body is
        /// one straight sequence of Update calls with no branches, loops or early returns, so every
        /// row runs each time the method runs, unless a call throws.
        /// </summary>
        protected override void UpdateMemoryType()
        {
            // The qualifier MbusDataInformationField on each row is the namespace alias declared
            // above, so every type argument here is a member of Taldetec.Api.Mbus.EDataFieldType.
            // Names go to Update exactly as written, and the compiler does not check these
            // strings, so an entry renamed elsewhere leaves a row here that still compiles. This
            // row's second argument is int.MaxValue, 2147483647, the number most rows in this
            // method use.
            Update("R_bSCFI1", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            // R_SIFDACR0 to R_SIFDACR7 form a run of eight rows that differ only in the final
            // digit, and each of them has int.MaxValue and _2Byte_US.
            Update("R_SIFDACR0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIFDACR1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIFDACR2", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIFDACR3", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIFDACR4", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIFDACR5", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIFDACR6", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIFDACR7", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            // This _Array row uses int.MaxValue, while other _Array rows in the method use
            // 268435710 or 109, so the number cannot be read off from the field type alone.
            Update("R_ANFZU1R", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            // 268435709 first appears here. Within this method it goes only with _8Byte_E or
            // _4Byte_UL, never with a one-byte, two-byte or array type, so a new row that uses it
            // keeps the list consistent by following that pairing.
            Update("R_IDNR", 268435709, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_xSerialnumber", 268435709, MbusDataInformationField.EDataFieldType._8Byte_E);
            // R_CUSTOMER_LOCATION has int.MaxValue, while the next row, R_xCustomerLocation, has
            // 268435709 with the same _8Byte_E type. Adjacent rows of equal type can therefore
            // differ in their number, and each row has to keep its own arguments rather than copy
            // a neighbour's.
            Update("R_CUSTOMER_LOCATION", int.MaxValue, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_xCustomerLocation", 268435709, MbusDataInformationField.EDataFieldType._8Byte_E);
            // _6Byte_BCD appears in this method only with int.MaxValue: here and in the rows for
            // R_wb_parameter, R_oms_wb_parameter, R_time_date, R_ALBATROS_ID and R_ANFZU10R.
            Update("R_ANFZU3R", int.MaxValue, MbusDataInformationField.EDataFieldType._6Byte_BCD);
            // 268435707 first appears here. Every row that uses it has a one-byte type: _1Byte_UC
            // in all cases except R_bStaticCrystalCorrection and R_bDynamicCrystalCorrectionOffset
            // near the end, which use _1Byte_S.
            Update("R_MEDIUM", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            // 268435710 first appears here. It goes only with _Array, except in R_PKT_S1_Init,
            // R_PKT_S1m_Init and R_PKT_T1_Init near the end, which pair it with _3Byte_UINT24.
            Update("R_GER_ASN", 268435710, MbusDataInformationField.EDataFieldType._Array);
            Update("R_ANFZU9R", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            // 268435708 first appears here. Every row that uses it has a two-byte type: _2Byte_US
            // for most and _2Byte_S for R_wRFConfiguration, R_CHKS1, R_CHKS2 and R_wRFCRC0.
            Update("R_USER_ID1", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_USER_PASWORD1", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_USER_ID2", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_USER_PASWORD2", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wOMSTransmitPeriode", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US);
            // R_AES_KEY is an _Array row with int.MaxValue, whereas R_GER_ASN earlier in the group
            // pairs the same type with 268435710.
            Update("R_AES_KEY", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_wRFConfiguration", 268435708, MbusDataInformationField.EDataFieldType._2Byte_S);
            // R_FUNKPARA is a _1Byte_UC row between an _Array row and a _6Byte_BCD row. The field
            // type changes from row to row throughout the list and has to be checked row by row
            // when editing.
            Update("R_FUNKPARA", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_wb_parameter", int.MaxValue, MbusDataInformationField.EDataFieldType._6Byte_BCD);
            // From here to R_WB_TRANSMIT_PERIODE, upper-case names have int.MaxValue and
            // mixed-case names have 268435707, all with _1Byte_UC. The two kinds do not strictly
            // alternate: R_bWalkbyDelayDays and R_bWalkbyStartHour sit next to each other before
            // R_WB_START_HOR, so position alone says nothing about which number a row has.
            Update("R_DOW_WO_WB", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bDOWWOWB", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_DAYS_PER_SAISON", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bWalkbyDaysPerSaison", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_DAYS_4_DELAY_WB_START", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bWalkbyDelayDays", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bWalkbyStartHour", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_WB_START_HOR", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bWalkbyStopHour", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_WB_STOP_HOR", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bWalkbyAverageTransmitPeriode", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_WB_TRANSMIT_PERIODE", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            // This group follows the naming of the one above, but its rows do not match it one for
            // one. It has two upper-case rows, R_OMS_DOW_WO_WB and R_OMS_DOWWOWB, and no
            // upper-case row between R_bOMSWalkbyDaysPerSaison and R_bOMSWalkbyDelayDays, so an
            // edit to one group cannot be carried row for row into the other.
            Update("R_oms_wb_parameter", int.MaxValue, MbusDataInformationField.EDataFieldType._6Byte_BCD);
            Update("R_OMS_DOW_WO_WB", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_OMS_DOWWOWB", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bOMSDOWWOWB", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_OMS_DAYS_PER_SAISON", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bOMSWalkbyDaysPerSaison", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bOMSWalkbyDelayDays", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_OMS_WB_START_HOR", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bOMSWalkbyStartHour", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_OMS_WB_STOP_HOR", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bOMSWalkbyStopHour", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_OMS_WB_TRANSMIT_PERIODE", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bOMSWalkbyAverageTransmitPeriode", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            // R_DRB and the rows after it down to R_bOMSWalkbySaisonsLeft keep 268435707 with
            // _1Byte_UC. R_REST_DAYS_OF_SAISON is the one row among them with int.MaxValue.
            Update("R_DRB", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bOMSMask4StatusTelegram", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_REST_DAYS_OF_SAISON", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bWalkbyDayCount", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bWalkbySaisonsLeft", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bOMSWalkbySaisonsLeft", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            // Every R_ANFZU row in this method has int.MaxValue, but their types vary: _Array,
            // _6Byte_BCD, _2Byte_US, _1Byte_UC and _4Byte_UL all occur. The list does not keep
            // their numbers in order (R_ANFZU12R comes after R_ANFZU16R, and R_ANFZU2R is near the
            // end), so searching by name finds a row more reliably than counting.
            Update("R_ANFZU11R", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);

            // 268435648 appears only in this group, from R_GWERT1 through R_VWERT1, and goes with
            // both _8Byte_E and _2Byte_S. Unlike 268435707 or 268435708, it is not tied to one
            // width.
            Update("R_GWERT1", 268435648, MbusDataInformationField.EDataFieldType._8Byte_E);
            // The R_xDayValue rows are listed with their suffix falling from 07 to 01, and the
            // R_MWERT1 rows below fall from 14 to 1.
            Update("R_xDayValue07", 268435648, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_xDayValue06", 268435648, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_xDayValue05", 268435648, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_xDayValue04", 268435648, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_xDayValue03", 268435648, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_xDayValue02", 268435648, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_xDayValue01", 268435648, MbusDataInformationField.EDataFieldType._8Byte_E);
            // R_MWERT1_1 to R_MWERT1_14 use _2Byte_S, not the _8Byte_E of the R_xDayValue rows
            // above and R_xLastMonthConsumption below, although all of them share 268435648.
            Update("R_MWERT1_14", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_13", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_12", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_11", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_10", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_9", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_8", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_7", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_6", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_5", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_4", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_3", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_2", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_MWERT1_1", 268435648, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_xLastMonthConsumption", 268435648, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_LASTMWERT1", 268435648, MbusDataInformationField.EDataFieldType._8Byte_E);

            // 108 appears in this method only with _2Byte_US, in eight rows: R_VSD,
            // R_DATEOFLASTMONTHEND, R_wDateOfLastMonthEnd, R_wInstallationDate, R_STARTDATUM,
            // R_wCutOffDate, R_SOLLSTI1 and R_ERRDATE. This row breaks the 268435648 run that
            // resumes on the next line.
            Update("R_VSD", 108, MbusDataInformationField.EDataFieldType._2Byte_US);
            // R_VWERT1 is the last row in the method that uses 268435648.
            Update("R_VWERT1", 268435648, MbusDataInformationField.EDataFieldType._8Byte_E);

            // R_DATEOFLASTMONTHEND and R_wDateOfLastMonthEnd both have 108 with _2Byte_US. Here an
            // upper-case row and a mixed-case row share their number, unlike in the walk-by groups
            // above.
            Update("R_DATEOFLASTMONTHEND", 108, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wDateOfLastMonthEnd", 108, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_ANFZU13R", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            // R_time_date and R_TIMEZONE have int.MaxValue, while most rows after them in this
            // group use 109 or 268435707.
            Update("R_time_date", int.MaxValue, MbusDataInformationField.EDataFieldType._6Byte_BCD);
            Update("R_TIMEZONE", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            // 109 appears in only three rows: R_UHR_SEC with _Array, and R_xMBusClock and R_UHR
            // with _4Byte_UL. So, unlike 108, it is not tied to a single type.
            Update("R_UHR_SEC", 109, MbusDataInformationField.EDataFieldType._Array);
            // In this group the upper-case rows R_SEC, R_MIN, R_HOR, R_DAY and R_MON have
            // 268435707, just like the mixed-case rows beside them. The walk-by groups instead
            // gave their upper-case rows int.MaxValue, so the choice of number does not follow
            // letter case across groups.
            Update("R_SEC", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bSecond", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_xMBusClock", 109, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_UHR", 109, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_MIN", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_HOR", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bHour", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bDay", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_DAY", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_MON", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            // 8301 appears only in this row of the whole method, paired with _2Byte_US.
            Update("R_wInstallationTime", 8301, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wInstallationDate", 108, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_STARTDATUM", 108, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_ANFZU14R", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);

            // R_MAXBETR_STD and R_BETR_STD continue the 268435709 with _8Byte_E pairing, as do
            // R_MAGV_GWERT1 and R_SABO_GWERT1 further down in the group.
            Update("R_MAXBETR_STD", 268435709, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_BETR_STD", 268435709, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_OPTO_KREDIT", int.MaxValue,MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_ENE_IR", int.MaxValue, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_ANFZU15R", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wCutOffDate", 108, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SOLLSTI1", 108, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_ANFZU16R", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            // R_MAGVERRDATE and R_SABOERRDATE use _2Byte_US with int.MaxValue, whereas R_ERRDATE
            // at the end of the group pairs the same type with 108.
            Update("R_MAGVERRDATE", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_MAGV_GWERT1", 268435709, MbusDataInformationField.EDataFieldType._8Byte_E);
            // _3Byte_UINT24 occurs in five rows: R_MAGV_TIME and R_SABO_TIME here with
            // int.MaxValue, and R_PKT_S1_Init, R_PKT_S1m_Init and R_PKT_T1_Init with 268435710.
            Update("R_MAGV_TIME", int.MaxValue,MbusDataInformationField.EDataFieldType._3Byte_UINT24);                  
            Update("R_SABOERRDATE", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SABO_GWERT1", 268435709, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_SABO_TIME", int.MaxValue,MbusDataInformationField.EDataFieldType._3Byte_UINT24);                  
            Update("R_RetryCnt", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SABO_RETRY_CNT", int.MaxValue,MbusDataInformationField.EDataFieldType._1Byte_UC);                  
            // R_ERRCODE and R_AKTERRCODE pair 268435709 with _4Byte_UL. With R_lwXTAL_FREQUENCY
            // and R_xLoadCapacity, they are the four rows that do so; every other 268435709 row is
            // _8Byte_E.
            Update("R_ERRCODE", 268435709, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_AKTERRCODE", 268435709, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_ERRDATE", 108, MbusDataInformationField.EDataFieldType._2Byte_US);
                       
            Update("R_MAGV_TO1", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_MAGV_TIMER", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_MAGV_STATE", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SABOTIMER", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SABOSTATE", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            
            // R_DESV0 to R_DESV9 are ten _Array rows with int.MaxValue and no gap in the digits,
            // followed by R_AES_ROUND_KEY and R_AES_HELP_M with the same two arguments.
            Update("R_DESV0", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_DESV1", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_DESV2", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_DESV3", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_DESV4", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_DESV5", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_DESV6", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_DESV7", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_DESV8", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_DESV9", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_AES_ROUND_KEY", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_AES_HELP_M", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);

            Update("R_s_xSpiritVersion", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_s_cCommunicationState", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_ui16InLineTestState", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wArtificialXtalOffset", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wDynamicCrystalCorrCount", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wDynamicCrystalCorrectionLastIncrement", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_ui16SpriritHWState", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);

            Update("R_s_nDesiredFrequency", int.MaxValue, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_s_lXtalFrequency", int.MaxValue, MbusDataInformationField.EDataFieldType._4Byte_UL);

            Update("R_xInfoMirrorBuffer", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_SABO_AUFSETZCOUNTER", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            // _1Byte_S appears with int.MaxValue in R_bStaticCrystalCorrectionCount,
            // R_bTestFunctionStates, R_bActivityFlags, R_bTelegramCount, R_bRFStateHandle,
            // R_bVariousFlags and R_bRFAccessNumber, and with 268435707 in the two
            // crystal-correction rows near the end.
            Update("R_bStaticCrystalCorrectionCount", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_S);

            Update("R_g_xStatus", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wIrDAManufacturerCode", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            // R_STRUCT_IRDA is the only row in this group without int.MaxValue. It pairs 268435710
            // with _Array, matching the other 268435710 array rows.
            Update("R_STRUCT_IRDA", 268435710, MbusDataInformationField.EDataFieldType._Array);

            Update("R_M_IR_OLD_CAPTURE", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_IR_TEMP_REGISTER", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_IR_STATE", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_IR_CALIB_TP", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_IR_IDLE1_COUNTER", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            // R_CHKS1 and R_CHKS2 have 268435708 and _2Byte_S, while every other row in the group
            // has int.MaxValue, with _2Byte_US or, for R_SVS_TIMESTAMP, _4Byte_UL, so both
            // arguments differ from those of their neighbours.
            Update("R_CHKS1", 268435708, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_CHKS2", 268435708, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_SOFTWARE_INT_FLAGS", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_LUMI_BL_CNT", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_XSR_START_CNT", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_RANDOM_SHIFTER", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SVS_TIMESTAMP", int.MaxValue, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_wAMRManufCodeSoftAdr", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);

            Update("R_wRfTabPointerS1Service", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wSingleTestRfDuration", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);

            // R_wTestRfRepeatCnt and R_wRFrechargeTimer use 268435708, while R_wRFTabPointer and
            // R_wRFDataPointer right after them use int.MaxValue. All four share _2Byte_US, so
            // only the number sets them apart.
            Update("R_wTestRfRepeatCnt", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wRFrechargeTimer", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wRFTabPointer", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wRFDataPointer", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);

            Update("R_FUNKTIMERSYNC", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US); //schreibbar
            // R_FUNKTIMER, R_FUNKTIMER_WB and R_FUNKTIMER_NLV use int.MaxValue, unlike
            // R_FUNKTIMERSYNC above and R_NETWADR below, which both use 268435708 with the same
            // _2Byte_US type.
            Update("R_FUNKTIMER", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_FUNKTIMER_WB", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_FUNKTIMER_NLV", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_NETWADR", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US);

            // R_wRFOMSSubSecound has 268435708, while R_RFSIGNA and R_RFPRODU after it have
            // int.MaxValue; all three are _2Byte_US.
            Update("R_wRFOMSSubSecound", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_RFSIGNA", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_RFPRODU", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            // The R_RFCRC rows for 0 to 5 and X all use _2Byte_US with int.MaxValue. The R_wRFCRC
            // row after each one uses _2Byte_S for 0 to 5 but _2Byte_US for X, and only R_wRFCRC0
            // has 268435708. Each row's arguments are set on their own, so copying a neighbour's
            // would change them.
            Update("R_RFCRC0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wRFCRC0", 268435708, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_RFCRC1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wRFCRC1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_RFCRC2", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wRFCRC2", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_RFCRC3", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wRFCRC3", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_RFCRC4", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wRFCRC4", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_RFCRC5", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wRFCRC5", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_RFCRCX", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wRFCRCX", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_ROMTEST_ADR", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_ROMTEST_CHK", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_UL_OL_CNT", int.MaxValue, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_SIF_C0_ULCNT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SIF_C0_OLCNT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SIF_C1_ULCNT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SIF_C1_OLCNT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SIF_C0_D_UP_TIMER", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_C1_D_UP_TIMER", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_C0_D_DRIFT", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_C1_D_DRIFT", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_C0_D_DIVID", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_C1_D_DIVID", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_ASCOMP0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_ASCOMP1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_ASCOMP0_DIV", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_ASCOMP1_DIV", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_CLK_CALIB_TMR", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);

            // R_SIF_SLEEPMODE_ON_DATE and R_SIF_SLEEPMODE_OFF_DATE use int.MaxValue with
            // _2Byte_US. The 108 rows use the same type, so a row's type does not settle its
            // number.
            Update("R_SIF_SLEEPMODE_ON_DATE", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_SLEEPMODE_OFF_DATE", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            // R_SIF_CHx_DAC_MW is a _4Byte_UL row followed by the _2Byte_US rows for CH0 and CH1.
            // R_SIF_DAC_MW_MIN and R_SIF_DAC_MW_MAX below repeat this shape, each a four-byte row
            // followed by two two-byte rows with suffixes 0 and 1, all with int.MaxValue.
            Update("R_SIF_CHx_DAC_MW", int.MaxValue, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_SIF_CH0_DAC_MW", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_CH1_DAC_MW", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);

            // Here each CH0 row has a CH1 row directly below it with the same arguments,
            // int.MaxValue and _2Byte_US.
            Update("R_SIF_CH0_NOM_AMPLITUDE", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_CH1_NOM_AMPLITUDE", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_CH0_HYSTERESIS", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_CH1_HYSTERESIS", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_CH0_WATCHGAP", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_CH1_WATCHGAP", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_CH0_SMALL_SHIFT", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_CH1_SMALL_SHIFT", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_DAC_MW_MIN", int.MaxValue, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_SIF_DAC_MW_MIN0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_DAC_MW_MIN1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_DAC_MW_MAX", int.MaxValue, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_SIF_DAC_MW_MAX0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_DAC_MW_MAX1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);

            Update("R_SIF_PULSES_ACT", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SIF_PULSES_CNT", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            // From R_ANFZU12R to R_L1N every row has a one-byte type, and all use int.MaxValue
            // except R_bTestRfPeriode, R_bTestRfPeriodeTimer, R_SpiritVersNum and R_SpiritPartNum,
            // which use 268435707.
            Update("R_ANFZU12R", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_TS", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_IR_SESSION_TIMEOUT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_OPTO_SHIFTER", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_IR_MAINFLAGS", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_M_IR_BITCOUNT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_M_IR_RXTX_BYTE", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_IR_CALIB", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_IR_CALIB_LOOPCNT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SIF_COMMAND", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            // R_bTestFunctionStates uses _1Byte_S, while R_bLastTestFunctionStates on the next
            // line uses _1Byte_UC, so these similarly named rows do not share a type.
            Update("R_bTestFunctionStates", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_S);
            Update("R_bLastTestFunctionStates", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_ARIFL", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_GRPFLG", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_GR_LOCK_FLG", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_DCO_FLAGS", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_TIMER_A_FLAGS", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_ZYKLUSTIMER", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_ERRCOUNT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SR_START_CNT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SR_COUNTER", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_YSR_START_CNT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_XSR_COUNTER", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SVS_VLDX", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SVS_COUNTER", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_NMI_COUNTER", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_WATCHDOG_COUNTER", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bSavedProfilNr2nd", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bSavedProfilNr", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bTestRfPeriode", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bTestRfPeriodeTimer", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bActivityFlags", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_S);
            Update("R_bRFRestLength", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bRFDataRestLength", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bTelegramCount", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_S);
            Update("R_bRFStateHandle", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_S);
            Update("R_bVariousFlags", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_S);
            Update("R_RFGESLEN", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bRFFineTimingSubSecound", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bRFFineTimingAccASYN", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_INST_NR", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_RFACCESS", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bRFAccessNumber", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_S);
            Update("R_RFSTATE", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_RFLEN", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_RFCFELD", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SIF_FLAGS", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SIF_ERRCNT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SIF_STATIC_CALIB_STATE", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SIF_KUMUL_ZYKLUS", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SCFI1_DELTA", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SIF_ACTIVITY_STATE", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SIF_ACTIVITY_TIMER", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SpiritVersNum", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SpiritPartNum", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_L1N", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);

            Update("R_STACK_RAM", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);
            Update("R_FIRST_WORD_IN_STACK", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_ANFZU2R", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);

            // R_xProductionNumber pairs 268435709 with _8Byte_E and R_xASNNumber pairs 268435710
            // with _Array, the same pairings used by R_IDNR and R_GER_ASN near the top.
            Update("R_xProductionNumber", 268435709, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_xASNNumber", 268435710, MbusDataInformationField.EDataFieldType._Array);
            Update("R_FailNr", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_ProductionStep", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);

            Update("R_wReservedForProduction", 268435710, MbusDataInformationField.EDataFieldType._Array);
            Update("R_ALBATROS_ID", int.MaxValue, MbusDataInformationField.EDataFieldType._6Byte_BCD);

            Update("R_FABNR", 268435709, MbusDataInformationField.EDataFieldType._8Byte_E);
            Update("R_ANFZU4R", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            // R_CFG and R_VIF_SP1 pair 268435707 with _1Byte_UC, the one-byte pairing that number
            // keeps throughout the method.
            Update("R_CFG", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_VIF_SP1", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_ANFZU6R", int.MaxValue, MbusDataInformationField.EDataFieldType._Array);

            // After R_M_SIF_DAC_MINVAL and R_M_SIF_DAC_MAXVAL, the R_M_SIF rows come in 0/1 pairs
            // of _2Byte_US until R_M_SIF_CX_WIGHT and R_M_SIF_CX_XLCNT_MAX, which switch to
            // _1Byte_UC. All of them use int.MaxValue.
            Update("R_M_SIF_DAC_MINVAL", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_DAC_MAXVAL", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_NOM_AMPLITUDE0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_NOM_AMPLITUDE1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_HYSTERESIS0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_HYSTERESIS1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_WATCHGAP0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_WATCHGAP1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_WATCH_SHIFT0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_WATCH_SHIFT1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_SMALL_SHIFT0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_SMALL_SHIFT1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_HYST_ASYM0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_HYST_ASYM1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_M_SIF_CX_WIGHT", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_M_SIF_CX_XLCNT_MAX", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_ANFZU7R", int.MaxValue, MbusDataInformationField.EDataFieldType._4Byte_UL);
            Update("R_ZUGR_FREI0", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_ZUGR_FREI1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_ANFZU8R", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_SABOTO1", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SABOTO2", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_ANFZU10R", int.MaxValue, MbusDataInformationField.EDataFieldType._6Byte_BCD);
            
            // R_bLowerTempCrystallCorrection has 268435707, but R_bHigherTempCrystallCorrection on
            // the next line has int.MaxValue with the same _1Byte_UC type. The two rows after them
            // pair 268435707 with _1Byte_S, so each of the four rows keeps its own arguments.
            Update("R_bLowerTempCrystallCorrection", 268435707, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bHigherTempCrystallCorrection", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bStaticCrystalCorrection", 268435707, MbusDataInformationField.EDataFieldType._1Byte_S);
            Update("R_bDynamicCrystalCorrectionOffset", 268435707, MbusDataInformationField.EDataFieldType._1Byte_S);

            Update("R_ZAEHLER1", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_NENNER1", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_INFOB_CHECKS", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_lwXTAL_FREQUENCY", 268435709, MbusDataInformationField.EDataFieldType._4Byte_UL);
            // The R_xRadioInit rows pair 268435710 with _Array, while the R_si16XtalOffsetPpm row
            // after each of them has int.MaxValue with _2Byte_S.
            Update("R_xRadioInit_S1_mode", 268435710, MbusDataInformationField.EDataFieldType._Array);
            Update("R_si16XtalOffsetPpmS1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_xRadioInit_C1T1_mode", 268435710, MbusDataInformationField.EDataFieldType._Array);
            Update("R_si16XtalOffsetPpmC1T1", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_S);
            Update("R_PKT_C1_Init", 268435710, MbusDataInformationField.EDataFieldType._Array);
            Update("R_wMode4Profile", 268435710, MbusDataInformationField.EDataFieldType._Array);
            // 268435462 appears only in these two rows, R_wManufacturerCode and
            // R_wOMSManufacturerCode, both _2Byte_US. R_wAESConfiguration after them goes back to
            // 268435708.
            Update("R_wManufacturerCode", 268435462, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wOMSManufacturerCode", 268435462, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_wAESConfiguration", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_xPALevel", 268435710, MbusDataInformationField.EDataFieldType._Array);
            Update("R_xLoadCapacity", 268435709, MbusDataInformationField.EDataFieldType._4Byte_UL);

            // These three rows are the only ones pairing 268435710 with _3Byte_UINT24.
            // R_PKT_C1_Init above uses the same number with _Array, so rows with similar R_PKT
            // names do not share a type.
            Update("R_PKT_S1_Init", 268435710, MbusDataInformationField.EDataFieldType._3Byte_UINT24);
            Update("R_PKT_S1m_Init", 268435710, MbusDataInformationField.EDataFieldType._3Byte_UINT24);
            Update("R_PKT_T1_Init", 268435710, MbusDataInformationField.EDataFieldType._3Byte_UINT24);
            Update("R_bRfFineTimingMasks", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bTestPALevel", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bRfS1ServiceConfiguration", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bRfLaengenanpassung4AMR", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_bRfLaengenanpassung4OMS", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);

            // In this last group R_ROM_CHKS pairs 268435708 with _2Byte_US, and the
            // R_ROM_DeviceID, R_ROM_BuildDate and R_ROM_BuildTime rows pair 268435710 with _Array.
            // R_INFOA_CHECKS, R_SW_VERSION and R_SW_REVISION use int.MaxValue.
            Update("R_INFOA_CHECKS", int.MaxValue, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_ROM_CHKS", 268435708, MbusDataInformationField.EDataFieldType._2Byte_US);
            Update("R_ROM_DeviceID", 268435710, MbusDataInformationField.EDataFieldType._Array);
            Update("R_ROM_BuildDate", 268435710, MbusDataInformationField.EDataFieldType._Array);
            Update("R_ROM_BuildTime", 268435710, MbusDataInformationField.EDataFieldType._Array);
            // R_SW_VERSION and R_SW_REVISION are the last calls, and the method ends right after
            // them. A further row goes either above the closing brace of UpdateMemoryType or into
            // a subclass override that calls base.UpdateMemoryType() first.
            Update("R_SW_VERSION", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
            Update("R_SW_REVISION", int.MaxValue, MbusDataInformationField.EDataFieldType._1Byte_UC);
        }
       
    }
}
