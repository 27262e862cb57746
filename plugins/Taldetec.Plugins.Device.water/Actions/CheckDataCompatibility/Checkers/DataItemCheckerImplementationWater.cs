/*
 * Decides whether one data item that a user wants written is compatible between a source and a
 * target data set, overriding the shared DataItemCheckerImplementation for water devices.
 * IsAllowedValue first drops items that are read-only or unchecked and returns NoErrors for them.
 * It then maps the item's numeric Id to an EDataItem and picks a result from a fixed table of ids,
 * handing the cutoff-date, wireless and walk-by groups to helper checks. GetActualCutoffDate
 * fetches the cutoff-date item from a set, typed as the editor class.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility.Checkers;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Data;

namespace Taldetec.Plugins.Device.water.Actions.CheckDataCompatibility.Checkers
{
    public class DataItemCheckerImplementationWater: DataItemCheckerImplementation
    {
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataItemCheckerImplementationWater));

        /// <summary>
        /// Returns NoErrors straight away when the wished item is not selected for writing.
        /// Otherwise it returns the outcome for the item's id group: Fail_NoDataWillBeSent,
        /// OK_ButDataItemWillBeChanged, OK_ButNewDataItemWillBeRemoved, NoErrors, or the result of
        /// a helper check. itemsSrc_ and itemsTarget_ are only passed on to the cutoff-day and
        /// walk-by checks.
        /// </summary>
        public override ECheckDataCompatibilityErrors IsAllowedValue(DataItem wishValue_, DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
        {
            // Enum.ToObject converts the raw Id without checking that the value is defined in
            // EDataItem. An Id outside every case therefore gets past this line and throws later,
            // in the default branch.
            var eData = (EDataItem)Enum.ToObject(typeof(EDataItem), wishValue_.Id);
            var retVal = false;
            // An item counts as wished only when none of its three read-only markers is set (the
            // attribute, the readOnly UI state and the ReadOnly property) and the user has checked
            // it. For example, a checked item whose UI state is readOnly leaves retVal false and
            // yields NoErrors.
            if (!wishValue_.IsSetReadOnlyAttribute() &&
                !wishValue_.IsUIState(DataItem.EUiState.readOnly) &&
                !wishValue_.ReadOnly)
            {
                retVal = wishValue_.Checked;

            }

            // The actual cutoff date is always evaluated, even when it is read-only or unchecked,
            // so IsAllowedCutOffDay decides its outcome on every call.
            if (eData == EDataItem.vActualCutoffDate_52)
            {
                retVal = true;
            }
            


            // Items not selected for writing skip the table below entirely.
            if (!retVal)
            {
                return ECheckDataCompatibilityErrors.NoErrors;
            }

            // Starts as NoErrors, and every case group that ends with a bare break keeps this
            // result.
            var checkError = ECheckDataCompatibilityErrors.NoErrors;
            switch (eData)
            {
                // Ids 0 to 15, 30 to 37, 50, 51, 53 and 54 report Fail_NoDataWillBeSent.
                case (EDataItem)0:
                case (EDataItem)1:
                case (EDataItem)2:
                case (EDataItem)3:
                case (EDataItem)4:
                case (EDataItem)5:
                case (EDataItem)6:
                case (EDataItem)7:
                case (EDataItem)8:
                case (EDataItem)9:
                case (EDataItem)10:
                case (EDataItem)11:
                case (EDataItem)12:
                case (EDataItem)13:
                case (EDataItem)14:
                case (EDataItem)15:
                case (EDataItem)30:
                case (EDataItem)31:
                case (EDataItem)32:
                case (EDataItem)33:
                case (EDataItem)34:
                case (EDataItem)35:
                case (EDataItem)36:
                case (EDataItem)37:
                case (EDataItem)50:
                case (EDataItem)51:
                case (EDataItem)53:
                case (EDataItem)54:
                    checkError = ECheckDataCompatibilityErrors.Fail_NoDataWillBeSent;
                    break;

                // Ids 38 to 46 and 55 to 58 are accepted, with the warning that the item's value
                // will be changed.
                case (EDataItem)38:
                case (EDataItem)39:
                case (EDataItem)40:
                case (EDataItem)41:
                case (EDataItem)42:
                case (EDataItem)43:
                case (EDataItem)44:
                case (EDataItem)45:
                case (EDataItem)46:
                case (EDataItem)55:
                case (EDataItem)56:
                case (EDataItem)57:
                case (EDataItem)58:
                    checkError = ECheckDataCompatibilityErrors.OK_ButDataItemWillBeChanged;
                    break;

                // Delegates to IsAllowedCutOffDay, which receives the wished item together with
                // both sets.
                case EDataItem.vActualCutoffDate_52:
                    checkError = IsAllowedCutOffDay(wishValue_, itemsSrc_, itemsTarget_);
                    break;

                // This group and the two groups below it all yield OK_ButNewDataItemWillBeRemoved.
                // Moving an id between these three groups does not change its result.
                case EDataItem.oMbusNmx4_99:
                case EDataItem.oMbusOmsUi_100:
                case EDataItem.oLogActualCutoffDate_256:
                case EDataItem.oLogActualCutoffDate2_257:
                case EDataItem.oLogCutoff3_258:
                case EDataItem.oLogCutoff4_259:
                case EDataItem.oLogCutoff5_260:
                case EDataItem.oLogCutoff6_261:
                case EDataItem.oLogCutoff7_262:
                case EDataItem.PublicHolidays_263:
                case EDataItem.oLd_ContValue_264:
                case EDataItem.oLd_ContMinutes_265:
                case EDataItem.oLd_AlarmCountersLast_266:
                case EDataItem.oLd_AlarmCounters_268:
                case EDataItem.oLd_AlarmCountersLast_269:
                case EDataItem.oLd_AlarmCountersLast_512:
                case EDataItem.oLd_AlarmCounters_513:
                case EDataItem.oLd_AlarmCountersLast_514:
                case EDataItem.oParNmxID_774:
                case EDataItem.oParNmxVersion_775:
                case EDataItem.oParNniTxP2P_1030:
                case EDataItem.oParNniTxSF_1031:
                case EDataItem.cDim_v5_lower_limit_c_appMethod_4614:
                case EDataItem.oMultiModbusAddress_12802:
                    checkError = ECheckDataCompatibilityErrors.OK_ButNewDataItemWillBeRemoved;
                    break;

                // The lone break leaves this item at NoErrors.
                case EDataItem.oLogCutWaterOFF_267:
                    break;

                case (EDataItem)596:
                case (EDataItem)597:
                case (EDataItem)598:
                case EDataItem.oParConfigName_768:
                case EDataItem.oParCounterFormat_772:
                case EDataItem.oParNniRxSF_1026:
                case EDataItem.oParNniRxDIP_1027:
                case EDataItem.oParNniPower_1028:
                case EDataItem.oParNniRxP2P_1029:
                case EDataItem.oMod10_OrificeAlarmContactRemove_4352:
                case EDataItem.oMod10_SendStartUpAlarm_4356:
                case EDataItem.oMod10_SendStartUpAlarmStatus_4357:
                case EDataItem.oMod10_CoilEnable_4358:
                case EDataItem.oMod24_WM_MultiModbusMode_12800:
                    checkError = ECheckDataCompatibilityErrors.OK_ButNewDataItemWillBeRemoved;
                    break;

                case (EDataItem)592:
                case EDataItem.oParClearVol1_769:
                case EDataItem.oParColdMD1Dummy5_776:
                case EDataItem.oParAlarmDN_1024:
                case EDataItem.oParEVCtrl_1025:
                case EDataItem.oParPulseIn_1284:
                case EDataItem.oParPulseFactor_1286:
                case EDataItem.oParPulseMaximum_1288:
                case EDataItem.oParPulseOutput_1290:
                case EDataItem.oMTUSignalStrengthTransponder_4099:
                case EDataItem.oMod10_RadioBlockPower_4353:
                case EDataItem.oMod10_ExtendRadioLifetime_4354:
                case EDataItem.oMod10_CoilOutPutEnabled_4355:
                case EDataItem.oMTUSignalStrengthTransponder_4865:
                case EDataItem.oMTUEncrypt_CIURadioDecrementActive_4879:
                case EDataItem.oDateSetRTC_5121:
                case (EDataItem)12544:
                case (EDataItem)12545:
                case (EDataItem)12546:
                case (EDataItem)12547:
                case (EDataItem)12549:
                case (EDataItem)12550:
                case (EDataItem)12551:
                case (EDataItem)12553:
                case (EDataItem)12554:
                case (EDataItem)12555:
                case (EDataItem)12556:
                case (EDataItem)12557:
                    checkError = ECheckDataCompatibilityErrors.OK_ButNewDataItemWillBeRemoved;
                    break;

                // Left at NoErrors by the bare break.
                case (EDataItem)5120:
                    break;

                // Every id listed here, and in the three groups that follow, is accepted without a
                // warning and keeps NoErrors.
                case (EDataItem)593:
                case (EDataItem)594:
                case (EDataItem)595:
                case EDataItem.oParSerialModbusSlaveSetting_771:
                case EDataItem.oParValveCtrl_773:
                case EDataItem.oLD_Max_Vol_777:
                case (EDataItem)4098:
                case (EDataItem)4100:
                case EDataItem.oCIU_RadioType_4102:
                case EDataItem.oCIU_DataVersion_4103:
                case EDataItem.oCIU_DataType_4104:
                case EDataItem.oCIU_RadioModulation_4107:
                case EDataItem.oCIU_TxRateEW_4108:
                case EDataItem.oCIU_RadioOptions_4109:
                case EDataItem.oMod18_Ym_Negative_4608:
                case EDataItem.oMod18_Ym_Positive_4609:
                case EDataItem.oMod18_Yt_Negative_4610:
                case EDataItem.oMod18_Yt_Positive_4611:
                case EDataItem.oMod18_Ye_Negative_4612:
                case EDataItem.oMod18_Ye_Positive_4613:
                case EDataItem.aDeltaOn_5123:
                case (EDataItem)5124:
                case (EDataItem)8961:
                case (EDataItem)8962:
                case (EDataItem)12558:
                case (EDataItem)12559:
                case EDataItem.oMod01_MinPressureVoltage_12801:
                    break;

                case EDataItem.oCIU_BlockID_4106:
                case EDataItem.aTMaxMinus1Limit_5136:
                case EDataItem.aTMaxLimit_5137:
                    break;

                case EDataItem.oMTUEncrypt_CIURadio_4101:
                    break;

                case (EDataItem)12560:
                case (EDataItem)12561:
                case (EDataItem)12562:
                case (EDataItem)12563:
                case (EDataItem)12564:
                case (EDataItem)12565:
                case EDataItem.oLogCutoffWarningLimit_86289:
                case EDataItem.oLogActualCutoffDateTime_86290:
                case EDataItem.oCutoffDay2_90385:
                case EDataItem.oCutoffDay2DateTime_90386:
                case EDataItem.oCutoffDay3_94481:
                case EDataItem.oCutoffDay3DateTime_94482:
                    break;

                // These items go to RadioCompatibilityChecker.IsAllowedWirelessSettings, which
                // receives only the wished item and neither of the two sets.
                case EDataItem.xTimeSetRTC_5122:
                case (EDataItem)5133:
                case (EDataItem)5134:
                case EDataItem.aSmaxLimit_5138:
                case EDataItem.aQnMax_5139:
                case EDataItem.dP_Flag_5140:
                    checkError = RadioCompatibilityChecker.IsAllowedWirelessSettings(wishValue_);
                    break;

                // These ids are judged by IsAllowedWalkbyValue, which is given the wished item and
                // both sets.
                case (EDataItem)5125:
                case (EDataItem)5126:
                case (EDataItem)5127:
                case (EDataItem)5128:
                case (EDataItem)5129:
                case (EDataItem)5130:
                case (EDataItem)5131:
                case (EDataItem)5132:
                case (EDataItem)5135:
                case (EDataItem)12548:
                case (EDataItem)12552:
                    checkError = IsAllowedWalkbyValue(wishValue_, itemsSrc_, itemsTarget_);
                    break;

                // Any id missing from every list, including one not defined in EDataItem, throws
                // ArgumentOutOfRangeException instead of returning a result. A new item id must be
                // added to one of the groups before it can be checked.
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return checkError;
        }

        /// <summary>
        /// Finds the vActualCutoffDate_52 item in diSet_ as DataItemWaterCutoffDateW and casts it
        /// to the editor type that the base signature returns. The false argument is passed through
        /// to Find unchanged.
        /// </summary>
        public override DataItemActualCutoffDateWithEditor GetActualCutoffDate(DataItemsSet diSet_)
        {
            return (DataItemActualCutoffDateWithEditor)diSet_.Find<DataItemWaterCutoffDateW>(EDataItem.vActualCutoffDate_52, false);
        }
    }
}
