/*
 * Builds the full set of data items for a caloric device from values held in device memory, on top
 * of the identification items its base generator fills. Fill is the entry point. It makes sure a
 * memory allocation exists and checks that the target is a caloric items set. It then calls
 * MustReadDatas and runs the Fill helpers category by category in a fixed order, ending with
 * UpdateItems. Most helpers read one MbusValue through GetValue, keep a placeholder value (usually
 * -1) with valid false when that value is missing or invalid, then wrap the result in a data item
 * and add it to the set. Configuration items come from the shared _devConfig, which is re-read
 * whenever its validity flag is false. Some helpers hand items to others: the last cutoff date
 * item feeds two cutoff consumption items, and each season temperature item takes its Undefined
 * flag from the matching date item.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Logging;
using Taldetec.Plugins.Device.caloric.Data;
using Taldetec.Plugins.Device.Data;

namespace Taldetec.Plugins.Device.caloric.ReadConvertors
{
    /// <summary>
    /// Read-all generator for caloric devices. It adds consumption, statistic, configuration,
    /// temperature and diagnostic items to those produced by the inherited ident fills.
    /// </summary>
    internal class DataGeneratorCaloricReadAll : DataGeneratorCaloricReadIdent
    {
        /// <summary>
        /// One logger for all instances; Fill uses it to warn when it gets an items set that is not
        /// the caloric type.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataGeneratorCaloricReadAll));
        /// <summary>
        /// Measure unit passed to the meter reading and statistic fills. The consumption fills
        /// below use it whenever the device value carries no unit of its own.
        /// </summary>
        private const string DefaultMeasureUnit = "H.C.A.";

        /// <summary>
        /// initializes a new instance of the <see cref="DataGeneratorCaloricReadAll"/> class.
        /// </summary>
        /// <param name="deviceMemory_">The device memory_.</param>
        /// <param name="valuesMap_">The values map_.</param>
        public DataGeneratorCaloricReadAll(Device.Memory.DeviceMemory deviceMemory_, MbusValuesMap valuesMap_)
            : base(deviceMemory_, valuesMap_)
        {

        }

        /// <summary>
        /// Fills the specified data items.
        /// </summary>
        /// <param name="dataItems_">The data items.</param>
        public override void Fill(DataItemsSet dataItems_)
        {
            // evaluate ReadIdent:
            if (DevMemory.MemoryAllocation == null)
            {
                // The allocation is created from the device configuration only when none is set
                // yet, so repeated Fill calls keep the one already in place.
                Device.Memory.MemoryAllocation memoryAllocation = DevMemory.CreateMemoryAllocation(_devConfig);
                SetMemoryAllocation(memoryAllocation);
            }

            // Only the caloric set exposes the category properties used below; for any other set
            // type the as-cast gives null.
            var dataItemsSetCaloric = dataItems_ as Data.DataItemDeviceConfiguration.DeviceDataItemsCaloric;

            // only valid with DataItemsSetCaloric
            if (dataItemsSetCaloric == null)
            {
                // Logs the set's name and returns without adding any item. A memory allocation
                // created above stays set.
                _log.WarnFormat("DataItemsSet '{0}' ist nicht für caloric-Geräte!", dataItems_.Name);
                return;
            }

            // Called once per Fill, before any of the fill helpers below read values.
            MustReadDatas();

            // Algorithm settings go into the identification category ahead of the identification
            // items. Both of its helpers skip items already in the collection, so they are not
            // duplicated.
            FillAlgorithmSettings(dataItemsSetCaloric, dataItemsSetCaloric.CategoryDeviceIdentification);
            FillWithDeviceIdentification(dataItemsSetCaloric, dataItemsSetCaloric.CategoryDeviceIdentification);

            // Device info and the user id each go to their own category; the order of these calls
            // only sets the order in which items are added.
            FillWithDeviceInfo(dataItemsSetCaloric, dataItemsSetCaloric.CategoryDeviceInfo);
            FillUserIdR(dataItemsSetCaloric, dataItemsSetCaloric.CategorySecurityInfo);

            // No format specifier is passed, and the override of FillWithMeterReadingsValues in
            // this class does not use one anyway.
            FillWithMeterReadingsValues(dataItemsSetCaloric, DefaultMeasureUnit, dataItemsSetCaloric.CategoryConsumptionValuesAn, null);
            FillWithActualValues(dataItemsSetCaloric, dataItemsSetCaloric.CategoryActualValues);
            // Statistic values use the same default unit as the meter readings and receive the
            // set's item collection directly.
            FillWithStatisticValues(DefaultMeasureUnit, dataItemsSetCaloric, dataItemsSetCaloric.CategoryStatisticValues, dataItemsSetCaloric.ItemCollection, null);

            // The walk-by items are always filled with the radio flag; the IW variant is added
            // only for devices with radio.
            FillWithWalkbyInfoR(dataItemsSetCaloric, dataItemsSetCaloric.CategoryWalkByInfo, _devConfig.HasRadio);
            if (_devConfig.HasRadio)
            {
                FillWithWalkbyInfoIW(dataItemsSetCaloric, dataItemsSetCaloric.CategoryWalkByInfo);
            }
            FillWithWirelessInfo(dataItemsSetCaloric, dataItemsSetCaloric.CategoryWirelessInfo);

            // Both additional info fills target the same category, so their items appear there in
            // call order: info 1 first, then info 2.
            FillWithAdditionalInfo1(dataItemsSetCaloric, dataItemsSetCaloric.CategoryAdditionalInfo);
            FillWithAdditionalInfo2(dataItemsSetCaloric, dataItemsSetCaloric.CategoryAdditionalInfo);
            // Runs once after every item has been added, so it sees the complete set.
            dataItemsSetCaloric.UpdateItems();
        }


        /// <summary>
        /// FillWithDeviceInfo
        /// </summary>
        private void FillWithDeviceInfo(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // A null set adds nothing; Fill itself never passes null here.
            if (dataItemsSet_ == null)
                return;

            // Running time, battery, sensor system and device date items are added to the device
            // info category in this order.
            FillWithRunningTime(dataItemsSet_, category_);
            FillWithRemainingBatteryPeriod(dataItemsSet_, category_);
            FillWithBatteryWarnTime(dataItemsSet_, category_);
            FillCaloricSensorSystemR(dataItemsSet_, category_);
            FillDiWithDeviceCurrentDate(dataItemsSet_, category_, true);
        }

        /// <summary>
        /// FillWithRunningTime
        /// </summary>
        private void FillWithRunningTime(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Defaults used when the days of operation or the device date cannot be read: both
            // items then carry -1 and are marked invalid.
            bool valid = false;
            int hourValue = -1;  // H
            int dayValue = -1;

            // R_wDaysOfOperation
            MbusValue valueDaysofOperation = GetValue(EValueName.R_wDaysOfOperation);

            if (valueDaysofOperation != null && valueDaysofOperation.Valid)
            {
                // The day count is kept even if the device date below is unusable. In that case
                // valid stays false, so both items are still flagged invalid.
                int iDays = (int)valueDaysofOperation.DataValue;  // Betriebstage
                dayValue = iDays;
                var devDateTimeBasevalue = GetDeviceDate() as MbusValueDateTimeBase;// device Date
                if (devDateTimeBasevalue != null && devDateTimeBasevalue.Valid)
                {
                    var deviceDate = devDateTimeBasevalue.ValueDateTime;
                    // Whole days plus the device's time of day make up the operating time.
                    // Example: 12 days at 13:40:00 gives 288 + 13.667 = 301.667 hours, which
                    // rounds to 302.
                    TimeSpan timeSpan = new TimeSpan(iDays, deviceDate.Hour, deviceDate.Minute, deviceDate.Second, 0);
                    // AwayFromZero sends exact halves up. For example, 0 days at 13:30 gives 13.5
                    // hours, which rounds to 14.
                    hourValue = (int)Math.Round(timeSpan.TotalHours, MidpointRounding.AwayFromZero);
                    valid = true;
                }
            }

            // The hours item and the days item share one validity flag, so a missing device date
            // also invalidates the days item.
            DataItemValueBase itemWorkingTimeHours = new Plugins.Device.Data.DataItemDeviceWorkingTimeHoursR(dataItemsSet_.ItemCollection, hourValue, valid, category_);
            dataItemsSet_.Add(itemWorkingTimeHours);

            DataItemValueBase itemWorkingTimeDays = new Plugins.Device.Data.DataItemDeviceWorkingTimeDaysR(dataItemsSet_.ItemCollection, dayValue, valid, category_);
            dataItemsSet_.Add(itemWorkingTimeDays);
        }

        /// <summary>
        /// Gets the remaining battery time months.
        /// </summary>
        /// <returns>0 or Value.</returns>
        protected override int GetRemainingBatteryTimeInMonthsValue()
        {
            // R_bBatteryLifeTime Restlebensdauer Medieneinheit
            int iMonth = -1;
            // Returns -1 when the battery lifetime value is missing or invalid; otherwise it
            // returns the raw value cast to int.
            MbusValue value = GetValue(EValueName.R_bBatteryLifeTime);
            if (value != null && value.Valid)
            {
                iMonth = (int)value.DataValue; // EBattery_TimePeriod
            }

            return iMonth;
        }

        /// <summary>
        /// FillWithBatteryWarnTime
        /// </summary>
        private void FillWithBatteryWarnTime(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Same pattern as the running time fill: -1 and invalid unless R_bBatteryWarnTime
            // exists and is valid.
            bool valid = false;
            int iMonth = -1;

            MbusValue value = GetValue(EValueName.R_bBatteryWarnTime);
            if (value != null && value.Valid)
            {
                iMonth = (int)value.DataValue;
                valid = true; 
            }

            // The warn time item is added even when invalid, so the set always contains it.
            var item = new DataItemBatteryWarnTimeR(dataItemsSet_.ItemCollection, iMonth, valid, category_); 
            dataItemsSet_.Add(item);
        }

        /// <summary>
        /// FillAlgorithmSettings
        /// </summary>
        /// <param name="dataItemsSet_"></param>
        /// <param name="category_"></param>
        private void FillAlgorithmSettings(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // A null set adds nothing; otherwise it adds the IR settings item and then the bits
            // integer item.
            if (dataItemsSet_ == null)
                return;

            FillAlgorithmSettingsIR(dataItemsSet_, category_);
            FillAlgorithmBitsIntegerR(dataItemsSet_, category_);
        }

        /// <summary>
        /// Adds the algorithm settings IR item only if the collection does not already hold one.
        /// Its value is the configuration's AlgSettingsBits, and its validity is
        /// IsAlgSettingsValid.
        /// </summary>
        private void FillAlgorithmSettingsIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            DataItemValueBase itemAlgorithmSettings = dataItemsSet_.ItemCollection.Find(EDataItem.DiAlgorithmSettingsIR);
            if (itemAlgorithmSettings == null)
            {
                bool valid = _devConfig.IsAlgSettingsValid;

                if (!_devConfig.IsAlgSettingsValid)
                {
                    valid = false;
                }

                var item = new DataItemAlgorithmSettingsIR(dataItemsSet_.ItemCollection, _devConfig.AlgSettingsBits, valid, category_);
                dataItemsSet_.Add(item);
                // Children are created after the parent item has been added to the set.
                item.CreateChildren();
            }
        }

        /// <summary>
        /// Find-or-add, like the IR item above: it uses the same AlgSettingsBits and validity, but
        /// is stored as a bits integer item.
        /// </summary>
        private void FillAlgorithmBitsIntegerR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            DataItemValueBase item = dataItemsSet_.ItemCollection.Find(EDataItem.DiAlgorithmBitsIntegerR);
            if (item == null)
            {
                item = new DataItemAlgorithmBitsIntegerR(dataItemsSet_.ItemCollection, _devConfig.AlgSettingsBits, _devConfig.IsAlgSettingsValid, category_);
                dataItemsSet_.Add(item);
            }
        }

        /// <summary>
        /// A null set adds nothing.
        /// </summary>
        private void FillCaloricSensorSystemR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            if (dataItemsSet_ == null)
                return;

            // Re-reads the device configuration if it is not valid, so the dual sensor mode read
            // below comes from a fresh read when possible.
            if (!_devConfig.IsDevConfigValid)
            {
                _devConfig.ReadDevConfig();
            }

            // Dual sensor allowed counts only when the algorithm settings are valid; otherwise it
            // stays false.
            bool isDualSensorAllowed = false;
            if (_devConfig.IsAlgSettingsValid)
            {
                isDualSensorAllowed = _devConfig.IsDualSensorAllowed;
            }

            // Value is 1 when IsDualSensorMode is true, else 0. The item is valid only when both
            // the device configuration and the algorithm settings are valid.
            DataItemValueBase item = new DataItemSensorSystemR(dataItemsSet_.ItemCollection,
                _devConfig.IsDualSensorMode == true ? 1 : 0, isDualSensorAllowed, _devConfig.IsDevConfigValid && _devConfig.IsAlgSettingsValid, category_);

            dataItemsSet_.Add(item);
        }

        /// <summary>
        /// Order matters here: the last cutoff date item is created before, and handed to, the two
        /// cutoff day consumption fills. fmt_ is not used in this override.
        /// </summary>
        protected override void FillWithMeterReadingsValues(DataItemsSet dataItemsSet_, string defaultMeasureUnit_, DataItemCategory category_, Device.Data.DataGeneratorHelpers.OutputFormatSpecifier fmt_)
        {
            if (dataItemsSet_ == null)
                return;

            FillProofTotalR(dataItemsSet_, category_);

            FillCurrentConsumptionValueR(dataItemsSet_, defaultMeasureUnit_, category_);
            FillCompleteConsumptionValueR(dataItemsSet_, defaultMeasureUnit_, category_);
            FillActualCutOffDateR(dataItemsSet_, category_);
            FillConsumptionValueActualR(dataItemsSet_, defaultMeasureUnit_, category_);
            // The same date item instance is shared by the last cutoff day value and the previous
            // year value.
            DataItemDateTime DiLastCutoffDate = FillWithLastCutoffDate(dataItemsSet_, category_);
            FillConsumptionValueLastCutOffDayR(dataItemsSet_, defaultMeasureUnit_, category_, DiLastCutoffDate);
            FillPreviousYearCutOffValueR(dataItemsSet_, defaultMeasureUnit_, category_, DiLastCutoffDate);
        }

        /// <summary>
        /// FillConsumptionValueActualR
        /// </summary>
        private void FillConsumptionValueActualR(DataItemsSet dataItemsSet_, string defaultMeasureUnit_, DataItemCategory category_)
        {
            // Defaults used when the actual value is missing or not an overflow integer: -1, no
            // decimals, no overflow limit, invalid.
            bool valid = false;
            int nrOfDecPlaces = 0;
            uint overflowValue = 0;
            string measureUnit = string.Empty;

            double dValue = -1;
            var actValue = GetActualValue();

            // Only an MbusValueIntOverflow supplies data. Any other value type, or null, leaves
            // the defaults in place.
            var intOverflowValue = actValue as MbusValueIntOverflow;
            if (intOverflowValue != null)
            {
                // Validity is copied from the value itself, so an invalid overflow value still
                // passes its number, decimals and limit to the item.
                valid = intOverflowValue.Valid;
                dValue = intOverflowValue.NumericValue;
                nrOfDecPlaces = intOverflowValue.DecimalPlaces;
                // MaxValue becomes the item's overflow value.
                overflowValue = intOverflowValue.MaxValue;
                measureUnit = intOverflowValue.MeasureUnit;
            }

            // This item is built from the set itself, unlike most items here, which receive the
            // set's ItemCollection.
            DataItemConsumptionValueActualR item =
                new DataItemConsumptionValueActualR(dataItemsSet_, dValue, valid, nrOfDecPlaces, overflowValue, category_);
           
            // Falls back to the caller's unit, which is "H.C.A." on the Fill path, when the device
            // value has no unit.
            if (string.IsNullOrEmpty(measureUnit))
            {
                measureUnit = defaultMeasureUnit_;
            }

            item.MeasureUnit = measureUnit;
            dataItemsSet_.Add(item);
        }

        /// <summary>
        /// Previous year value: delegates to the shared cutoff day fill with the last cutoff date
        /// item and a true flag. fmt_ stays null on the Fill path.
        /// </summary>
        private DataItemValueBase FillPreviousYearCutOffValueR(DataItemsSet dataItemsSet_, string defaultMeasureUnit_, DataItemCategory category_, DataItemDateTime diLastCutoffDate_, Device.Data.DataGeneratorHelpers.OutputFormatSpecifier fmt_ = null)
        {
            return FillConsumptionValueCutOffDayR(dataItemsSet_, defaultMeasureUnit_, category_, diLastCutoffDate_, true, fmt_);
        }

        /// <summary>
        /// GetActualValue
        /// </summary>
        private MbusValue GetActualValue()
        {
            // The actual value is looked up by object id instead of by value name.
            var objectID = MbusConst.EOBJECT_ID.OBJECT_ID_110;
            MbusValue value = GetValue(objectID, true);
            return value;
        }

        /// <summary>
        /// GetPreviousYearCutOffValue
        /// </summary>
        protected override  MbusValue GetPreviousYearCutOffValue()
        {
            // Override that reads the previous year cutoff value by name; its result is returned
            // unchanged.
            var value = GetValue(EValueName.R_xPreviousYearCutOffValue);
            return value;
        }

        /// <summary>
        /// Source value for FillCompleteConsumptionValueR.
        /// </summary>
        private MbusValue GetCompleteConsumptionValue()
        {
            MbusValue value = GetValue(EValueName.R_xCompleteConsumptionValue);
            return value;
        }

        /// <summary>
        /// FillCompleteConsumptionValueR
        /// </summary>
        private void FillCompleteConsumptionValueR(DataItemsSet dataItemsSet_, string defaultMeasureUnit_, DataItemCategory category_)
        {
            // Mirrors FillConsumptionValueActualR with the complete consumption value: -1 and
            // invalid unless the value is an MbusValueIntOverflow.
            bool valid = false;
            int nrOfDecPlaces = 0;
            uint overflowValue = 0;
            string measureUnit = string.Empty;

            double dValue = -1;
            var actValue = GetCompleteConsumptionValue();

            var intOverflowValue = actValue as MbusValueIntOverflow;
            if (intOverflowValue != null)
            {
                // Validity comes from the value, while number, decimals, overflow limit and unit
                // are copied whether or not it is valid.
                valid = intOverflowValue.Valid;
                dValue = intOverflowValue.NumericValue;
                nrOfDecPlaces = intOverflowValue.DecimalPlaces;
                overflowValue = intOverflowValue.MaxValue;
                measureUnit = intOverflowValue.MeasureUnit;
            }

            DataItemCompleteConsumptionValueR item =
                new DataItemCompleteConsumptionValueR(dataItemsSet_, dValue, valid, nrOfDecPlaces, overflowValue, category_);

            // The default unit is used only when the value supplies a null or empty unit.
            if (string.IsNullOrEmpty(measureUnit))
            {
                measureUnit = defaultMeasureUnit_;
            }

            item.MeasureUnit = measureUnit;
            dataItemsSet_.Add(item);
        }

        /// <summary>
        /// FillWithAdditionalInfo1
        /// </summary>
        private void FillWithAdditionalInfo1(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // A null set adds nothing. The remaining calls add the communication credit, customer
            // location, state and error, installation date, three open dates and parameter set
            // items.
            if (dataItemsSet_ == null)
                return;

            FillIrDACommunicationCreditR(dataItemsSet_, category_);

            FillCustomerLocationR(dataItemsSet_, category_);

            FillDeviceStateR(dataItemsSet_, category_);
            // The error code item comes right after the device state item and before the error
            // date item.
            FillCaloricErrorCodeR(dataItemsSet_, category_);
            FillErrorDateR(dataItemsSet_, category_);

            FillInstallationDateIR(dataItemsSet_, category_);

            FillOpenDate1R(dataItemsSet_, category_);
            FillOpenDate2R(dataItemsSet_, category_);
            FillOpenDate3R(dataItemsSet_, category_);

            FillParameterSetIdents(dataItemsSet_, category_);
        }

        /// <summary>
        /// FillWithAdditionalInfo2
        /// </summary>
        private void FillWithAdditionalInfo2(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // A null set adds nothing.
            if (dataItemsSet_ == null)
                return;

            // Algorithm control bits are re-read when invalid, before the two control items below
            // use them.
            if (!_devConfig.IsAlgControlValid)
            {
                _devConfig.ReadAlgControl();
            }

            FillAlgorithmControlR(dataItemsSet_, category_);
            FillAlgorithmControlIR(dataItemsSet_, category_);

            // The device configuration is re-read when invalid, right before the device
            // configuration item. The algorithm settings are not re-read here.
            if (!_devConfig.IsDevConfigValid)
            {
                _devConfig.ReadDevConfig();
            }
            FillCaloricDeviceConfigurationR(dataItemsSet_, category_);

            FillAlgorithmSettingsR(dataItemsSet_, category_);

            FillSummerWinterAnalyseR(dataItemsSet_, category_);

            // The max temperature item is returned so that its date fill can copy the date item's
            // Undefined flag onto it; the same applies to the min pair below.
            var DiMaxTempR = FillLastSaisonMaxTempR(dataItemsSet_, category_);
            FillLastSaisonMaxTempDateR(dataItemsSet_, category_, DiMaxTempR);

            var DiMinTempR = FillLastSaisonMinTempR(dataItemsSet_, category_);
            FillLastSaisonMinTempDateR(dataItemsSet_, category_, DiMinTempR);

            FillLastSaisonTempMaxCounterR(dataItemsSet_, category_);
            FillLastSaisonTempMinCounterR(dataItemsSet_, category_);

            // The room and heating temperatures are added separately, then their difference.
            FillMeasureRoomTempR(dataItemsSet_, category_);
            FillMeasureHeatingTempR(dataItemsSet_, category_);

            FillTemperatureDifferenceR(dataItemsSet_, category_);
        }

        /// <summary>
        /// Builds the control item from AlgControlBits with IsAlgControlValid, adds it, then
        /// creates its children.
        /// </summary>
        protected void FillAlgorithmControlR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {

            DataItemValueBase item = new DataItemAlgorithmControlR(dataItemsSet_.ItemCollection, _devConfig.AlgControlBits, _devConfig.IsAlgControlValid, category_);
            dataItemsSet_.Add(item);
            ((DataItem)item).CreateChildren();
        }

        /// <summary>
        /// Same as FillAlgorithmControlR but creates the IR variant from the same bits and
        /// validity.
        /// </summary>
        private void FillAlgorithmControlIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {

            DataItemValueBase item = new DataItemAlgorithmControlIR(dataItemsSet_.ItemCollection, _devConfig.AlgControlBits, _devConfig.IsAlgControlValid, category_);
            dataItemsSet_.Add(item);
            ((DataItem)item).CreateChildren();
        }

        /// <summary>
        /// FillCaloricDeviceConfigurationR
        /// </summary>
        protected void FillCaloricDeviceConfigurationR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // sensor status dependency
            var DataItemDependencies = new DataItemDependencies();
            // Value given to dependency key 1. It is 1 only when the algorithm settings are valid
            // and dual sensor is allowed; otherwise it is 0.
            int showOrHideType = 0;

            if (_devConfig.IsAlgSettingsValid)
            {
                showOrHideType = _devConfig.IsDualSensorAllowed == true ? 1 : 0;
            }

            DataItemDependencies.Add(
                1,
                showOrHideType);

            // Valid only when both the device configuration and the algorithm settings are valid.
            DataItemValueBase item = new Device.caloric.Data.DataItemDeviceConfiguration.DataItemCaloricDeviceConfigurationR(dataItemsSet_.ItemCollection,
                _devConfig.DevConfigBits, 
                ((DeviceConfigurationBase)_devConfig).IsDevConfigValid && _devConfig.IsAlgSettingsValid,
                category_);

            // Replaces whatever dependencies the set held before with the ones built here. The
            // same object is then passed to CreateChildren.
            dataItemsSet_.DataItemDependencies = DataItemDependencies;

            dataItemsSet_.Add(item);
            ((DataItem)item).CreateChildren(DataItemDependencies);
        }

        /// <summary>
        /// Unlike FillAlgorithmSettingsIR, this always adds a new item without checking the
        /// collection first.
        /// </summary>
        protected void FillAlgorithmSettingsR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = _devConfig.IsAlgSettingsValid;
            DataItemValueBase item = new DataItemAlgorithmSettingsR(dataItemsSet_.ItemCollection,
                _devConfig.AlgSettingsBits, valid, category_);
            dataItemsSet_.Add(item);
            ((DataItem)item).CreateChildren();
        }

        /// <summary>
        /// Default here is 0, not -1, when R_wSummerWinterAnalyse is missing or invalid.
        /// </summary>
        private void FillSummerWinterAnalyseR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = 0;
            MbusValue devVar = GetValue(EValueName.R_wSummerWinterAnalyse);
            if ((devVar != null) && devVar.Valid)
            {
                value = (int)devVar.DataValue;
                valid = true;
            }

            // The same value and validity feed two items: one that gets children, and a bit-coded
            // one with no children.
            DataItemValueBase item = new DataItemSummerWinterAnalyseR(dataItemsSet_.ItemCollection, value, valid, category_);
            dataItemsSet_.Add(item);
            ((DataItem)item).CreateChildren();

            item = new DataItemSummerWinterAnalyseBitsCodedR(dataItemsSet_.ItemCollection, value, valid, category_);
            dataItemsSet_.Add(item);
        }

        /// <summary>
        /// -1 and invalid unless R_wLastSaisonMaxTemp exists and is valid. The item is returned for
        /// the date fill.
        /// </summary>
        protected DataItemLastSaisonMaxTempR FillLastSaisonMaxTempR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;

            MbusValue devVar = GetValue(EValueName.R_wLastSaisonMaxTemp);
            if ((devVar != null) && devVar.Valid)
            {
                value = (int)devVar.DataValue;
                valid = true;
            }

            DataItemLastSaisonMaxTempR item = new DataItemLastSaisonMaxTempR(dataItemsSet_.ItemCollection, value, valid, category_);
            dataItemsSet_.Add(item);
            return item;
        }

        /// <summary>
        /// FillLastSaisonMaxTempDateR
        /// </summary>
        private void FillLastSaisonMaxTempDateR(DataItemsSet dataItemsSet_, DataItemCategory category_, DataItemLastSaisonMaxTempR lastSaisonMaxTempR_)
        {
            // Starts from an empty date. If the value is not an MbusValueDateTimeBase, or is null,
            // the item gets the empty date and is invalid.
            TaldetecDateTime date = TaldetecDateOnly.GetEmpty();
            bool valid = false;

            MbusValue value = GetValue(EValueName.R_wLastSaisonMaxTempDate);
            var dateTimeValue = value as MbusValueDateTimeBase;
            if (dateTimeValue != null)
            {
                // Date and validity are both taken from the value, so an invalid date value still
                // passes its date through.
                date = dateTimeValue.ValueDateTime;
                valid = dateTimeValue.Valid;
            }

            Plugins.Device.Data.DataItemLastSaisonMaxTempDateR item = new Plugins.Device.Data.DataItemLastSaisonMaxTempDateR(dataItemsSet_.ItemCollection, date, valid, category_);
            // The max temperature item takes the Undefined flag of its date item. On the Fill path
            // the item passed in is the one FillLastSaisonMaxTempR just created.
            lastSaisonMaxTempR_.Undefined = item.Undefined;
            dataItemsSet_.Add(item);
        }

        /// <summary>
        /// Same as the max fill, using R_wLastSaisonMinTemp; the item is returned for
        /// FillLastSaisonMinTempDateR.
        /// </summary>
        protected DataItemLastSaisonMinTempR FillLastSaisonMinTempR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;

            MbusValue devVar = GetValue(EValueName.R_wLastSaisonMinTemp);
            if ((devVar != null) && devVar.Valid)
            {
                value = (int)devVar.DataValue;
                valid = true;
            }

            DataItemLastSaisonMinTempR item = new DataItemLastSaisonMinTempR(dataItemsSet_.ItemCollection, value, valid, category_);
            dataItemsSet_.Add(item);
            return item;
        }

        /// <summary>
        /// FillLastSaisonMinTempDateR
        /// </summary>
        private void FillLastSaisonMinTempDateR(DataItemsSet dataItemsSet_, DataItemCategory category_, DataItemLastSaisonMinTempR lastSaisonMinTempR_)
        {
            // Same as the max date fill, using R_wLastSaisonMinTempDate.
            TaldetecDateTime date = TaldetecDateOnly.GetEmpty();
            bool valid = false;

            MbusValue value = GetValue(EValueName.R_wLastSaisonMinTempDate);
            var dateTimeValue = value as MbusValueDateTimeBase;
            if (dateTimeValue != null)
            {
                date = dateTimeValue.ValueDateTime;
                valid = dateTimeValue.Valid;
            }

            Plugins.Device.Data.DataItemLastSaisonMinTempDateR item = new Plugins.Device.Data.DataItemLastSaisonMinTempDateR(dataItemsSet_.ItemCollection, date, valid, category_);
            // The min temperature item takes the Undefined flag of its date item.
            lastSaisonMinTempR_.Undefined = item.Undefined;
            dataItemsSet_.Add(item);
        }

        protected void FillLastSaisonTempMaxCounterR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // R_wLastSaisonTempMaxCounter
            string varName = EValueName.R_wLastSaisonTempMaxCounter;
            // GetValueInt returns the integer and its validity together; varName is passed by
            // reference.
            ValidValue<int> value = GetValueInt(ref varName);

            DataItemLastSaisonTempMaxCounterR item = new DataItemLastSaisonTempMaxCounterR(dataItemsSet_.ItemCollection, value.Value, value.Valid, category_);
            dataItemsSet_.Add(item);
        }

        protected void FillLastSaisonTempMinCounterR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // R_wLastSaisonTempMinCounter
            string varName = EValueName.R_wLastSaisonTempMinCounter;
            // Same as the max counter, using R_wLastSaisonTempMinCounter.
            ValidValue<int> value = GetValueInt(ref varName);

            DataItemLastSaisonTempMinCounterR item = new DataItemLastSaisonTempMinCounterR(dataItemsSet_.ItemCollection, value.Value, value.Valid, category_);
            dataItemsSet_.Add(item);
        }

        /// <summary>
        /// -1 and invalid unless the room temperature exists and is valid. The same source is read
        /// again by FillTemperatureDifferenceR.
        /// </summary>
        private void FillMeasureRoomTempR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;

            MbusValue devVar = GetMeasureRoomTemp();
            if ((devVar != null) && devVar.Valid)
            {
                value = (int)devVar.DataValue;
                valid = true;
            }

            DataItemMeasureRoomTempR item = new DataItemMeasureRoomTempR(dataItemsSet_.ItemCollection, value, valid, category_);
            dataItemsSet_.Add(item);
        }

        /// <summary>
        /// -1 and invalid unless the heating temperature exists and is valid.
        /// </summary>
        private void FillMeasureHeatingTempR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;

            MbusValue devVar = GetMeasureHeatingTemp();
            if ((devVar != null) && devVar.Valid)
            {
                value = (int)devVar.DataValue;
                valid = true;
            }

            DataItemMeasureHeatingTempR item = new DataItemMeasureHeatingTempR(dataItemsSet_.ItemCollection, value, valid, category_);
            dataItemsSet_.Add(item);
        }

        /// <summary>
        /// Heating temperature minus room temperature. It is valid only when both values are valid;
        /// otherwise -1 and invalid.
        /// </summary>
        private void FillTemperatureDifferenceR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;

            MbusValue devVarInner = GetMeasureRoomTemp();
            if (devVarInner != null && devVarInner.Valid)
            { 
                // The heating value is fetched only after the room value has proved valid.
                MbusValue devVarOuter = GetMeasureHeatingTemp();
                if (devVarOuter != null && devVarOuter.Valid)
                {
                    // Example: heating 45, room 21 gives 24. A room value above the heating value
                    // gives a negative result.
                    value = (int)devVarOuter.DataValue - (int)devVarInner.DataValue;
                    valid = true;
                }
            }

            DataItemTemperatureDifferenceR item = new DataItemTemperatureDifferenceR(dataItemsSet_.ItemCollection, value, valid, category_);
            dataItemsSet_.Add(item);
        }

        /// <summary>
        /// GetMonthStatisticVarName
        /// </summary>
        /// <param name="month_"></param>
        /// <returns></returns>
        public override string GetMonthStatisticVarName(int month_, int channelNum_ = 0, EMedium eMedium_ = EMedium.OTHER)
        {
            // Turns a zero-based month into a two-digit one-based suffix: month 0 gives
            // R_wDifferenceConsumptionValue01, and month 11 gives ...12. D2 only sets a minimum
            // width, so 99 gives 100. The channel and medium arguments are ignored.
            return string.Format("R_wDifferenceConsumptionValue{0:D2}", month_ + 1);
        }

        /// <summary>
        /// Shared by the room temperature fill and the difference fill.
        /// </summary>
        private MbusValue GetMeasureRoomTemp()
        {
            return GetValue(EValueName.R_wMeasureRoomTemp);
        }

        /// <summary>
        /// Shared by the heating temperature fill and the difference fill.
        /// </summary>
        private MbusValue GetMeasureHeatingTemp()
        {
            return GetValue(EValueName.R_wMeasureHeatingTemp);
        }

        #region Caloric DeviceState and Error Code

        protected void FillCaloricErrorCodeR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // GetIntErrorCode returns the validity and hands the code out through iErrorCode. Both
            // go to the item's Create factory.
            bool valid = GetIntErrorCode(out int iErrorCode);
            var itemErrorCode = Plugins.Device.caloric.Data.DataItemCaloricErrorCodeR.Create(dataItemsSet_.ItemCollection, iErrorCode, valid, category_);
            dataItemsSet_.Add(itemErrorCode);
        }
        #endregion Caloric DeviceState and Error Code

        /// <summary>
        /// FillOpenDate1R
        /// </summary>
        private void FillOpenDate1R(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue value = GetValue(EValueName.R_wOpenDate1);
            // The date and its validity both come from CheckTaldetecDate.
            var date = CheckTaldetecDate(value, out var isValid);

            // The item receives whatever date and validity CheckTaldetecDate gives back,
            // unchanged.
            Plugins.Device.Data.DataItemOpenDate1R itemOpenDate1 = new Plugins.Device.Data.DataItemOpenDate1R(dataItemsSet_.ItemCollection, date, isValid, category_);
            dataItemsSet_.Add(itemOpenDate1);
        }

        /// <summary>
        /// FillOpenDate2R
        /// </summary>
        private void FillOpenDate2R(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Same as FillOpenDate1R, using R_wOpenDate2.
            MbusValue value = GetValue(EValueName.R_wOpenDate2);
            var date = CheckTaldetecDate(value, out var isValid);

            Plugins.Device.Data.DataItemOpenDate2R itemOpenDate2 = new Plugins.Device.Data.DataItemOpenDate2R(dataItemsSet_.ItemCollection, date, isValid, category_);
            dataItemsSet_.Add(itemOpenDate2);
        }

        /// <summary>
        /// FillOpenDate3R
        /// </summary>
        private void FillOpenDate3R(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Same as FillOpenDate1R, using R_wOpenDate3.
            MbusValue value = GetValue(EValueName.R_wOpenDate3);
            var date = CheckTaldetecDate(value, out var isValid);

            Plugins.Device.Data.DataItemOpenDate3R itemOpenDate3 = new Plugins.Device.Data.DataItemOpenDate3R(dataItemsSet_.ItemCollection, date, isValid, category_);
            dataItemsSet_.Add(itemOpenDate3);
        }

        #region Parameter Set Ident

        /// <summary>
        /// The IR item is filled before the string item.
        /// </summary>
        private void FillParameterSetIdents(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            FillParameterSetIdentIR(dataItemsSet_, category_);
            FillParameterSetIdentStringR(dataItemsSet_, category_);
        }

        /// <summary>
        /// FillParameterSetIdentStringR
        /// </summary>
        private static void FillParameterSetIdentStringR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // The string item is built only from a DiCaloricParameterSetIdentString item that is
            // already in the collection; if there is none, nothing is added.
            DataItemValueBase sourceDiParSetIdentString = dataItemsSet_.ItemCollection.Find(EDataItem.DiCaloricParameterSetIdentString);
            if (sourceDiParSetIdentString != null)
            {
                // Assumes the source item's Value is a byte array. The cast throws if it holds
                // another type.
                byte[] arrValue = (byte[])sourceDiParSetIdentString.Value;
                Plugins.Device.Data.DataItemParameterSetIdentStringR itemParSetIdentStringR =
                    new Plugins.Device.Data.DataItemParameterSetIdentStringR(dataItemsSet_.ItemCollection,
                    arrValue, sourceDiParSetIdentString.Valid, category_);
                dataItemsSet_.Add(itemParSetIdentStringR);
            }
        } 
        #endregion Parameter Set Ident

        /// <summary>
        /// Fills the with actual values.
        /// </summary>
        /// <param name="dataItemsSet_">The data items set_.</param>
        /// <param name="category_">Category_.</param>
        protected virtual void FillWithActualValues(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // A null set adds nothing. The four weighting factors are added in the order Kc, Kq,
            // Kchf, K20x.
            if (dataItemsSet_ == null)
                return;

            FillWeightingFactorKcR(dataItemsSet_, category_);
            FillWeightingFactorKqR(dataItemsSet_, category_);
            FillWeightingFactorKchfR(dataItemsSet_, category_);
            FillWeightingFactorK20xR(dataItemsSet_, category_);
        }

        /// <summary>
        /// Source of the K20x weighting factor.
        /// </summary>
        protected MbusValue GetKValue()
        {
            MbusValue value = GetValue(EValueName.R_wKValue);
            return value;
        }

        /// <summary>
        /// FillWeightingFactorK20xR
        /// </summary>
        /// <param name="dataItemsSet_">The data items set_.</param>
        /// <param name="category_">Category_.</param>
        private void FillWeightingFactorK20xR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // -1 and invalid only when no value exists at all.
            bool valid = false;
            int value = -1;

            MbusValue devVar = GetKValue();
            if (devVar != null)
            {
                // Validity is copied from the value, and DataValue is cast even when the value is
                // invalid, so an invalid value still passes its raw number.
                valid = devVar.Valid;
                value = (int)devVar.DataValue;
            }

            // Like the other weighting factor items, this one is built from the set rather than
            // its ItemCollection.
            Taldetec.Data.DataItemWeightingFactorK20xR item = new Taldetec.Data.DataItemWeightingFactorK20xR(dataItemsSet_, value, valid, category_);
            dataItemsSet_.Add(item);
        }

        /// <summary>
        /// GetBCDBewertungsfaktorKCHF
        /// </summary>
        protected MbusValue GetBCDBewertungsfaktorKCHF()
        {
            MbusValue value = GetValue(EValueName.R_wBCDBewertungsfaktorKCHF);
            return value;
        }

        #region FillWeightingFactorKchfR

        /// <summary>
        /// Same pattern as K20x with R_wBCDBewertungsfaktorKCHF: only a null value yields -1.
        /// </summary>
        private void FillWeightingFactorKchfR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;

            MbusValue devVar = GetBCDBewertungsfaktorKCHF();
            if (devVar != null)
            {
                valid = devVar.Valid;
                value = (int)devVar.DataValue;
            }

            DataItemWeightingFactorKchfR item = new DataItemWeightingFactorKchfR(dataItemsSet_, value, valid, category_);
            dataItemsSet_.Add(item);

        }

        #endregion FillWeightingFactorKchfR

        /// <summary>
        /// GetBCDBewertungsfaktorKQ
        /// </summary>
        protected MbusValue GetBCDBewertungsfaktorKQ()
        {
            MbusValue value = GetValue(EValueName.R_wBCDBewertungsfaktorKQ);
            return value;
        }

        #region FillWeightingFactorKqR

        /// <summary>
        /// Same pattern with R_wBCDBewertungsfaktorKQ.
        /// </summary>
        private void FillWeightingFactorKqR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;

            MbusValue devVar = GetBCDBewertungsfaktorKQ();
            if (devVar != null)
            {
                valid = devVar.Valid;
                value = (int)devVar.DataValue;
            }

            DataItemWeightingFactorKqR item = new DataItemWeightingFactorKqR(dataItemsSet_, value, valid, category_);
            dataItemsSet_.Add(item);

        }

        #endregion FillWeightingFactorKqR

        /// <summary>
        /// GetBCDBewertungsfaktorKC
        /// </summary>
        protected MbusValue GetBCDBewertungsfaktorKC()
        {
            MbusValue value = GetValue(EValueName.R_wBCDBewertungsfaktorKC);
            return value;
        }

        #region FillWeightingFactorKcR

        /// <summary>
        /// Same pattern with R_wBCDBewertungsfaktorKC. Fill adds this factor first among the four.
        /// </summary>
        private void FillWeightingFactorKcR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;

            MbusValue devVar = GetBCDBewertungsfaktorKC();
            if (devVar != null)
            {
                valid = devVar.Valid;
                value = (int)devVar.DataValue;
            }

            DataItemWeightingFactorKcR item = new DataItemWeightingFactorKcR(dataItemsSet_, value, valid, category_);
            dataItemsSet_.Add(item);

        }
        #endregion FillWeightingFactorKcR
    }
}
