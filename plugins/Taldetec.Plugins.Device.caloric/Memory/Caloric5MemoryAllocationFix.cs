/*
 * Registers a fixed table of named entries for a Caloric5 device memory layout, one call to the
 * inherited Update per entry, passing the entry name, a numeric code and an EDataFieldType. The
 * class is abstract, and its only member is the override of UpdateMemoryType. MemoryAllocation and
 * whatever calls UpdateMemoryType decide when the table is applied and what Update does with the
 * three values. The calls run top to bottom in one pass with no branching and only literal
 * arguments, so every run passes the same entries with the same values. Most codes repeat in a
 * small set that lines up with the field types, while 0x7FFFFFFF is paired with many kinds of
 * field.
 */
using System;
using Taldetec.Api;
using Taldetec.Api.Mbus;
using Taldetec.Data;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.caloric.Memory
{
  /// <summary>
  /// Abstract, so it is only used through a subclass. It adds no fields or constructors of its own
  /// and differs from MemoryAllocation only in the entry table applied by UpdateMemoryType.
  /// </summary>
  public abstract class Caloric5MemoryAllocationFix : MemoryAllocation
  {
		/// <summary>
		/// The override does not call base.UpdateMemoryType, so the base version does not run on
		/// this path and only the Update calls below apply. Every argument is a literal, so editing
		/// one entry's code or type does not change any other call in this method.
		/// </summary>
		protected override void UpdateMemoryType()
		{
			// R_bSCFI1 and R_xLCDMEM use 0x7FFFFFFF, the largest signed 32-bit value (2147483647,
			// int.MaxValue). Further down, the same code appears with INT8, INT16, UINT16 and DATA
			// entries, so unlike most other codes it is not tied to one field width.
			Update("R_bSCFI1"                             , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_xLCDMEM"                            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_STRING );
			// Wherever 0x100000FC appears in this table, the type is INT16, UINT16 or
			// DATA_TYPE_BCD. Examples are the R_wBCD... entries and R_wDaysOfOperation. The
			// neighbouring codes 0x100000FB and 0x100000FD appear with one-byte and mostly 32-bit
			// types, so a new two-byte entry that follows the existing pattern would use
			// 0x100000FC.
			Update("R_wDeviceConfiguration"               , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			// Every 0x6C entry in the table is UINT16 and has "Date" in its name, such as
			// R_wCutOffDate, R_wErrorDate and the R_wOpenDate entries. Not every "Date" name uses
			// 0x6C: R_ROM_BuildDate at the end is DATA under 0x100000FE.
			Update("R_wCutOffDate"                        , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wUserID"                            , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wNetworkAddress"                    , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			// 0x100000FB appears only with the one-byte INT8 and UINT8 types. Signedness varies
			// between entries with this same code: R_bWalkbyDayCount is INT8 while
			// R_bWalkbyDelayDays is UINT8. The type argument, not the code, is what separates
			// them.
			Update("R_bSabotageDetectionDelay"            , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bSabotageEndSleepmodDelay"          , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wChecksumSecret"                    , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			// The three R_wBCD entries share 0x100000FC with plain 16-bit integers but use
			// DATA_TYPE_BCD. R_wBewertungsfaktorKCHF just after them is INT16 under the same code,
			// so only the type argument tells the two kinds apart.
			Update("R_wBCDBewertungsfaktorKC"             , 0x100000FC, EDataFieldType.DATA_TYPE_BCD    );
			Update("R_wBCDBewertungsfaktorKQ"             , 0x100000FC, EDataFieldType.DATA_TYPE_BCD    );
			Update("R_wBCDBewertungsfaktorKCHF"           , 0x100000FC, EDataFieldType.DATA_TYPE_BCD    );
			Update("R_wBewertungsfaktorKCHF"              , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wBewertungsfaktorKCdivKCHF"         , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wSummerWinterAnalyse"               , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wKQValue"                           , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wKValue"                            , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			// R_wOMSTransmitPeriode is UINT16 while the entries on either side are INT16, all
			// under 0x100000FC. As elsewhere, signedness is set per entry through the type rather
			// than through the code.
			Update("R_wOMSTransmitPeriode"                , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wRFConfiguration"                   , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_bFUNKPARA"                          , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bDOWWOWB"                           , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bWalkbyDayCount"                    , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bWalkbyDelayDays"                   , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bRFTimer"                           , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bWalkbyDaysPerSaison"               , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bWalkbySaisonsLeft"                 , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bWalkbyStartHour"                   , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bWalkbyStopHour"                    , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bWalkbyAverageTransmitPeriode"      , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			// R_bOMSDOWWOWB through R_bOMSWalkbyAverageTransmitPeriode mirror R_bDOWWOWB and the
			// R_bWalkby entries above, adding an OMS prefix and keeping the same code and UINT8
			// type. R_bWalkbyDayCount has no OMS counterpart, and R_bOMSMask4StatusTelegram has no
			// unprefixed one.
			Update("R_bOMSDOWWOWB"                        , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bOMSWalkbyDelayDays"                , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bOMSWalkbyDaysPerSaison"            , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bOMSWalkbySaisonsLeft"              , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bOMSWalkbyStartHour"                , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bOMSWalkbyStopHour"                 , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bOMSWalkbyAverageTransmitPeriode"   , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bOMSMask4StatusTelegram"            , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			// R_xAESKey is the only entry with 0x100000FF and is passed as DATA. Other DATA
			// entries such as R_xDeviceItemCodeNumber and R_xAESTempRegister use 0x100000FE or
			// 0x7FFFFFFF instead.
			Update("R_xAESKey"                            , 0x100000FF, EDataFieldType.DATA_TYPE_DATA   );
			// R_xCustomerLocation uses 0x100000FD with BCD8. The other 0x100000FD entries (R_IDNR,
			// R_xSerialnumber, R_xProductionNumber, R_lwXTAL_FREQUENCY and R_xLoadCapacity) are
			// UINT32 or INT32.
			Update("R_xCustomerLocation"                  , 0x100000FD, EDataFieldType.DATA_TYPE_BCD8   );
			Update("R_wUserPassword"                      , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wLastCutOffDate"                    , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wDateOfLastMonthEnd"                , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wIrdaCommunicationCredit"           , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_bManufacturerConfiguration"         , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			// The clock entries share 0x6D but not a type: R_UHR_SEC is DATA, R_xMBusClock and
			// R_UHR are UINT32, and R_wInstallationTime below is UINT16. For 0x6D the width comes
			// only from the type argument. The separate R_bSecond, R_bMinute, R_bHour, R_bDay and
			// R_bMonth bytes use 0x100000FB instead.
			Update("R_UHR_SEC"                            , 0x6D      , EDataFieldType.DATA_TYPE_DATA   );
			Update("R_bSecond"                            , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_xMBusClock"                         , 0x6D      , EDataFieldType.DATA_TYPE_UINT32 );
			Update("R_UHR"                                , 0x6D      , EDataFieldType.DATA_TYPE_UINT32 );
			Update("R_bMinute"                            , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bHour"                              , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bDay"                               , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bMonth"                             , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bStaticCrystalCorrection"           , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bDynamicCrystalCorrectionOffset"    , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wErrorDate"                         , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wErrorCode"                         , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			// R_bBatteryLifeTime is UINT8 and R_bBatteryWarnTime is INT8, both under 0x100000FB,
			// another case where paired names differ only in signedness.
			Update("R_bBatteryLifeTime"                   , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bBatteryWarnTime"                   , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			// R_wInstallationTime takes 0x6D while R_wInstallationDate next to it takes 0x6C. Both
			// are UINT16, so the two entries differ only in their code.
			Update("R_wInstallationTime"                  , 0x6D      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wInstallationDate"                  , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wRFSynchronousTimer"                , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wRFWalkbyTimer"                     , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wRFrechargeTimer"                   , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wOpenDate1"                         , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wOpenDate2"                         , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wOpenDate3"                         , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wDisplayStatemachine"               , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_bDisplayStateTimer"                 , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bBCDExponentFactor"                 , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wFirstMeasureResult"                , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wFarSensorKCdivKCHFValue"           , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wChamaeleonRoomTemp"                , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wMeasureRoomTemp"                   , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wChamaeleonHeatingTemp"             , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wMeasureHeatingTemp"                , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wTemperatureDifference"             , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wChamaeleonSavedHeatingTemp"        , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wAirTemperature"                    , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wVirtualAirTemp"                    , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wCorrVirtualAirTemp"                , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wVirtualMiddleHeatingTemp"          , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wCorrVirtualMiddleHeatingTemp"      , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			// For each of R_wLastSaisonMaxTemp and R_wLastSaisonMinTemp, the value is INT16 under
			// 0x100000FC, its date is UINT16 under 0x6C, and its counter is UINT16 under
			// 0x100000FC. Three related entries thus use two different codes.
			Update("R_wLastSaisonMaxTemp"                 , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wLastSaisonMinTemp"                 , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wLastSaisonMaxTempDate"             , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wLastSaisonMinTempDate"             , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wLastSaisonTempMaxCounter"          , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wLastSaisonTempMinCounter"          , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			
			Update("R_wSensorCorrectionValue"             , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDualSensorCValue"                  , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDualSensorCValueMiddleAverage"     , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDualSensorCValueLongAverage"       , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wTemperatureDifferenceToStartCount1", 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wTemperatureDifferenceToStartCount2", 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			// R_bMWLCount, R_bHourCount and R_bAlgorithmControl are INT8 while
			// R_bManipulationCounter between them is UINT8, all under 0x100000FB.
			Update("R_bMWLCount"                          , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bManipulationCounter"               , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bHourCount"                         , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bAlgorithmControl"                  , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wAbsolutFactorHeatingSensor"        , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wLinearFactorHeatingSensor"         , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wQuadFactorHeatingSensor"           , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wAbsolutFactorForDT"                , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wLinearFactorForDT"                 , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wQuadFactorForDT"                   , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wLinearFactorForSmallDT"            , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wQuadFactorForSmallDT"              , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wWinterCountBeginTemp"              , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wWinterCountBeginTempMin"           , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wWinterCountBeginTempMax"           , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wWinterCountBeginTempDiff"          , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wWinterFactorForCountBegin"         , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wWinterEpsilonumgebung"             , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wSummerCountBeginTemp"              , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wSummerCountBeginTempMin"           , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wSummerCountBeginTempMax"           , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wSummerCountBeginTempDiff"          , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wSummerFactorForCountBegin"         , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wSummerEpsilonumgebung"             , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wCountBeginTempDiffMin"             , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_bCountingStateWHE"                  , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bCountingStateTimerWHE"             , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wAirTemperatureMax"                 , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			// R_wExpFactorE down to R_wExpFactorB are INT16 under 0x100000FC. R_bExpFactorA, the
			// last of the series, is INT8 under 0x100000FB, following the one-byte pairing used
			// throughout the table.
			Update("R_wExpFactorE"                        , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wExpFactorD"                        , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wExpFactorC"                        , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wExpFactorB"                        , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_bExpFactorA"                        , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			
			// 0x100000C0 is the one code shared by all the consumption entries. Unlike most codes,
			// it spans three types: BCD6, INT32 and INT16. The BCD6 totals and cut-off values come
			// first, then two INT32 values, then the difference and day history.
			Update("R_xCompleteConsumptionValue"          , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			Update("R_xCurrentConsumptionValue"           , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			Update("R_xPreviousYearCutOffValue"           , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			Update("R_xLastMonthConsumption"              , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			Update("R_xLastCutOffValue"                   , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			// R_xExtendedCurrentConsumptionValue and R_xSpecialConsumptionValue are INT32 under
			// 0x100000C0. Despite the R_x prefix they are not BCD6 like the consumption totals
			// just above, so the prefix does not fix the type.
			Update("R_xExtendedCurrentConsumptionValue"   , 0x100000C0, EDataFieldType.DATA_TYPE_INT32  );
			Update("R_xSpecialConsumptionValue"           , 0x100000C0, EDataFieldType.DATA_TYPE_INT32  );
			// R_wDifferenceConsumptionValue15 down to R_wDifferenceConsumptionValue02 are fourteen
			// INT16 entries listed in descending order. The seven R_xDayValue entries that follow
			// run from 07 down to 01 as BCD6 under the same code.
			Update("R_wDifferenceConsumptionValue15"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue14"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue13"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue12"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue11"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue10"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue09"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue08"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue07"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue06"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue05"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue04"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue03"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDifferenceConsumptionValue02"      , 0x100000C0, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_xDayValue07"                        , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			Update("R_xDayValue06"                        , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			Update("R_xDayValue05"                        , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			Update("R_xDayValue04"                        , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			Update("R_xDayValue03"                        , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			Update("R_xDayValue02"                        , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			Update("R_xDayValue01"                        , 0x100000C0, EDataFieldType.DATA_TYPE_BCD6   );
			
			// R_FABNR is the only entry with 0x78, and R_xAlbatrosID the only one with 0x10C.
			// R_xAlbatrosID is also one of two STRING entries; the other is R_xLCDMEM under
			// 0x7FFFFFFF, so STRING fields are not tied to one code.
			Update("R_FABNR"                              , 0x78      , EDataFieldType.DATA_TYPE_UINT32 );
			Update("R_IDNR"                               , 0x100000FD, EDataFieldType.DATA_TYPE_UINT32 );
			Update("R_xSerialnumber"                      , 0x100000FD, EDataFieldType.DATA_TYPE_INT32  );
			Update("R_xAlbatrosID"                        , 0x10C     , EDataFieldType.DATA_TYPE_STRING );
			// 0x100000FE appears with DATA on all its entries except R_PKT_S1_Init, R_PKT_S1m_Init
			// and R_PKT_T1_Init, which pair it with UINT24. R_xDeviceItemCodeNumber,
			// R_xIrdaStructure, R_xASNNumber and the R_ROM fields are all DATA.
			Update("R_xDeviceItemCodeNumber"              , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_bTimeZone"                          , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wDaysOfOperation"                   , 0x100000FC, EDataFieldType.DATA_TYPE_BCD    );
			Update("R_wChecksum"                          , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			// The counters R_bNMICounter through R_bAccViolationCounter and the two R_Spirit
			// entries are UINT8 under 0x100000FB. The R_bIrda session and bit-count entries that
			// follow are INT8 under the same code.
			Update("R_bNMICounter"                        , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bOscFailCounter"                    , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bWatchDogCounter"                   , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bAccViolationCounter"               , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_SpiritPartNum"                      , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_SpiritVersNum"                      , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bIrdaSessionTimeout"                , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaBitcount"                      , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wIrdaPhysicalLayerState"            , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wIrdaLastTARValue"                  , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wIrdaFlashCounter"                  , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wIrdaTempValue"                     , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_bIrdaPhysicalLayerStatusByte"       , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaReceiveTransmitByte"           , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_xIrdaStructure"                     , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );
			// From R_wIrdaPointerToData through R_wIrdaStartAdressOfDataToSend, every entry uses
			// 0x7FFFFFFF with INT8 or INT16. The Irda entries just above use 0x100000FC,
			// 0x100000FB and 0x100000FE, so among the Irda names the code does not follow the name
			// prefix.
			Update("R_wIrdaPointerToData"                 , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wIrdaHelpPointer"                   , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wIrdaTaskBuffer"                    , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wIrdaStatemachine"                  , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wIrdaMbusPart11Adress"              , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_bIrdaMBusBlock11Length"             , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaChecksum"                      , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wIrdaStatusFlagsForMBUS"            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_bIrdaStatusFlags"                   , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaPrimaryAdress"                 , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaAccessNumber"                  , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaStatusField"                   , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wIrdaReceiveBuffer"                 , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_bIrdaRXLengthByte"                  , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaTXByte"                        , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaAdressToWriteTo"               , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaCharCounter"                   , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaDataOfApplikationLayer"        , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaRXRecievedCIField"             , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bIrdaTXBytesToSendCount"            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wIrdaStartAdressOfDataToSend"       , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_bPhysicalLayerTransmitByte"         , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			// R_wRFCRC0 uses 0x100000FC while R_wRFCRC1 to R_wRFCRC5 use 0x7FFFFFFF. All six are
			// INT16, so the later five differ from the first only in code.
			Update("R_wRFCRC0"                            , 0x100000FC, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wRFCRC1"                            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wRFCRC2"                            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wRFCRC3"                            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wRFCRC4"                            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wRFCRC5"                            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			// The eleven buffers R_xDataBuffer0 to R_xDataBuffer10 and R_xAESTempRegister are DATA
			// under 0x7FFFFFFF. R_xAESKey, by contrast, has its own code 0x100000FF.
			Update("R_xDataBuffer0"                       , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xDataBuffer1"                       , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xDataBuffer2"                       , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xDataBuffer3"                       , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xDataBuffer4"                       , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xDataBuffer5"                       , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xDataBuffer6"                       , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xDataBuffer7"                       , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xDataBuffer8"                       , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xDataBuffer9"                       , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xDataBuffer10"                      , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xAESTempRegister"                   , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_bRFAccessNumber"                    , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bRFStatusByte"                      , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bTelegramCount"                     , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bRFLengthByte"                      , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bRFCField"                          , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bRFCompleteLength"                  , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			// R_wRFOMSSubSecound and the two OMS fine-timing bytes use 0x100000FC and 0x100000FB,
			// while the ASYN fine-timing bytes and the RF entries around them use 0x7FFFFFFF.
			// Every entry with OMS in its name uses a code other than 0x7FFFFFFF.
			Update("R_wRFOMSSubSecound"                   , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wRFSignatureByte"                   , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_bRFFineTimingSubSecoundASYN"        , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bRFFineTimingAccASYN"               , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bRFFineTimingSubSecoundOMS"         , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bRFFineTimingHvOMS"                 , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			// The flags, crystal-correction counts and measurement values from R_bRFStateHandle to
			// R_bTestFunctionStates all use 0x7FFFFFFF. The earlier R_bStaticCrystalCorrection and
			// R_bDynamicCrystalCorrectionOffset use 0x100000FB instead.
			Update("R_bRFStateHandle"                     , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bInterruptGroupRegister"            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bVariousFlags"                      , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bLowPowerModeFlags"                 , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wSoftwareInterruptFlags"            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_bActivityFlags"                     , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bStaticCrystalCorrectionCount"      , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_wDynamicCrystalCorrectionCount"     , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wDynamicCrystalCorrectionLastIncrement", 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wMeasureTempCCRValue"               , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wMeasureCCRReferenceValue"          , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wMeasureRoomNTCCorrectionValue"     , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_wMeasureHeatingNTCCorrectionValue"  , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT16  );
			Update("R_bTemperatureMeasurementStatemachine", 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bTestFunctionStates"                , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			// R_bRoomSensorErrorCount and R_bSabotageStateTimer use 0x100000FB, while their
			// neighbours R_bHeatingSensorErrorCount and R_bSabotageStatemachine use 0x7FFFFFFF.
			// Similar-looking entries can differ in code, so each line has to be checked on its
			// own when editing.
			Update("R_bRoomSensorErrorCount"              , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bHeatingSensorErrorCount"           , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bTemperatureMeasureCount"           , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bFarsensorState"                    , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bSabotageStateTimer"                , 0x100000FB, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bSabotageStatemachine"              , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bProductionFailNumber"              , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			Update("R_bProductionPassNumber"              , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_INT8   );
			// R_wTemperatureMax and R_wTemperatureMin and their counters are UINT16 under
			// 0x100000FC, with their dates UINT16 under 0x6C, the same code split as the
			// R_wLastSaison group. The CCR, VDD and adapter measurement values between them use
			// 0x7FFFFFFF.
			Update("R_wTemperatureMax"                    , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wTemperatureMin"                    , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wVDD4MeasureCCRValue"               , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wVDD2MeasureCCRValue"               , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wVAdaptMeasureCCRValue"             , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wVAdaptControlMeasureCCRValue"      , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wAdapterRelTime"                    , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wAdapterControlRelTime"             , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wTemperatureMaxDate"                , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wTemperatureMinDate"                , 0x6C      , EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_bStichtagsadapterStartShifter"      , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_wCounterTemperatureMax"             , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wCounterTemperatureMin"             , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			// R_wTempCalculationValue through R_wSingleTestRfDuration use 0x7FFFFFFF.
			// R_wTestRfRepeatCnt and the two R_bTestRfPeriode bytes right after them return to
			// 0x100000FC and 0x100000FB.
			Update("R_wTempCalculationValue"              , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_ui16InLineTestState"                , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_ui16SpriritHWState"                 , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wRFTabPointer"                      , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wRFDataPointer"                     , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_bRFRestLength"                      , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bRFDataRestLength"                  , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bSavedProfilNr"                     , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_wSingleTestRfDuration"              , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_wTestRfRepeatCnt"                   , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_bTestRfPeriode"                     , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bTestRfPeriodeTimer"                , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bLastTestFunctionStates"            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT8  );
			// R_xInfoMirror, R_wFirstWordInStack and R_xSTACK1 to R_xSTACK4 are the last
			// 0x7FFFFFFF entries. Every call from R_xProductionNumber to the end of the method
			// uses one of the other codes.
			Update("R_xInfoMirror"                        , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_wFirstWordInStack"                  , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_xSTACK1"                            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xSTACK2"                            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xSTACK3"                            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xSTACK4"                            , 0x7FFFFFFF, EDataFieldType.DATA_TYPE_DATA   );
			// R_xProductionNumber is UINT32 under 0x100000FD. R_wAlgorithmSettings and
			// R_bAlgorithmSettings share a stem but are separate entries with a 16-bit and an
			// 8-bit pairing.
			Update("R_xProductionNumber"                  , 0x100000FD, EDataFieldType.DATA_TYPE_UINT32 );
			Update("R_wAlgorithmSettings"                 , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			Update("R_bAlgorithmSettings"                 , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_bSecurityByteForAlgorithm"          , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			Update("R_xASNNumber"                         , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_wProductionProzess"                 , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			// R_wReservedForProduction, like R_wMode4Profile below, carries a w prefix yet is
			// passed as DATA under 0x100000FE. The prefix alone does not determine the type passed
			// here.
			Update("R_wReservedForProduction"             , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_wAdapterKalib"                      , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			
			// R_wRFrechargeRestoreTime4Tmess and R_bLowerTempCrystallCorrection stand apart behind
			// blank lines, but they follow the usual 16-bit and one-byte pairings.
			Update("R_wRFrechargeRestoreTime4Tmess"       , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );

			Update("R_bLowerTempCrystallCorrection"       , 0x100000FB, EDataFieldType.DATA_TYPE_UINT8  );
			
			// R_lwXTAL_FREQUENCY and R_xLoadCapacity are UINT32 under 0x100000FD. The radio init,
			// PA level and packet entries between and after them use 0x100000FE.
			Update("R_lwXTAL_FREQUENCY"                   , 0x100000FD, EDataFieldType.DATA_TYPE_UINT32 );
			Update("R_xRadioInit_S1_mode"                 , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xRadioInit_C1T1_mode"               , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xPALevel"                           , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_xLoadCapacity"                      , 0x100000FD, EDataFieldType.DATA_TYPE_UINT32 );
			Update("R_PKT_C1_Init"                        , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_wMode4Profile"                      , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );
      // R_PKT_S1_Init, R_PKT_S1m_Init and R_PKT_T1_Init are the only UINT24 entries in the table.
      // R_PKT_C1_Init just above is DATA under the same code.
      Update("R_PKT_S1_Init"                        , 0x100000FE, EDataFieldType.DATA_TYPE_UINT24 );
      Update("R_PKT_S1m_Init"                       , 0x100000FE, EDataFieldType.DATA_TYPE_UINT24 );
      Update("R_PKT_T1_Init"                        , 0x100000FE, EDataFieldType.DATA_TYPE_UINT24 );
      
      // 0x10000006 appears only on the two manufacturer-code entries, both UINT16. Other two-byte
      // values such as R_wAESConfiguration and R_ROM_CHKS below use 0x100000FC.
      Update("R_wManufacturerCode"                  , 0x10000006, EDataFieldType.DATA_TYPE_UINT16 );
      Update("R_wOMSManufacturerCode"               , 0x10000006, EDataFieldType.DATA_TYPE_UINT16 );
      Update("R_wAESConfiguration"                  , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
      Update("R_ROM_CHKS"                           , 0x100000FC, EDataFieldType.DATA_TYPE_UINT16 );
			// R_ROM_DeviceID, R_ROM_BuildDate and R_ROM_BuildTime close the table as DATA under
			// 0x100000FE, while R_ROM_CHKS just before them is UINT16 under 0x100000FC.
			Update("R_ROM_DeviceID"                       , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_ROM_BuildDate"                      , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );
			Update("R_ROM_BuildTime"                      , 0x100000FE, EDataFieldType.DATA_TYPE_DATA   );

		}

  }
}
