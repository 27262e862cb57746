/*
 * Turns single module data items into M-Bus RAM values during a write. GenerateFromItem validates
 * its arguments, points the base MonitorList at the caller's result list for the call, and
 * dispatches on the item id. Module-specific ids are handled here, and every other id goes to the
 * base CommonGenerator. Each handler casts the item to its expected type and, when the cast
 * succeeds, creates an integer value and stores it in data storage under a NameMapper name or a
 * fixed parameter name. A failed cast leaves mbusValue_ null.
 */
using System;
using System.Collections.Generic;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesRam;

using Taldetec.Plugins.Device.Data;

using Taldetec.Plugins.Device.module.Data;

namespace Taldetec.Plugins.Device.module.WriteConvertors
{

    public class CommonGeneratorModule : Taldetec.Plugins.Device.WriteGenerator.CommonGenerator
    {
        public CommonGeneratorModule( DataStorage dataStorage_ )
            : base( dataStorage_ )
        {

        }


        /// <summary>
        /// Returns true for every id handled here even when no value is produced, for example
        /// MeterMedium on a heat module. Only the default branch can return false, so callers stop
        /// searching once a module id is claimed.
        /// </summary>
        public override bool GenerateFromItem( DataItemsSet readItems_, DataItem dataItemIn_, List<MbusValue> resultList_, out MbusValue mbusValue_ )
        {
            mbusValue_ = null;

            if (dataItemIn_ == null)
            {
                throw new ArgumentNullException("dataItemIn_");
            }

            if (readItems_ == null)
            {
                throw new ArgumentNullException("readItems_");
            }

            // A data set of any other type is rejected with ArgumentNullException carrying a
            // message, even though the argument is not null.
            var deviceDataItemModule = readItems_ as DeviceDataItemsModule;
            if (deviceDataItemModule == null)
            {
                throw new ArgumentNullException("readItems_", "No Module Set!");
            }

            // The item must sit inside a DataItemsSet, otherwise the call fails before any value
            // is generated.
            var itemsForWrite = dataItemIn_.Parent as DataItemsSet;
            if (itemsForWrite == null)
            {
                throw new ArgumentNullException("dataItemIn_", "itemsForWrite");
            }

            // MonitorList points at the caller's list only during this call and is set back to
            // null afterwards, not to any earlier value.
            base.MonitorList = resultList_;

            bool retVal = true;

            switch (dataItemIn_.Id)
            {
                case EDataItem.IdentificationNumber:
                    GenerateIdentificationNumber(dataItemIn_, out mbusValue_);
                    break;

                case EDataItem.MeterMedium:
                    if (deviceDataItemModule.IsModuleWater)
                    {
                        GenerateMedium(dataItemIn_, out mbusValue_);
                    }
                    break;

                case EDataItem.ModuleWaterMeterReading:
                    if (deviceDataItemModule.IsModuleWater)
                    {
                        GenerateModuleWaterMeterReading(dataItemIn_, out mbusValue_);
                    }
                    break;

                case EDataItem.ActualCutoffDate:
                    GenerateCutoffDate(dataItemIn_ as DataItemModuleCutoffDateW, out mbusValue_);
                    break;

                case EDataItem.UserId:
                    GenerateUserId(dataItemIn_, out mbusValue_);
                    break;

                case EDataItem.UserPassword:
                    GenerateUserPassword(dataItemIn_ as DataItemUserPasswordBase, out mbusValue_);
                    break;

                case EDataItem.AesKey:
                    GenerateAesKey(dataItemIn_, out mbusValue_);
                    break;

                // Leakage detection is only generated for water AMS modules; other module kinds
                // return true with no value.
                case EDataItem.AmsLeakageDetection:  // Module
                    if (deviceDataItemModule.IsModuleWaterAMS)
                    {
                        GenerateLeakageDetection(dataItemIn_ as DataItemLeakageDetectionW, out mbusValue_);
                    }
                    break;

                default:
                    retVal = base.GenerateFromItem(readItems_, dataItemIn_, resultList_, out mbusValue_);
                    break;
            }

            base.MonitorList = null;
            return retVal;
        }


        #region generate

        private void GenerateIdentificationNumber( DataItem dataItemIn_, out MbusValue mbusValue_ )
        {
            mbusValue_ = null;
            var itemTyped = dataItemIn_ as DataItemModuleWaterSerialNumberW;

            if (itemTyped != null)
            {
                int num = itemTyped.ItemValue;

                mbusValue_ = new MbusValueRamInteger(num);

                // The value is stored under the mapped serial number name and also returned to the
                // caller.
                string name = base.NameMapper.Serialnumber(true);
                _dataStorage.SetValue(name, mbusValue_);

            }
        }

        private void GenerateMedium( DataItem dataItemIn_, out MbusValue mbusValue_ )
        {
            mbusValue_ = null;
            var itemTyped = dataItemIn_ as DataItemModuleWaterMediumBase;

            if (itemTyped != null)
            {
                int num = itemTyped.ItemValue;

                mbusValue_ = new MbusValueRamInteger(num);

                string name = base.NameMapper.Medium(true);
                _dataStorage.SetValue(name, mbusValue_);
            }
        }

        private void GenerateModuleWaterMeterReading( DataItem dataItemIn_, out MbusValue mbusValue_ )
        {
            mbusValue_ = null;
            var itemTyped = (dataItemIn_ as DataItemModuleWaterMeterReadingBase);

            if (itemTyped != null)
            {
                // The reading is scaled by 1000 and rounded by Convert.ToInt32, e.g. 12.3456
                // becomes 12345.6 and then 12346. A reading whose scaled value falls outside the
                // int range throws OverflowException.
                int num = Convert.ToInt32(itemTyped.ItemValue * 1000.0);

                mbusValue_ = new MbusValueRamInteger(num);

                string name = base.NameMapper.CurrentConsumptionValue(true);
                _dataStorage.SetValue(name, mbusValue_);
            }
        }


        private void GenerateLeakageDetection( DataItemLeakageDetectionW dataItem_, out MbusValue mbusValue_ )
        {
            mbusValue_ = null;
            if (dataItem_ != null)
            {
                mbusValue_ = new MbusValueRamInteger(dataItem_.ItemValue);
                // Written under a fixed parameter name rather than a NameMapper name.
                _dataStorage.SetValue("R_ui16LeakageTimeLimit", mbusValue_);
            }
        }

        #endregion generate

    }

}
