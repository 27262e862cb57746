/*
 * Builds the full data-item set for heat and water module devices from device memory, on top of
 * the identification data filled by DataGeneratorModuleReadIdent. Fill creates the memory
 * allocation and name mapper on first use, reads the data, and then fills each category in a fixed
 * order. The per-channel overrides fill channels 1 and 2 from the same routines, choosing the
 * channel's memory variables through the INFO_ODD and INFO_EVEN id prefixes. The format helpers
 * set the divider, decimal places and unit. GetFormat also overwrites the shared
 * _defaultMeasureUnit field, so the fills that follow it in the same pass use that channel's unit.
 */
using System;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.Memory;
using static Taldetec.Api.Mbus.MbusConst;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesDateTime;


namespace Taldetec.Plugins.Device.module.ReadConvertors
{
    /// <summary>
    /// Overrides the base class's hooks (Fill, meter readings, channel 0/1/2 data, last-month and
    /// statistic lookups) with logic that branches on IsModuleHeat, IsModuleWater, IsModuleWaterAMS
    /// and IsModuleWaterMO.
    /// </summary>
    internal class DataGeneratorModuleReadAll : DataGeneratorModuleReadIdent
    {
        /// <summary>
        /// One logger shared by all instances; it is used only for warnings about a wrong data-item
        /// set type or a memory value of an unexpected type.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataGeneratorModuleReadAll));
        /// <summary>
        /// Set in the constructor, and replaced by GetFormat whenever it is called for channel 1 or
        /// 2 of a heat module; channel fills read it after that call, so each channel uses its own
        /// energy unit.
        /// </summary>
        private string _defaultMeasureUnit;

        /// <summary>
        /// Pairs with KWhDividor: a raw value of 12345 divided by 10 becomes 1234.5, shown with one
        /// decimal place.
        /// </summary>
        private const int KWhDecimalPlaces = 1;
        private const int KWhDividor = 10;
        /// <summary>
        /// Pairs with MWhDividor: a raw value of 12345 divided by 10000 becomes 1.2345, shown with
        /// four decimal places.
        /// </summary>
        private const int MWhDecimalPlaces = 4;
        private const int MWhDividor = 10000;
        // water modules show their volume in m³, heat modules their energy in kWh
        private const bool DevConfigurationCubicMeter = true;
        /// <summary>
        /// Because this is false, GetFormatMWhOrkWh returns the kWh format (divider 10, one
        /// decimal) for heat modules, even though _defaultMeasureUnit starts as MWh.
        /// </summary>
        private const bool DevConfigurationMWh = false;

        # region ctor

        /// <summary>
        /// The heat check runs first. A module that is neither heat nor water leaves
        /// _defaultMeasureUnit null until GetFormat sets it.
        /// </summary>
        public DataGeneratorModuleReadAll(DeviceMemory deviceMemory_, MbusValuesMap valuesMap_)
            : base(deviceMemory_, valuesMap_)
        {
            // MWh for heat and m³ for water become the fallback unit for channel 0 and for the
            // meter-reading values.
            if (IsModuleHeat)
                _defaultMeasureUnit = "MWh";
            else
                if (IsModuleWater)
                    _defaultMeasureUnit = "m³";

        }

        #endregion ctor

        #region Fill data

        /// <summary>
        /// Entry point that fills a DeviceDataItemsModule. The allocation and name-mapper setup
        /// runs before the set type is checked, so it happens even when the set is rejected. The
        /// category fills run in a fixed sequence and end with UpdateItems.
        /// </summary>
        public override void Fill(DataItemsSet dataItems_)
        {
            // The allocation is created only when DevMemory has none, so the name mapper below is
            // assigned only on that first pass and later calls keep it.
            if (DevMemory.MemoryAllocation == null)
            {
                // The allocation is built from DevConfig and handed to this generator before
                // MustReadDatas and the value lookups below run.
                MemoryAllocation mao = DevMemory.CreateMemoryAllocation(DevConfig);
                this.SetMemoryAllocation(mao);

                // Heat is tested first, then WaterAMS, then WaterMO. If none matches, NameMapper
                // is left as it was.
                if (this.IsModuleHeat)
                {
                    DevMemory.NameMapper = new NameMapperModuleHeat(DevMemory);
                }
                else
                    if (this.IsModuleWaterAMS)
                    {
                        DevMemory.NameMapper = new NameMapperModuleWaterAMS(DevMemory);
                    }
                    else
                        if (this.IsModuleWaterMO)
                        {
                            DevMemory.NameMapper = new NameMapperModuleWaterMO(DevMemory);
                        }
            }

            // The as-cast gives null for any other set type, which the next check turns into a
            // warning and an early return that leaves the set unchanged.
            DeviceDataItemsModule diModule = dataItems_ as DeviceDataItemsModule;
            if (diModule == null)
            {
                _log.WarnFormat("DataItemsSet '{0}' ist nicht für module-Geräte!", dataItems_.Name);
                return;
            }


            // Called before any category is filled, so every value lookup below comes after it.
            MustReadDatas();
            diModule.UpdateCategoryModule(this.AlbatrosId);

            FillWithDeviceIdentification(diModule, diModule.CategoryDeviceIdentification);

            // Channel information is added only for heat modules; water modules get their
            // statistics as a set-level category further down instead.
            if (this.IsModuleHeat)
            {
                AddChannelsInfo(diModule);
            }

            FillWithDeviceInfo(diModule, diModule.CategoryDeviceInfo);
            FillUserIdR(diModule, diModule.CategorySecurityInfo);


            // Without a channel number GetFormat leaves _defaultMeasureUnit untouched. It returns
            // the kWh format for heat, the m³ format for water, and null for any other module.
            OutputFormatSpecifier fmt = this.GetFormat();
            FillWithMeterReadingsValues(diModule, _defaultMeasureUnit, diModule.CategoryConsumptionValuesAn, fmt);

            // Statistic values at set level only for water modules; heat channels fill theirs
            // through FillWithStatisticValuesCh.
            if (IsModuleWater)
                FillWithStatisticValues(_defaultMeasureUnit, diModule, diModule.CategoryStatisticValues, diModule.ItemCollection, fmt);

            // The R walk-by info is always filled and receives the radio flag. The IW variant is
            // added only when the device has radio.
            FillWithWalkbyInfoR(diModule, diModule.CategoryWalkByInfo, DevConfig.HasRadio);
            if (DevConfig.HasRadio)
            {
                FillWithWalkbyInfoIW(diModule, diModule.CategoryWalkByInfo);
            }
            FillWithWirelessInfo(diModule, diModule.CategoryWirelessInfo);

            FillWithAdditionalInfo(diModule, diModule.CategoryAdditionalInfo);

            // Runs after every category has been added, so the set is updated once with the
            // complete content.
            diModule.UpdateItems();
        }

        /// <summary>
        /// Adds the remaining battery period and then the device current date. A null set adds
        /// nothing.
        /// </summary>
        private void FillWithDeviceInfo(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            if (dataItemsSet_ == null)
                return;

            FillWithRemainingBatteryPeriod(dataItemsSet_, category_);
            FillDiWithDeviceCurrentDate(dataItemsSet_, category_, true);
        }

        #region FillWithMeterReadingsValues

        /// <summary>
        /// Proof total is always added. Water modules then get the current value, actual cut-off
        /// date, last cut-off date and the consumption on that day. WaterAMS modules also get
        /// leakage items.
        /// </summary>
        protected override void FillWithMeterReadingsValues(DataItemsSet dataItemsSet_
            , string defaultMeasureUnit_, DataItemCategory category_, OutputFormatSpecifier fmt_)
        {
            if (dataItemsSet_ == null)
                return;


            FillProofTotalR(dataItemsSet_, category_);

            if (IsModuleWater)
            {
                FillCurrentConsumptionValueR(dataItemsSet_, defaultMeasureUnit_, category_, fmt_);
                FillActualCutOffDateR(dataItemsSet_, category_);
                // The returned date item is passed on so the last cut-off day consumption refers
                // to the same date item.
                DataItemDateTime lastCutoffDate = FillWithLastCutoffDate(dataItemsSet_, category_);
                FillConsumptionValueLastCutOffDayR(dataItemsSet_, defaultMeasureUnit_, category_, lastCutoffDate, fmt_);
            }

            if (IsModuleWaterAMS)
            {
                FillLeakageR(dataItemsSet_, category_);
            }
        }

        /// <summary>
        /// Duration first, then date; each step skips itself if its item already exists.
        /// </summary>
        private void FillLeakageR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            FillLeakageDurationR(dataItemsSet_, category_);
            FillLeakageDateR(dataItemsSet_, category_);
        }

        private void FillLeakageDurationR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Returns early when the item is already in the set, so repeated Fill calls on the
            // same set add no duplicate.
            if (dataItemsSet_.Find<DataItemLeakageDurationR>(EDataItem.LeakageDurationR) != null)
                return;

            int leakageDuration;
            bool valid = GetLeakageDurationValue(out leakageDuration);

            // An invalid reading is stored as duration 0 with valid false rather than being
            // dropped.
            var diILeakageDuration = new DataItemLeakageDurationR(dataItemsSet_
                    , valid ? leakageDuration : 0, valid, category_);

            dataItemsSet_.Add(diILeakageDuration);
        }

        private void FillLeakageDateR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Same duplicate guard as the duration, keyed on EDataItem.LeakageDateR.
            DataItemLeakageDateR di = dataItemsSet_.Find(EDataItem.LeakageDateR) as DataItemLeakageDateR;
            if (di != null)
            {
                return;
            }

            TaldetecDateTime leakageDate = GetLeakageDateValue();
            // A missing date is replaced by TaldetecDateTime.GetEmpty(), so the item is still
            // created.
            if (leakageDate == null)
            {
                leakageDate = TaldetecDateTime.GetEmpty();
            }

            di = new DataItemLeakageDateR(dataItemsSet_.ItemCollection, leakageDate, true, category_);
            dataItemsSet_.Add(di);
        }



        #endregion FillWithMeterReadingsValues

        #region FillWithChannel0Data(EOBJECT_ID prefix_)

        /// <summary>
        /// The error date and error code are read from ids ORed with the channel prefix, so
        /// INFO_ODD and INFO_EVEN select the variables of channel 1 and channel 2.
        /// </summary>
        private void FillWithErrorDataCh(DataItemsChannel diChannel_, DataItemCategory category_, EOBJECT_ID prefix_)
        {
            FillErrorDateRCh(diChannel_, category_, prefix_);
            FillHeatErrorCodeRCh(diChannel_, category_, prefix_);
        }

        private void FillHeatErrorCodeRCh(DataItemsChannel diChannel_, DataItemCategory category_, MbusConst.EOBJECT_ID prefix_)
        {
            // When no value exists, the item is still added, with code 0 and valid false.
            long errorCode = 0;
            bool valid = false;

            MbusValue mv = GetValue(EOBJECT_ID.R_xFehlerstatus | prefix_, true);
            if (mv != null)
            {
                // This is an unboxing cast, so DataValue must hold a boxed long; any other boxed
                // type throws InvalidCastException.
                errorCode = (long)mv.DataValue;
                valid = mv.Valid;
            }

            DataItemModuleErrorCodeR di = DataItemModuleErrorCodeR.Create(this.AlbatrosId, diChannel_.ItemCollection
                , errorCode, valid, category_);

            diChannel_.Add(di);
        }

        private void FillErrorDateRCh(DataItemsChannel diChannel_, DataItemCategory category_, MbusConst.EOBJECT_ID prefix_)
        {
            // The channel prefix is ORed into the base id, as in FillHeatErrorCodeRCh.
            MbusValue v = GetValue(EOBJECT_ID.R_ud16Datumfehler | prefix_, true);

            bool isValid;
            // CheckTaldetecDate returns both the date and its validity, and both are passed on to
            // the item unchanged.
            TaldetecDateOnly dt = CheckTaldetecDate(v, out isValid);

            var diErrorDate = new DataItemErrorDateR(diChannel_.ItemCollection
                , new TaldetecDateOnly(dt), isValid, category_);
            diChannel_.Add(diErrorDate);
        }

        #endregion FillWithChannel0Data(EOBJECT_ID prefix_)

        #region FillWithChannel0Data

        /// <summary>
        /// Channel 0 gets only the actual consumption value, read without a prefix. Because
        /// GetFormat is not called here, it uses whatever _defaultMeasureUnit holds at this point.
        /// </summary>
        protected override void FillWithChannel0Data(DataItemsChannel diChannel_, DataItemCategory category_, DataItemCategory secCategory_)
        {
            FillWithActualConsumptionValueCh(_defaultMeasureUnit, EOBJECT_ID.NONE_PREFIX, diChannel_, category_);
        }

        #endregion FillWithChannel0Data

        #region FillWithChannel1Data

        /// <summary>
        /// The location item takes its value and validity from the channel's Medium and Valid
        /// properties rather than from device memory.
        /// </summary>
        private void FillWithLocationCh(DataItemsChannel diChannel_, Taldetec.Api.Data.DataItemCategory category_)
        {
            var diLocation = new DataItemLocationR(diChannel_.ItemCollection, diChannel_.Medium, diChannel_.Valid, category_);
            diChannel_.Add(diLocation);
        }

        /// <summary>
        /// GetFormat(channel) must run before the consumption fills, because it overwrites
        /// _defaultMeasureUnit, which every later call here passes as the unit.
        /// </summary>
        protected override void FillWithChannel1Data(DataItemsChannel diChannel_, DataItemCategory category_, DataItemCategory secCategory_)
        {
            FillWithErrorDataCh(diChannel_, category_, EOBJECT_ID.INFO_ODD);
            FillWithLocationCh(diChannel_, category_);

            OutputFormatSpecifier fmt = this.GetFormat(diChannel_.Channel);
            // Reads from id INFO_ODD itself. The kWh/MWh scaling inside depends on the unit
            // GetFormat has just stored.
            FillWithActualConsumptionValueCh(_defaultMeasureUnit, EOBJECT_ID.INFO_ODD, diChannel_, category_);

            FillWithCurrentConsumptionValueCh(_defaultMeasureUnit, diChannel_, category_, fmt);
            FillWithLastCutoffDateCh(diChannel_, category_);
            FillWithLastCutOffDayConsumptionValueCh(_defaultMeasureUnit, diChannel_, category_);

            FillActualCutOffDateCh(diChannel_, category_);

            // The volume id is the channel prefix plus 0x10. The unit is fixed to m³, so the litre
            // conversion inside FillWithActualVolumeValueCh is not used from here.
            FillWithActualVolumeValueCh("m³", EOBJECT_ID.INFO_ODD + 0x10, diChannel_, category_);

            // The channel is passed both as the format source and as the target collection, so its
            // statistic items land in the channel itself.
            FillWithStatisticValuesCh(diChannel_, _defaultMeasureUnit, diChannel_, category_, diChannel_.ItemCollection);
        }

        #endregion FillWithChannel1Data

        #region FillWithChannel2Data

        /// <summary>
        /// Same sequence as FillWithChannel1Data, with INFO_EVEN selecting channel 2's error,
        /// energy and volume variables.
        /// </summary>
        protected override void FillWithChannel2Data(DataItemsChannel diChannel_, DataItemCategory category_)
        {
            FillWithErrorDataCh(diChannel_, category_, EOBJECT_ID.INFO_EVEN);
            FillWithLocationCh(diChannel_, category_);

            OutputFormatSpecifier fmt = this.GetFormat(diChannel_.Channel);
            FillWithActualConsumptionValueCh(_defaultMeasureUnit, EOBJECT_ID.INFO_EVEN, diChannel_, category_);

            FillWithCurrentConsumptionValueCh(_defaultMeasureUnit, diChannel_, category_, fmt);
            FillWithLastCutoffDateCh(diChannel_, category_);
            FillWithLastCutOffDayConsumptionValueCh(_defaultMeasureUnit, diChannel_, category_);

            FillActualCutOffDateCh(diChannel_, category_);

            // INFO_EVEN + 0x10 mirrors channel 1's volume id offset.
            FillWithActualVolumeValueCh("m³", EOBJECT_ID.INFO_EVEN + 0x10, diChannel_, category_);

            FillWithStatisticValuesCh(diChannel_, _defaultMeasureUnit, diChannel_, category_, diChannel_.ItemCollection);
        }

        #endregion FillWithChannel2Data

        #region SummaryInfo

        /// <summary>
        /// WaterMO modules read their own value and return -1 when it is missing or invalid. All
        /// other modules defer to the base implementation.
        /// </summary>
        protected override int GetMaxOperatingHoursValue()
        {
            int maxOperatingHours = -1;

            if (this.IsModuleWaterMO)
            {
                MbusValue mv = GetMaxOperatingHours();
                if (mv != null && mv.Valid)
                {
                    // The unboxing cast requires DataValue to hold a boxed int.
                    maxOperatingHours = (int)mv.DataValue;
                }
            }
            else
            {
                maxOperatingHours = base.GetMaxOperatingHoursValue();
            }

            return maxOperatingHours;
        }
        #endregion SummaryInfo

        #region FillWithAdditionalInfo

        /// <summary>
        /// Fills the additional-info category in order: location, state, error date and code,
        /// leakage threshold (WaterAMS only), installation date, then the article numbers.
        /// </summary>
        private void FillWithAdditionalInfo(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            if (dataItemsSet_ == null)
                return;

            FillCustomerLocationR(dataItemsSet_, category_);
            FillDeviceStateR(dataItemsSet_, category_);
            FillErrorDateR(dataItemsSet_, category_);
            FillErrorCodeR(dataItemsSet_, category_);
            if (this.IsModuleWaterAMS)
            {
                FillLeakage(dataItemsSet_, category_);
            }
            FillInstallationDateIR(dataItemsSet_, category_);
            FillModuleArticleNumber(dataItemsSet_, category_);
            FillOldArticleNumberIR(dataItemsSet_, category_);
        }

        /// <summary>
        /// Skips when a LeakageThresholdW item already exists. Otherwise it adds one with threshold
        /// -1 and valid false when no value can be read.
        /// </summary>
        protected void FillLeakage(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            var diILeakageDetection = dataItemsSet_.Find<DataItemLeakageDetectionW>(EDataItem.LeakageThresholdW);
            if (diILeakageDetection != null)
                return;

            bool valid = false;
            int threshold = -1;
            MbusValue mv = GetLeakageThreshold();
            if (mv != null)
            {
                // The unboxing cast requires DataValue to hold a boxed int.
                threshold = (int)mv.DataValue;
                valid = mv.Valid;
            }

            diILeakageDetection = new DataItemLeakageDetectionW(dataItemsSet_.ItemCollection
                , threshold, valid, category_);

            dataItemsSet_.Add(diILeakageDetection);
        }

        /// <summary>
        /// The same byte array and validity feed two items, a parameter-set ident and a module
        /// article number. Without a value, both get null bytes and valid false. No duplicate check
        /// is made here.
        /// </summary>
        private void FillModuleArticleNumber(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            byte[] articleNumber = null;
            bool valid = false;
            MbusValue mv = GetArticleNumber();
            if (mv != null)
            {
                // The cast requires DataValue to be a byte array; the array reference itself is
                // handed to both items.
                articleNumber = (byte[])mv.DataValue;
                valid = mv.Valid;
            }

            var diArticleNumber = new DataItemParameterSetIdentIR(dataItemsSet_.ItemCollection, articleNumber, valid, category_);
            dataItemsSet_.Add(diArticleNumber);

            var diModuleArticleNumber = new DataItemModuleArticleNumberR(dataItemsSet_.ItemCollection, articleNumber, valid, category_);
            dataItemsSet_.Add(diModuleArticleNumber);
        }

        /// <summary>
        /// Heat and WaterAMS modules combine one pair of variables, and WaterMO modules another
        /// pair. Any other module gets code 0 with valid true.
        /// </summary>
        private void FillErrorCodeR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            long errorCode = 0;
            bool valid = true;

            if (IsModuleHeat || IsModuleWaterAMS)
            {
                valid = GetCombinedErrorCode(out errorCode, "R_xErrorCode ", "R_xActErrorCode");
            }
            else if (IsModuleWaterMO)
            {
                valid = GetCombinedErrorCode(out errorCode, "R_ERRCODE", "R_AKTERRCODE");
            }

            DataItemModuleErrorCodeR di = DataItemModuleErrorCodeR.Create(this.AlbatrosId, dataItemsSet_.ItemCollection
                , errorCode, valid, category_);

            dataItemsSet_.Add(di);
        }

        #endregion FillWithAdditionalInfo


        /// <summary>
        /// Builds the variable name from the channel number; for example, channel 2 reads
        /// "R_ud32CurrentValueCh2".
        /// </summary>
        private MbusValue GetCurrentConsumptionValueCh(DataItemsChannel channel_)
        {
            string s = string.Format("R_ud32CurrentValueCh{0}", channel_.Channel);
            MbusValue mv = GetValue(s);
            return mv;
        }

        /// <summary>
        /// For example, channel 1 reads "R_ud32LastCutOffValueCh1".
        /// </summary>
        private MbusValue GetLastCutOffValueCh(DataItemsChannel channel_)
        {
            string s = string.Format("R_ud32LastCutOffValueCh{0}", channel_.Channel);
            MbusValue mv = GetValue(s);
            return mv;
        }

        #region GetDateOfLastMonthEnd
        /// <summary>
        /// Ignores channel and medium and delegates to the parameterless overload, so every channel
        /// gets the same date.
        /// </summary>
        public override MbusValueDateTimeBase GetDateOfLastMonthEnd(int channelNum_, EMedium eMedium_ = EMedium.Undefined)
        {
           return  GetDateOfLastMonthEnd();
        }


        #endregion GetDateOfLastMonthEnd

        #region GetLastMonthConsumption

        /// <summary>
        /// Water modules use the parameterless lookup. Heat modules look up month 1 for the given
        /// channel; channel 0 gives an empty name and so a null result. Other modules also return
        /// null.
        /// </summary>
        public override MbusValue GetLastMonthConsumption(int channelNum_, EMedium eMedium_ = EMedium.Undefined)
        {
            MbusValue mv = null;

            if (IsModuleWater)
            {
                mv = this.GetLastMonthConsumption();
            }
            else
            {
                if (IsModuleHeat)
                {
                    // Throws ArgumentOutOfRangeException for a heat channel other than 0, 1 or 2.
                    string varName = GetLastMonthValueVarName(1, channelNum_);
                    if (!string.IsNullOrEmpty(varName))
                    {
                        mv = GetValue(varName);
                    }
                }
            }

            return mv;
        }
        #endregion GetLastMonthConsumption
        #region GetMonthStatisticVarName
        /// <summary>
        /// Rejects month 0 and below. Heat and WaterAMS shift the month by one, so month 1 on heat
        /// channel 1 gives "R_ud32LastMonthValueCh1_02" and month 14 is their highest accepted
        /// value. WaterMO passes the month through, up to 15. Any other module returns an empty
        /// string.
        /// </summary>
        public override string GetMonthStatisticVarName(int month_,  int channelNum_ = 0,  EMedium eMedium_ = EMedium.Undefined)
        {

            if (month_ <= 0)
            {
                string msg = String.Format("Month value {0} is invalid", month_);
                throw new ArgumentOutOfRangeException("month_", msg);
            }

            string statisticVarName = string.Empty;
            if (IsModuleHeat || IsModuleWaterAMS)
            {
                statisticVarName = GetLastMonthValueVarName(month_ + 1, channelNum_);
            }
            else if (IsModuleWaterMO)
            {
                statisticVarName = GetLastMonthValueVarName(month_, channelNum_);
            }

            return statisticVarName;
        }

        /// <summary>
        /// Accepts months 1 to 15 and picks the name pattern by module kind, checking AMS, then MO,
        /// then heat. For example, AMS month 3 gives "R_ud32LastMonthValueWater03", while MO month
        /// 3 gives "R_MWERT1_3" without padding.
        /// </summary>
        private string GetLastMonthValueVarName(int month_, int channelNum_)
        {
            if (month_ < 1 || month_ > 15)
            {
                string msg = String.Format("month value ({0}) must be between 1..15!", month_);
                throw new ArgumentOutOfRangeException("month_", msg);
            }

            string varNameFormatString = null;

            if (IsModuleWaterAMS)
            {
                varNameFormatString = "R_ud32LastMonthValueWater{0:D2}";
            }
            else if (IsModuleWaterMO)
            {
                varNameFormatString = "R_MWERT1_{0}";
            }
            else if (IsModuleHeat)
            {
                switch (channelNum_)
                {
                    // Channel 0 leaves the pattern null, which yields an empty name instead of an
                    // exception.
                    case 0:
                        break;
                    case 1:
                        varNameFormatString = "R_ud32LastMonthValueCh1_{0:D2}";
                        break;
                    case 2:
                        varNameFormatString = "R_ud32LastMonthValueCh2_{0:D2}";
                        break;
                    default:
                        string msg = String.Format("Invalid channel number {0}", channelNum_);
                        throw new ArgumentOutOfRangeException("channelNum_", msg);
                }
            }

            // Stays empty when no pattern applies, for example a heat module on channel 0 or a
            // module of any other kind.
            string varName = string.Empty;
            if (!string.IsNullOrEmpty(varNameFormatString))
            {
                varName = string.Format(varNameFormatString, month_);
            }

            return varName;
        }

        /// <summary>
        /// Only channels 1 and 2 are looked up. The stored code maps 1 to 7 to "MWh" and 8 to 15 to
        /// "GJ". Zero, negative, values above 15, or a missing variable give an empty string.
        /// </summary>
        private string GetEnergyUnitCh(int channelNum_)
        {
            if (channelNum_ <= 0 || channelNum_ > 2)
                return string.Empty;

            // Energieeinheit
            string s = string.Empty;
            string energyUnitVarName = string.Format("R_ui8VIFEnergyCh{0}", channelNum_);
            MbusValue mvEnergyUnit = GetValue(energyUnitVarName);
            if (mvEnergyUnit != null)
            {
                // Converts NumericValue to int before comparing it with the range limits.
                int energyUnits = (int)mvEnergyUnit.NumericValue;

                if (energyUnits > 0)
                {
                    if (energyUnits <= 7)
                    {
                        s = "MWh";
                    }
                    else
                        if (energyUnits <= 15)
                        {
                            s = "GJ";
                        }
                }
            }

            return s;
        }

         #endregion GetLastMonthConsumption

        /// <summary>
        /// A new specifier is built on each call, so changing its unit affects no other caller. For
        /// heat channels 1 and 2, only the unit is replaced and also stored in _defaultMeasureUnit;
        /// the divider and decimal places of the kWh format stay as they are.
        /// </summary>
        private OutputFormatSpecifier GetFormat(int channelNum_ = -1)
        {
            OutputFormatSpecifier of = null;

            if (IsModuleHeat)
            {
                of = GetFormatMWhOrkWh();

                // Limits the unit replacement to channels 1 and 2; the default argument -1 and
                // channel 0 keep the kWh unit.
                if (channelNum_ > 0 && channelNum_ < 3)
                {
                    of.MeasureUnit = GetEnergyUnitCh(channelNum_);
                    _defaultMeasureUnit = of.MeasureUnit;
                }
            }
            else if (IsModuleWater)
            {
                of = GetFormatCubicMeterOrLiter();
            }

            return of;
        }

        private static OutputFormatSpecifier GetFormatCubicMeterOrLiter()
        {
            if (DevConfigurationCubicMeter)
            {
                return GetFormatCubicMeter();
            }
            else
            {
                return GetFormatLiter();
            }
        }

        /// <summary>
        /// Divider 1000 with three decimal places and unit m³.
        /// </summary>
        private static OutputFormatSpecifier GetFormatCubicMeter()
        {
            OutputFormatSpecifier of = new OutputFormatSpecifier();
            of.Divider = 1000;
            of.DecimalPlaces = 3;
            of.MeasureUnit = "m³";

            return of;
        }

        /// <summary>
        /// Divider 1, so values pass unscaled, with one decimal place and unit l.
        /// </summary>
        private static OutputFormatSpecifier GetFormatLiter()
        {
            OutputFormatSpecifier of = new OutputFormatSpecifier();
            of.Divider = 1;
            of.DecimalPlaces = 1;
            of.MeasureUnit = "l";

            return of;
        }

        private static OutputFormatSpecifier GetFormatMWhOrkWh()
        {
            if (DevConfigurationMWh)
            {
                return GetFormatMWh();
            }
            else
            {
                return GetFormatkWh();
            }
        }

        /// <summary>
        /// Uses MWhDividor with four decimal places, matching MWhDecimalPlaces.
        /// </summary>
        private static OutputFormatSpecifier GetFormatMWh()
        {
            OutputFormatSpecifier of = new OutputFormatSpecifier();
            of.Divider = MWhDividor;
            of.DecimalPlaces = 4;
            of.MeasureUnit = "MWh";

            return of;
        }

        /// <summary>
        /// Uses KWhDividor with one decimal place, matching KWhDecimalPlaces.
        /// </summary>
        private static OutputFormatSpecifier GetFormatkWh()
        {
            OutputFormatSpecifier of = new OutputFormatSpecifier();
            of.Divider = KWhDividor;
            of.DecimalPlaces = 1;
            of.MeasureUnit = "kWh";

            return of;
        }


        #region FillWithActualConsumptionValueCh

        /// <summary>
        /// Adds nothing when the id is absent. If the value is MbusValueIntOverflow, it is scaled
        /// by the unit: with "MWh" a raw 98765 becomes 9.8765 at four decimals. Any other unit
        /// keeps the raw value and its own decimal places. A value of another type is logged and
        /// added as 0.
        /// </summary>
        private void FillWithActualConsumptionValueCh(string measureUnitIn_, MbusConst.EOBJECT_ID energyId_, DataItemsChannel diChannel_
   , DataItemCategory category_)
        {
            MbusValue mv = null;
            MbusValueIntOverflow mvConsumption = null;

            if (ExistsValue(energyId_))
            {
                mv = GetValue(energyId_);
                mvConsumption = mv as MbusValueIntOverflow;
            }

            if (mvConsumption != null)
            {
                bool valid = mvConsumption.Valid;
                double eneryValue = mvConsumption.NumericValue;
                int decimalPlaces = mvConsumption.DecimalPlaces;
                uint maxValue = mvConsumption.MaxValue;

                // Only exact "kWh" and "MWh" are scaled here. "GJ" or an empty unit keeps the raw
                // number, unlike the last cut-off day fill.
                if (measureUnitIn_ == "kWh")
                {
                    eneryValue = eneryValue / KWhDividor;
                    decimalPlaces = KWhDecimalPlaces;
                }
                else if (measureUnitIn_ == "MWh")
                {
                    eneryValue = eneryValue / MWhDividor;
                    decimalPlaces = MWhDecimalPlaces;
                }



                var di = new DataItemConsumptionValueActualR(diChannel_.ItemCollection, eneryValue
                    , valid, decimalPlaces, maxValue, category_);
                di.MeasureUnit = measureUnitIn_;
                diChannel_.Add(di);
            }
            else
            {
                if (mv != null)
                {
                    // Logs the id in hex together with its enum name, so the mismatched variable
                    // can be identified.
                    _log.WarnFormat("Value with Id=0x{0:X}={1} is in MemoryAllocation but is no MbusValueIntOverflow"
                        , energyId_, typeof(EOBJECT_ID).GetEnumName(energyId_));
                    // The placeholder item gets value 0 and max 0 but keeps the read validity; it
                    // shows three decimals, or none for litres.
                    int decimalPlaces = 3;
                    if (measureUnitIn_ == "l")
                    {
                        decimalPlaces = 0;
                    }
                    var di = new DataItemConsumptionValueActualR(diChannel_.ItemCollection, 0, mv.Valid, decimalPlaces, 0, category_);
                    di.MeasureUnit = measureUnitIn_;
                    diChannel_.Add(di);
                }
            }
        }

        #endregion FillWithActualConsumptionValueCh

        #region FillWithCurrentConsumptionValueCh

        /// <summary>
        /// fmt_ is dereferenced whenever the value is an MbusValueInteger, so callers must pass a
        /// non-null format in that case. Without a value, the item holds -1, valid false and zero
        /// decimals.
        /// </summary>
        private void FillWithCurrentConsumptionValueCh(string defaultMeasureUnit_, DataItemsChannel diChannel_, DataItemCategory category_
            , OutputFormatSpecifier fmt_ = null)
        {
            bool valid = false;
            int decimalPlaces = 0;
            uint maxValue = 0;
            string measureUnit = string.Empty;

            double currentValue = -1;

            MbusValue mv = GetCurrentConsumptionValueCh(diChannel_);
            MbusValueInteger mvCurrentValue = mv as MbusValueInteger;
            if (mvCurrentValue != null)
            {
                valid = mvCurrentValue.Valid;
                currentValue = fmt_.ApplyDivider(mvCurrentValue.NumericValue);
                decimalPlaces = fmt_.GetDecimalPlaces(mvCurrentValue);
                measureUnit = mvCurrentValue.MeasureUnit;
                // Only the overflow subtype carries a maximum; a plain integer value leaves
                // maxValue at 0.
                MbusValueIntOverflow mvCurrentValueOverflow = mvCurrentValue as MbusValueIntOverflow;
                if (mvCurrentValueOverflow != null)
                {
                    maxValue = mvCurrentValueOverflow.MaxValue;
                }
            }

            var diCurrentConsumptionValue = new DataItemCurrentConsumptionValueR(diChannel_.ItemCollection, currentValue
                , valid, decimalPlaces, maxValue, category_);
            // The unit comes from the value itself, otherwise from the format, otherwise from the
            // passed default.
            if (string.IsNullOrEmpty(measureUnit))
            {
                if (fmt_ != null && !string.IsNullOrEmpty(fmt_.MeasureUnit))
                {
                    measureUnit = fmt_.MeasureUnit;
                }
                else
                {
                    measureUnit = defaultMeasureUnit_;
                }
            }

           
           
            diCurrentConsumptionValue.MeasureUnit = measureUnit;


            diChannel_.Add(diCurrentConsumptionValue);
        }
             

        #endregion FillWithCurrentConsumptionValueCh

        #region FillWithLastCutoffDateCh

        /// <summary>
        /// Starts from today with valid false, so a missing or non-date value still yields an item.
        /// GetLastCutoffDate takes no channel argument, so both channels read the same source.
        /// </summary>
        private void FillWithLastCutoffDateCh(DataItemsChannel diChannel_, DataItemCategory category_)
        {
            TaldetecDateOnly lastCutoffDate = new TaldetecDateOnly(DateTime.Today);
            bool valid = false;
            MbusValue mvLastCutoffDate = GetLastCutoffDate();
            MbusValueDateTimeBase mvLsatCutoffDateTime = mvLastCutoffDate as MbusValueDateTimeBase;
            if (mvLsatCutoffDateTime != null)
            {
                lastCutoffDate = new TaldetecDateOnly(mvLsatCutoffDateTime.ValueDateTime);
                valid = mvLsatCutoffDateTime.Valid;
            }

            var diLastCutoffDate = new DataItemLastCutoffDateR(diChannel_.ItemCollection, lastCutoffDate
                , valid, category_);
            diChannel_.Add(diLastCutoffDate);

        }

        /// <summary>
        /// Same fallback as the last cut-off date: today and invalid when GetActualCutoffDate gives
        /// no date value.
        /// </summary>
        private void FillActualCutOffDateCh(DataItemsChannel diChannel_, DataItemCategory category_)
        {
            TaldetecDateOnly lastCutoffDate = new TaldetecDateOnly(DateTime.Today);
            bool valid = false;
            MbusValue mvLastCutoffDate = GetActualCutoffDate();
            MbusValueDateTimeBase mvLsatCutoffDateTime = mvLastCutoffDate as MbusValueDateTimeBase;
            if (mvLsatCutoffDateTime != null)
            {
                lastCutoffDate = new TaldetecDateOnly(mvLsatCutoffDateTime.ValueDateTime);
                valid = mvLsatCutoffDateTime.Valid;
            }

            var diActualCutoffDate = new DataItemActualCutoffDateR(diChannel_.ItemCollection, lastCutoffDate
                , valid, category_);
            diChannel_.Add(diActualCutoffDate);

        }


        #endregion FillWithLastCutoffDateCh

        #region FillWithLastCutOffDayConsumptionValueCh

        /// <summary>
        /// Like the actual consumption fill, but "GJ" is also divided by MWhDividor: with "GJ" a
        /// raw 50000 becomes 5.0000 at four decimals. A missing value adds nothing, and a value of
        /// the wrong type adds a zero item.
        /// </summary>
        private void FillWithLastCutOffDayConsumptionValueCh(string measureUnitIn_, DataItemsChannel diChannel_, DataItemCategory category_)
        {
            MbusValue mv = GetLastCutOffValueCh(diChannel_);
            MbusValueIntOverflow mvConsumption = mv as MbusValueIntOverflow;

            if (mvConsumption != null)
            {
                bool valid = mvConsumption.Valid;
                double eneryValue = mvConsumption.NumericValue;
                int decimalPlaces = mvConsumption.DecimalPlaces;
                uint maxValue = mvConsumption.MaxValue;

                if (measureUnitIn_ == "kWh")
                {
                    eneryValue = eneryValue / KWhDividor;
                    decimalPlaces = KWhDecimalPlaces;
                }
                else if ((measureUnitIn_ == "MWh") || (measureUnitIn_ == "GJ"))
                {
                    eneryValue = eneryValue / MWhDividor;
                    decimalPlaces = MWhDecimalPlaces;
                }

                DataItemConsumptionValueLastCutOffDayR di = new DataItemConsumptionValueLastCutOffDayR(diChannel_.ItemCollection
                    , eneryValue
                    , valid, decimalPlaces, maxValue, category_);
                di.MeasureUnit = measureUnitIn_;
                diChannel_.Add(di);
            }
            else
            {
                if (mv != null)
                {
                    // Here the warning names the value by MemName, because the value is looked up
                    // by a string name rather than by an EOBJECT_ID.
                    _log.WarnFormat("Value with Id={0} is in MemoryAllocation but is no MbusValueIntOverflow", mv.MemName);
                    int decimalPlaces = 3;
                    if (measureUnitIn_ == "l")
                    {
                        decimalPlaces = 0;
                    }
                    var di = new DataItemConsumptionValueLastCutOffDayR(diChannel_.ItemCollection, 0, mv.Valid, decimalPlaces, 0, category_);
                    di.MeasureUnit = measureUnitIn_;
                    diChannel_.Add(di);
                }
            }
        }
        #endregion FillWithLastCutOffDayConsumptionValueCh

        #region FillWithActualVolumeValueCh

        /// <summary>
        /// Adds nothing when the id is absent. With unit "l" an MbusValueIntOverflow value is
        /// multiplied by 1000 and shown without decimals, so 1.234 becomes 1234. For any other
        /// unit, the value and its own measure unit are kept.
        /// </summary>
        private void FillWithActualVolumeValueCh(string measureUnitIn_, EOBJECT_ID volumeId_, DataItemsChannel diChannel_
            , DataItemCategory category_)
        {
            MbusValue mv = null;
            MbusValueIntOverflow mvVolume = null;

            if (ExistsValue(volumeId_))
            {
                mv = GetValue(volumeId_);
                mvVolume = mv as MbusValueIntOverflow;
            }

            if (mvVolume != null)
            {
                bool valid = mvVolume.Valid;
                double volumeValue = mvVolume.NumericValue;
                int decimalPlaces = mvVolume.DecimalPlaces;
                uint maxValue = mvVolume.MaxValue;
                string measureUnit = mvVolume.MeasureUnit;

                // Umrechnung von m³ in l.
                if (measureUnitIn_ == "l")
                {
                    volumeValue = volumeValue * 1000;

                    decimalPlaces = 0;
                    measureUnit = measureUnitIn_;
                }


                var di = new DataItemVolumeValueActualR(diChannel_.ItemCollection, volumeValue
                    , valid, decimalPlaces, maxValue, category_);
                di.MeasureUnit = measureUnit;
                diChannel_.Add(di);
            }
            else
            {
                if (mv != null)
                {
                    _log.WarnFormat("Value with Id=0x{0:X}={1} is in MemoryAllocation but is no MbusValueIntOverflow"
                        , volumeId_, typeof(EOBJECT_ID).GetEnumName(volumeId_));
                    // The placeholder volume has value 0, zero decimals and max 0, and it takes
                    // the passed unit rather than one from the value.
                    var di = new DataItemVolumeValueActualR(diChannel_.ItemCollection, 0, mv.Valid, 0, 0, category_);
                    di.MeasureUnit = measureUnitIn_;
                    diChannel_.Add(di);
                }
            }
        }





        #endregion FillWithActualVolumeValueCh

        #region FillWithStatisticValues

        /// <summary>
        /// Configures the shared StatisticalValuesFiller with a format, or else just a unit, and
        /// then fills the given collection. The filler's state therefore carries over between
        /// calls.
        /// </summary>
        private void FillWithStatisticValuesCh(DataItemsChannel diChannel_, string measureUnitIn_, IDataCollection dataItemsSet_
            , DataItemCategory category_, DataItemCollection itemCollection_)
        {
            var statItems = this.StatisticalValuesFiller;

            OutputFormatSpecifier of = this.GetOutputFormatSpecifier(diChannel_, measureUnitIn_);

            if (of != null)
            {
                statItems.SetFormatSpecifier(of);
            }
            else
            {
                if (!String.IsNullOrEmpty(measureUnitIn_))
                {
                    statItems.SetMeasureUnit(measureUnitIn_);
                }
            }

            statItems.Fill(dataItemsSet_, category_, itemCollection_);
        }

        /// <summary>
        /// Builds a fresh specifier with divider 10000 and four decimals, the same scale as
        /// MWhDividor and MWhDecimalPlaces, with the passed unit whatever that unit is.
        /// </summary>
        private OutputFormatSpecifier GetOutputFormatSpecifier(DataItemsChannel diChannel_, string measureUnitIn_)
        {
            OutputFormatSpecifier of = new OutputFormatSpecifier();
            of.DecimalPlaces = 4;
            of.Divider = 10000;
            of.MeasureUnit = measureUnitIn_;

            return of;
        }

        #endregion FillWithStatisticValues

        #endregion Fill data
    }
}
