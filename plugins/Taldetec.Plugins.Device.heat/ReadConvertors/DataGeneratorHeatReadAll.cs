/*
 * Builds the complete read-out data model of a heat meter from device memory that has already been
 * loaded. Fill first creates and registers a memory allocation. It then runs a fixed sequence of
 * fillers that look up M-Bus values by object ID or variable name and wrap them in typed data
 * items of a heat data set. Most fillers pair a small getter with a method that scales, masks or
 * re-units the raw value and adds one or more items carrying the source's Valid flag. Overrides of
 * the base-class channel hooks fill the heat, cold and two impulse channels. Helpers map month
 * numbers and channel media to statistic variable names.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.Data.DataItemsChannel;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;

namespace Taldetec.Plugins.Device.heat.ReadConvertors
{
	/// <summary>
	/// The data generator for the DataModel of the heat device.
	/// </summary>
	internal class DataGeneratorHeatReadAll : DataGeneratorHeatReadIdentification
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DataGeneratorHeatReadAll"/> class.
		/// </summary>
		/// <param name="deviceMemory_">The device memory.</param>
		/// <param name="valuesMap_">Values Map.</param>
		public DataGeneratorHeatReadAll(DeviceMemory deviceMemory_, MbusValuesMap valuesMap_)
			: base(deviceMemory_, valuesMap_)
		{
		}

		/// <summary>
		/// Fills the specified <c>dataItems_</c> with data read from the previously loaded memory.
		/// </summary>
		/// <param name="dataItems_">The DataItems.</param>
		public override void Fill(DataItemsSet dataItems_)
		{
            // The allocation is built from the device configuration and set before any filler
            // runs, so every value lookup made by the fillers below happens after it is in place.
            MemoryAllocation memoryAllocation = DevMemory.CreateMemoryAllocation(DevConfig);
            SetMemoryAllocation(memoryAllocation);

            // Only heat data sets are handled. For any other set type the cast yields null, a
            // warning with the set's name is logged, and nothing is filled or updated.
            DeviceDataItemsHeat dataItemSet = dataItems_ as DeviceDataItemsHeat;
			if (dataItemSet == null)
			{
                _log.WarnFormat("DataItemsSet '{0}' ist nicht für heat-Geräte!", dataItems_.Name);
				return;
			}

			// Categories are filled in a fixed order: identification, channels, common data,
			// device info, consumption, security, additional info. The identification,
			// channel-info and user-id fillers are inherited.
			FillWithDeviceIdentification(dataItemSet, dataItemSet.CategoryDeviceIdentification);
            AddChannelsInfo(dataItemSet);
            FillWithCommonData(dataItemSet, dataItemSet.CategoryCommon);
            FillWithDeviceInfo(dataItemSet, dataItemSet.CategoryDeviceInfo);
            FillWithConsumptionValues(dataItemSet, dataItemSet.CategoryMeterReadingsValues);
            FillUserIdR(dataItemSet, dataItemSet.CategorySecurityInfo);
            FillWithAdditionalInfo1(dataItemSet, dataItemSet.CategoryAdditionalInfo);
            // UpdateItems is called once, after all categories have been filled, so it works on
            // the complete set.
            dataItemSet.UpdateItems();
        }

        #region DEVICE INFORMATION RELATED CODE

        /// <summary>
		/// Fills the <c>dataItemsSet_</c> with data of the device.
		/// </summary>
		/// <param name="dataItemsSet_">The DataItems set.</param>
		/// <param name="category_">The data category.</param>
		private void FillWithDeviceInfo(DataItemsSet dataItemsSet_, DataItemCategory category_)
		{
            // A null set is ignored. Fill itself never passes null, because it returns before this
            // point when the cast fails.
            if (dataItemsSet_ == null)
				return;

            // Running time, remaining battery period and the current device date come first. They
            // are followed by the flow, return, difference and power readings, and then volume
            // flow, wheel ratio and the heat/cold flag.
            FillWithRunningTime(dataItemsSet_, category_);
            FillWithRemainingBatteryPeriod(dataItemsSet_, category_);
            FillDiWithDeviceCurrentDate(dataItemsSet_, category_, true);

            FillWithFlowTemperature(dataItemsSet_, category_);
            FillWithReturnTemperature(dataItemsSet_, category_);
            FillWithTemperatureDifference(dataItemsSet_, category_);
            FillWithThermalPower(dataItemsSet_, category_);

            FillVolumeFlowR(dataItemsSet_, category_);
            FillWithWheelRatio(dataItemsSet_, category_);
            FillWithHeatFlowPresent(dataItemsSet_, category_);
		}

        /// <summary>
        /// Fills the <c>dataItemsSet_</c> with data of the device.
        /// </summary>
        /// <param name="dataItemsSet_">The data item collection.</param>
        /// <param name="category_">The data category.</param>
        private void FillHeatTransferMediumR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // A configuration byte of 255 (byte.MaxValue) marks the heat transfer medium as not
            // set. The item is still added but flagged invalid; any other value, including 0,
            // counts as valid.
            byte ht_ = this.DevConfig.HeatTransferMedium;
            bool valid = ht_ != byte.MaxValue;

            DataItem htmItem =
                new DataItemHeatTransferMediumR(dataItemsSet_, ht_, valid, category_);

            dataItemsSet_.Add(htmItem);
        }

        #endregion

		#region CONSUMPTION VALUES

		/// <summary>
		/// Fills the data item collection with consumption values of all channels.
		/// </summary>
		/// <param name="dataItemsSet_">The data item collection.</param>
        /// <param name="category_">The category.</param>
        private void FillWithConsumptionValues(DataItemsSet dataItemsSet_, DataItemCategory category_)
		{
            // Adds the current and last cut-off dates, then the maximum records for inlet
            // temperature, outlet temperature and heat flow.
            FillActualCutOffDateR(dataItemsSet_, category_);
            FillWithLastCutoffDate(dataItemsSet_, category_);
            FillWithMaxTemperature(dataItemsSet_, category_);
		}

        /// <summary>
        /// Each of the three maxima gets a value, a date and a duration counter item. The date
        /// items and the inlet value item are always added, using defaults when the source is
        /// absent. The counter items and the outlet and flow value items are skipped when the
        /// lookup returns null.
        /// </summary>
        private void FillWithMaxTemperature(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            FillTemperatureInletMaxR(dataItemsSet_, category_);
            FillTemperatureInletMaxDateR(dataItemsSet_, category_);
            FillTemperatureInletMaxCounterR(dataItemsSet_, category_);

            FillTemperatureOutletMaxDateR(dataItemsSet_, category_);
            FillTemperatureOutletMaxR(dataItemsSet_, category_);
            FillTemperatureOutletMaxCounterR(dataItemsSet_, category_);

            FillMaxFlowR(dataItemsSet_, category_);
            FillMaxFlowDateR(dataItemsSet_, category_);
            FillMaxFlowCounterR(dataItemsSet_, category_);
        }


        /// <summary>
        /// Lookup by variable name. The result may be null, and FillMaxFlowCounterR checks for that
        /// before creating an item.
        /// </summary>
        private MbusValue GetMaxHeatFlowDuration()
        {
            MbusValue mbusValue = GetValue("R_ud32MaxHeatFlowDuration");
            return mbusValue;
        }
        private void FillMaxFlowCounterR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue mbusValue = GetMaxHeatFlowDuration();
            if (mbusValue != null)
            {
                // The counter is passed unscaled as an int together with the source's Valid flag.
                int value = (int)(mbusValue.DataValue);
                bool valid = mbusValue.Valid;

                DataItemMaxFlowCounterR dataItem =
                    new DataItemMaxFlowCounterR(
                        dataItemsSet_.ItemCollection, value, valid, category_);

                dataItemsSet_.Add(dataItem);
            }
        }
        /// <summary>
        /// The caller only uses this value when it is a date-time value.
        /// </summary>
        private MbusValue GetMaxHeatFlowDate()
        {
            MbusValue mbusValue = GetValue("R_ui16MaxHeatFlowDate");
            return mbusValue;
        }
        private void FillMaxFlowDateR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Defaults are an empty date with valid false, so the date item is always added, even
            // when the value is missing.
            TaldetecDateTime taldetecDateTime = TaldetecDateOnly.GetEmpty();
            bool valid = false;

            MbusValue mbusValue = GetMaxHeatFlowDate();
            // The as-cast yields null both when the lookup returns null and when the value is not
            // a date-time value. Either case keeps the defaults.
            MbusValueDateTimeBase mbusValueDateTime = mbusValue as MbusValueDateTimeBase;
            if (mbusValueDateTime != null)
            {
                taldetecDateTime = mbusValueDateTime.ValueDateTime;
                valid = mbusValueDateTime.Valid;
            }

            DataItemMaxFlowDateR dataItem =
                new DataItemMaxFlowDateR(
                    dataItemsSet_.ItemCollection, taldetecDateTime, valid, category_);

            dataItemsSet_.Add(dataItem);
        }

        private MbusValue GetMaxHeatFlow()
        {
            MbusValue mbusValue = GetValue("R_xMaxHeatFlow");
            return mbusValue;
        }
        private void FillMaxFlowR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue mbusValue = GetMaxHeatFlow();
            if (mbusValue != null)
            {
                // The raw integer is divided by 1000 into a double; for example, 2500 becomes 2.5.
                int value = (int)(mbusValue.DataValue);
                bool valid = mbusValue.Valid;

                DataItemMaxFlowR dataItem =
                    new DataItemMaxFlowR(
                        dataItemsSet_.ItemCollection, value / 1000D, valid, category_);

                dataItemsSet_.Add(dataItem);
            }
        }
        private MbusValue GetMaxOutletTempDuration()
        {
            MbusValue mbusValue = GetValue("R_ud32MaxOutletTempDuration");
            return mbusValue;
        }
        private void FillTemperatureOutletMaxCounterR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue mbusValue = GetMaxOutletTempDuration();
            if (mbusValue != null)
            {
                int value = (int)(mbusValue.DataValue);
                bool valid = mbusValue.Valid;

                DataItemTemperatureOutletMaxCounterR dataItem =
                    new DataItemTemperatureOutletMaxCounterR(
                        dataItemsSet_.ItemCollection, value, valid, category_);

                dataItemsSet_.Add(dataItem);
            }
        }
        private MbusValue GetMaxOutletTemp()
        {
            MbusValue mbusValue = GetValue("R_ud16MaxOutletTemp");
            return mbusValue;
        }
        private void FillTemperatureOutletMaxR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue mbusValue = GetMaxOutletTemp();
            if (mbusValue != null)
            {
                // Unlike the flow maximum, the outlet temperature maximum is passed unscaled.
                int value = (int)(mbusValue.DataValue);
                bool valid = mbusValue.Valid;

                DataItemTemperatureOutletMaxR dataItem =
                    new DataItemTemperatureOutletMaxR(
                        dataItemsSet_.ItemCollection, value, valid, category_);

                dataItemsSet_.Add(dataItem);
            }
        }
        private MbusValue GetMaxOutletTempDate()
        {
            MbusValue mbusValue = GetValue("R_ui16MaxOutletTempDate");
            return mbusValue;
        }
        private void FillTemperatureOutletMaxDateR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Same defaulting as the flow date: an empty, invalid date when no date-time value
            // exists.
            TaldetecDateTime taldetecDateTime = TaldetecDateOnly.GetEmpty();
            bool valid = false;

            MbusValue mbusValue = GetMaxOutletTempDate();
            MbusValueDateTimeBase mbusValueDateTime = mbusValue as MbusValueDateTimeBase;
            if (mbusValueDateTime != null)
            {
                taldetecDateTime = mbusValueDateTime.ValueDateTime;
                valid = mbusValueDateTime.Valid;
            }

            DataItemTemperatureOutletMaxDateR dataItem =
                new DataItemTemperatureOutletMaxDateR(
                    dataItemsSet_.ItemCollection, taldetecDateTime, valid, category_);

            dataItemsSet_.Add(dataItem);
        }

        private MbusValue GetMaxInletTempDuration()
        {
            MbusValue mbusValue = GetValue("R_ud32MaxInletTempDuration");
            return mbusValue;
        }
        private void FillTemperatureInletMaxCounterR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue mbusValue = GetMaxInletTempDuration();
            if (mbusValue != null)
            {
                int value = (int)(mbusValue.DataValue);
                bool valid = mbusValue.Valid;

                DataItemTemperatureInletMaxCounterR dataItem =
                    new DataItemTemperatureInletMaxCounterR(
                        dataItemsSet_.ItemCollection, value, valid, category_);

                dataItemsSet_.Add(dataItem);
            }
        }
        private MbusValue GetMaxInletTempDate()
        {
            MbusValue mbusValue = GetValue("R_ui16MaxInletTempDate");
            return mbusValue;
        }
        private void FillTemperatureInletMaxDateR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Same defaulting as the other maximum dates, so the inlet date item is always
            // present.
            TaldetecDateTime taldetecDateTime = TaldetecDateOnly.GetEmpty();
            bool valid = false;

            MbusValue mbusValue = GetMaxInletTempDate();
            MbusValueDateTimeBase mbusValueDateTime = mbusValue as MbusValueDateTimeBase;
            if (mbusValueDateTime != null)
            {
                taldetecDateTime = mbusValueDateTime.ValueDateTime;
                valid = mbusValueDateTime.Valid;
            }

            DataItemTemperatureInletMaxDateR dataItem =
                new DataItemTemperatureInletMaxDateR(
                    dataItemsSet_.ItemCollection, taldetecDateTime, valid, category_);

            dataItemsSet_.Add(dataItem);
        }

        private MbusValue GetMaxInletTemp()
        {
            MbusValue mbusValue = GetValue("R_ud16MaxInletTemp");
            return mbusValue;
        }
        private void FillTemperatureInletMaxR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Unlike the other maximum value fillers, this one falls back to 0 with valid false
            // and always adds its item.
            int value = 0;
            bool valid = false;

            MbusValue mbusValue = GetMaxInletTemp();
            if (mbusValue != null)
            {
                value = (int) (mbusValue.DataValue);
                valid = mbusValue.Valid;
            }

            DataItemTemperatureInletMaxR dataItem =
                new DataItemTemperatureInletMaxR(
                    dataItemsSet_.ItemCollection, value, valid, category_);

            dataItemsSet_.Add(dataItem);
        }

        #endregion // CONSUMPTION VALUES


        #region COMMON DATA RELATED CODE

        /// <summary>
        /// Fills the data item collection with the common data.
        /// </summary>
        /// <param name="dataItemsHeatSet_">The data item collection.</param>
        /// <param name="category_">The category.</param>
        private void FillWithCommonData(DeviceDataItemsHeat dataItemsHeatSet_, DataItemCategory category_)
        {
            // A null set is ignored. Fill never passes null here.
            if (dataItemsHeatSet_ == null)
                return;

            // The configuration-bits container is created first because the installation-location
            // and heat-medium items are taken from its children.
            DataItemContainerInteger diName =
                FillDeviceConfigurationBitsIR(dataItemsHeatSet_, category_);

            FillCustomerLocationR(dataItemsHeatSet_, category_);
            FillInstallationLocation(dataItemsHeatSet_, diName);
            FillHeatMedium(dataItemsHeatSet_, diName);
            FillHeatTransferMediumR(dataItemsHeatSet_, category_);

            FillWithInstallationDate(dataItemsHeatSet_, category_);
            FillHeatParameterSetIdentStringR(dataItemsHeatSet_, category_);
        }


        private DataItemContainerInteger FillDeviceConfigurationBitsIR(DeviceDataItemsHeat dataItemsHeatSet_, DataItemCategory category_)
        {
            // Built from the configuration bits and their validity flag, then added to the set.
            // Its children are created afterwards, and they must exist before Find is called on
            // the returned container.
            var configBitsHeat = new DataItemDeviceConfigurationBitsIR(
                dataItemsHeatSet_.ItemCollection, DevConfig.DevConfigBits, DevConfig.IsDevConfigValid, category_);

            dataItemsHeatSet_.Add(configBitsHeat);

            DataItemContainerInteger configContainer = configBitsHeat;
            configContainer.CreateChildren();

            return configContainer;
        }
        private static void FillHeatMedium(DeviceDataItemsHeat dataItemsHeatSet_, DataItemContainerInteger itemContainer_)
        {
            // The heat-medium child found in the container is also added to the set. If the
            // container has no such child, nothing is added.
            DataItemValueBase item = itemContainer_.Find(EDataItem.HeatMedium);
            if (item != null)
            {
                dataItemsHeatSet_.Add(item);
            }
        }
        private static void FillInstallationLocation(DeviceDataItemsHeat dataItemsHeatSet_, DataItemContainerInteger itemContainer_)
        {
            // Same as FillHeatMedium, but for the installation-location child.
            DataItemValueBase item = itemContainer_.Find(EDataItem.InstallationLocation);
            if (item != null)
            {
                dataItemsHeatSet_.Add(item);
            }
        }

        private void FillHeatParameterSetIdentStringR(DeviceDataItemsHeat dataItemsHeatSet_, DataItemCategory category_)
        {
            // Hier wird ein leeres Byte-Objekt übergeben, so dass der Wert
            // nie gültig ist. (Bei empty- bzw. NA-Objekten wird im MbusAugmenter-Plug-in
            // geprüft, ob der Wert ungültig ist)
            byte[] value = new byte[] {};
            // When the configuration reports a valid identifier, its bytes replace the empty
            // array. The same flag goes to the item, so the empty array always comes with valid
            // false.
            if (DevConfig.IsDataItemAsnValid)
            {
                value = DevConfig.DataItemAsn;
            }

            var dataItem = new DataItemHeatParameterSetIdentStringR(
                dataItemsHeatSet_.ItemCollection, value, DevConfig.IsDataItemAsnValid, category_);

            dataItemsHeatSet_.Add(dataItem);
        }

        /// <summary>
        /// Returns the prim address of the channel or -1 of the channel doesn't exist
        /// in the memory
        /// </summary>
        /// <param name="diChan_">The data item of a channel</param>
        /// <returns>prim address or -1</returns>
        protected int GetMBusPrimAddress(DataItemsChannel diChan_)
        {
            // Returns -1 for a null channel, for a channel medium not covered by the four cases,
            // and when the address lookup returns null. Otherwise the raw value is cast to int.
            if (diChan_ == null)
                return -1;

            int retVal = -1;
            MbusValue mbusValue = null;
            // Channel number and medium are combined into one channel medium, which selects which
            // of the four primary-address variables is read.
            switch (DataItemHeatChannelBase.ToChannelMedium(diChan_.Channel, diChan_.Medium))
            {
                case DataItemChannelBase.EChannelMedium.Heat:
                    mbusValue = GetMBusPrimAddressHeat();
                    break;
                case DataItemChannelBase.EChannelMedium.Cold:
                    mbusValue = GetMBusPrimAddressCold();
                    break;
                case DataItemChannelBase.EChannelMedium.Imp1:
                    mbusValue = GetMBusPrimAddressImp1();
                    break;
                case DataItemChannelBase.EChannelMedium.Imp2:
                    mbusValue = GetMBusPrimAddressImp2();
                    break;
            }

            if (mbusValue != null)
            {
                retVal = (int)(mbusValue.DataValue);
            }

            return retVal;
        }

        private MbusValue GetThermalPower()
        {
            MbusValue mbusValue = null;
            // Tries three sources in order and the first one present wins: the standard
            // energy-power object ID, then R_ud32EnergyPower, then R_ui32EnergyPower. If none
            // exists, a warning naming all three is logged and null is returned.
            if (this.ExistsValue(MbusConst.EOBJECT_ID.StdEnergyPower))
            {
                mbusValue = GetValue(MbusConst.EOBJECT_ID.StdEnergyPower, true);
            }
            else if (this.ExistsValue("R_ud32EnergyPower"))
            {
                mbusValue = GetValue("R_ud32EnergyPower");
            }
            else if (this.ExistsValue("R_ui32EnergyPower"))
            {
                mbusValue = GetValue("R_ui32EnergyPower");
            }
            else
            {
                _log.WarnFormat("Value with Id=0x{0:X}={1} and names {2}, {3} are not in MemoryAllocation",
                    MbusConst.EOBJECT_ID.StdEnergyPower,
                    (MbusConst.EOBJECT_ID.StdEnergyPower).ToString(),
                    "R_ud32EnergyPower",
                    "R_ui32EnergyPower");
            }
            return mbusValue;
        }
        private void FillWithThermalPower(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue mbusValue = GetThermalPower();
            // When a value exists it is divided by 1000; for example, 12345 becomes 12.345.
            DataItem dataItem;
            if (mbusValue != null)
            {
                int value = (int)(mbusValue.DataValue);
                bool valid = mbusValue.Valid;

                dataItem =
                    new DataItemHeatThermalPowerR(
                        dataItemsSet_.ItemCollection, value / 1000D, valid, category_);
            }
            else
            {
                // With no power value at all, the item is still added, holding int.MinValue and
                // valid false, so the device-info category always has a thermal power entry.
                dataItem =
                    new DataItemHeatThermalPowerR(
                        dataItemsSet_.ItemCollection, int.MinValue, false, category_);
            }

            dataItemsSet_.Add(dataItem);
        }

        private MbusValue GetVolumeFlow()
        {
            MbusValue mbusValue = GetValue(MbusConst.EOBJECT_ID.StdFlowVol1, true);
            return mbusValue;
        }
        protected void FillVolumeFlowR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue mbusValue = GetVolumeFlow();
            if (mbusValue != null)
            {
                int value = (int)(mbusValue.DataValue);
                bool valid = mbusValue.Valid;

                // The volume flow is divided by 1000, so 1500 becomes 1.5. No item is added when
                // the lookup returns null.
                DataItemVolumeFlowR dataItem =
                    new DataItemVolumeFlowR(
                        dataItemsSet_.ItemCollection, value / 1000D, valid, category_);

                dataItemsSet_.Add(dataItem);
            }
        }

        private MbusValue GetDeviceType()
        {
            MbusValue mbusValue = GetValue(MbusConst.EOBJECT_ID.DeviceType, true);
            return mbusValue;
        }
        private void FillWithHeatFlowPresent(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // The flag starts false and undefined. A heat or heat-calorimeter device type sets it
            // true, and a cold or cold-calorimeter type sets it false; both clear undefined. Any
            // other type, including Unknown, leaves the item undefined.
            bool value = false;
            bool undefined = true;

            MbusValue mbusValue = GetDeviceType();
            if (mbusValue != null)
            {
                Taldetec.Api.Data.EMedium medium = mbusValue.DataValue.GetEnumValue(EMedium.Unknown, true);
                bool valid = mbusValue.Valid;

                if (medium == EMedium.Heat_Calorimeter || medium == Taldetec.Api.Data.EMedium.Heat)
                {
                    value = true;
                    undefined = false;
                }
                else if (medium == Taldetec.Api.Data.EMedium.Cold_Calorimeter || medium == Taldetec.Api.Data.EMedium.Cold)
                {
                    value = false;
                    undefined = false;
                }

                // The item is added only when a device type value exists, and it carries that
                // value's validity.
                DataItemHeatVolumeMeasurementInletPresent dataItem =
                    new DataItemHeatVolumeMeasurementInletPresent(
                        dataItemsSet_.ItemCollection, value, valid, category_) { Undefined = undefined };

                dataItemsSet_.Add(dataItem);
            }
        }

        private MbusValue GetWheelRatio()
        {
            MbusValue mbusValue = null;
            string variableName = "R_ud32WheelRatio";
            // Existence is checked first, so a device without this variable yields null and gets
            // no wheel-ratio item.
            if (this.ExistsValue(variableName))
            {
                mbusValue = GetValue(variableName);
            }
            return mbusValue;
        }
        private void FillWithWheelRatio(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue mbusValue = GetWheelRatio();
            if (mbusValue == null)
                return;

            // Only the low 24 bits are kept, and the result is divided by 10000. For example, a
            // raw 0x01004E20 keeps 0x004E20 = 20000, giving 2.0.
            int value = ((int)mbusValue.DataValue) & 0x00FFFFFF;
            bool valid = mbusValue.Valid;

            DataItemWheelRatioR dataItem =
                new DataItemWheelRatioR(
                    dataItemsSet_.ItemCollection, value/10000D, valid, category_);

            dataItemsSet_.Add(dataItem);
        }

        private MbusValue GetFlowTemperatureC()
        {
            MbusValue mbusValue = GetValue(MbusConst.EOBJECT_ID.StdFlowTemp, true);
            return mbusValue;
        }
        private void FillWithFlowTemperature(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // A flow value that is present but invalid gives an item with -1 and valid false. A
            // null lookup adds no item at all. Valid readings are passed unscaled.
            bool valid = false;
            int temperature = -1;

            MbusValue mbusValue = GetFlowTemperatureC();
            if (mbusValue != null)
            {
                if (mbusValue.Valid)
                {
                    temperature = (int)(mbusValue.DataValue);
                    valid = true;
                }

                DataItemTemperatureInletR dataItem =
                    new DataItemTemperatureInletR(
                        dataItemsSet_.ItemCollection, temperature, valid, category_);

                dataItemsSet_.Add(dataItem);
            }
        }
        private MbusValue GetReturnTemperatureC()
        {
            MbusValue mbusValue = GetValue(MbusConst.EOBJECT_ID.StdRetTemp, true);
            return mbusValue;
        }
        private void FillWithReturnTemperature(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Same rules as the flow temperature: -1 when invalid, no item when the lookup returns
            // null.
            bool valid = false;
            int temperature = -1;

            MbusValue mbusValue = GetReturnTemperatureC();
            if (mbusValue != null)
            {
                if (mbusValue.Valid)
                {
                    temperature = (int)(mbusValue.DataValue);
                    valid = true;
                }

                DataItemTemperatureOutletR dataItem =
                    new DataItemTemperatureOutletR(
                        dataItemsSet_.ItemCollection, temperature, valid, category_);

                dataItemsSet_.Add(dataItem);
            }
        }
        /// <summary>
        /// The difference is valid only when both flow and return readings exist and are valid; it
        /// is flow minus return, so 70 and 45 give 25. If the flow lookup returns null, no item is
        /// added. Otherwise a missing or invalid reading gives -1 with valid false.
        /// </summary>
        private void FillWithTemperatureDifference(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int temperatureFlow = -1;
            int temperatureReturn = -1;

            MbusValue mbusValue = GetFlowTemperatureC();
            if (mbusValue != null)
            {
                if (mbusValue.Valid)
                {
                    temperatureFlow = (int)(mbusValue.DataValue);
                    valid = true;
                }

                int temperatureDiff = -1;

                if (valid)
                {
                    mbusValue = GetReturnTemperatureC();
                    // From here on, valid tracks the return reading only. It becomes true again
                    // only when the return value is present and valid.
                    valid = false;

                    if (mbusValue != null)
                    {
                        if (mbusValue.Valid)
                        {
                            temperatureReturn = (int) (mbusValue.DataValue);
                            valid = true;
                        }

                        if (valid)
                        {
                            temperatureDiff = temperatureFlow - temperatureReturn;
                        }
                    }
                }

                DataItemTemperatureDifferenceFlowR dataItem =
                    new DataItemTemperatureDifferenceFlowR(
                        dataItemsSet_.ItemCollection, temperatureDiff, valid, category_);

                dataItemsSet_.Add(dataItem);
            }
        }

        /// <summary>
        /// Hours come straight from the on-time value, and days are whole days by integer division,
        /// so 100 hours give 4 days. Both items share one validity flag and hold -1 when the source
        /// is invalid. Neither is added when GetOnTime returns null.
        /// </summary>
        private void FillWithRunningTime(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            int valueH = -1;
            int valueD = -1;
            MbusValue mbusValue = GetOnTime();
            if (mbusValue != null)
            {
                bool valid = false;
                if (mbusValue.Valid)
                {
                    valueH = (int)(mbusValue.DataValue);
                    valueD = valueH / 24;
                    valid = true;
                }

                DataItemDeviceWorkingTimeHoursR dataItemH =
                    new DataItemDeviceWorkingTimeHoursR(
                        dataItemsSet_.ItemCollection, valueH, valid, category_);
                dataItemsSet_.Add(dataItemH);

                DataItemDeviceWorkingTimeDaysR dataItemD =
                    new DataItemDeviceWorkingTimeDaysR(
                        dataItemsSet_.ItemCollection, valueD, valid, category_);
                dataItemsSet_.Add(dataItemD);
            }
        }

        /// <summary>
        /// Additional info consists of the device state, the parameter-set identifier and the old
        /// article number, all filled by inherited methods.
        /// </summary>
        private void FillWithAdditionalInfo1(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            FillDeviceStateR(dataItemsSet_, category_);

            FillParameterSetIdentIR(dataItemsSet_, category_);
            FillOldArticleNumberIR(dataItemsSet_, category_);
        }

        /// <summary>
        /// The installation date is the device date minus the on-time in hours, with the time of
        /// day dropped. No item is added when the on-time lookup returns null.
        /// </summary>
        private void FillWithInstallationDate(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue mbusValueOnTime = GetOnTime();
            if (mbusValueOnTime != null)
            {
                bool valid = false;

                int onTime = 0;
                if (mbusValueOnTime.Valid)
                {
                    onTime = (int) (mbusValueOnTime.DataValue);
                    valid = true;
                }

                // The validity of the result follows the device date alone: valid is reset here,
                // and an invalid on-time contributes 0 hours.
                TaldetecDateTime taldetecDateTime = TaldetecDateOnly.GetEmpty();
                valid = false;

                var mbusValueDevDate = GetDeviceDate();
                if (mbusValueDevDate != null)
                {
                    if (mbusValueDevDate.Valid)
                    {
                        // The on-time becomes a TimeSpan of that many hours; for example, 48 hours
                        // moves the date back two days before the time part is cleared.
                        taldetecDateTime = ((MbusValueDateTimeBase) mbusValueDevDate).ValueDateTime - new TimeSpan(onTime, 0,0);
                        taldetecDateTime.ClearTimePart();
                        valid = true;
                    }
                }

                DataItemInstallationDateIR dataItemInstDateIr =
                    new DataItemInstallationDateIR(
                        dataItemsSet_.ItemCollection, taldetecDateTime, valid, category_);
                dataItemsSet_.Add(dataItemInstDateIr);
            }
        }

        #endregion // COMMON DATA RELATED CODE


        #region CHANNEL DATA RELATED CODE

        // --- The Channels ---
        private void FillWithErrorData(DataItemsChannel diChannel_, DataItemCategory category_)
        {
            // Every channel override begins with these two items: the error date and the heat
            // error code.
            FillErrorDateR(diChannel_, category_);
            FillHeatErrorCodeR(diChannel_, category_);
        }
        private void FillErrorDateR(DataItemsChannel diChannel_, DataItemCategory category_)
        {
            // The inherited CheckTaldetecDate supplies both the date and its validity. The date is
            // then wrapped as a date-only value.
            MbusValue mbusValue = GetErrorDate();
            bool valid;
            var dateExt = CheckTaldetecDate(mbusValue, out valid);

            var dataItemDate = new DataItemErrorDateR(
                    diChannel_.ItemCollection,
                    new TaldetecDateOnly(dateExt),
                    valid, category_);

            diChannel_.Add(dataItemDate);
        }

        /// <summary>
        /// Fills the heat channel
        /// </summary>
        /// <param name="diChannel_">The data item collection of the channel.</param>
        /// <param name="category_">Category.</param>
        /// <param name="secCategory_">secondary category of the channels.</param>
        protected override void FillWithChannel0Data(DataItemsChannel diChannel_, DataItemCategory category_, DataItemCategory secCategory_)
        {
            // The heat channel uses the standard energy, last-cut-off energy and first volume
            // object IDs with the configured measure unit. Its M-Bus address items go under the
            // secondary category.
            FillWithErrorData(diChannel_, category_);

            FillWithActualConsumptionValue(this.DefaultMeasureUnit, MbusConst.EOBJECT_ID.StdEnergy, diChannel_, category_);
            FillWithLastCutOffDayConsumptionValue(this.DefaultMeasureUnit, MbusConst.EOBJECT_ID.StdEnergyLastCutOffDay, diChannel_, category_);
            FillWithActualVolumeValue(this.DefaultMeasureUnit, MbusConst.EOBJECT_ID.StdVol1, diChannel_, category_);

            FillWithStatisticValuesCh(diChannel_, this.DefaultMeasureUnit, diChannel_, category_, diChannel_.ItemCollection);
            FillWithMBusAddressData(diChannel_, secCategory_);
        }

        /// <summary>
        /// Fills the cold channel
        /// </summary>
        /// <param name="diChannel_">The data item collection of the channel.</param>
        /// <param name="category_">Category.</param>
        /// <param name="secCategory_">secondary category of the channels.</param>
        protected override void FillWithChannel1Data(DataItemsChannel diChannel_, DataItemCategory category_, DataItemCategory secCategory_)
        {
            // The cold channel mirrors channel 0, but reads the channel-1 energy IDs and the
            // second volume object ID.
            FillWithErrorData(diChannel_, category_);

            FillWithActualConsumptionValue(this.DefaultMeasureUnit, MbusConst.EOBJECT_ID.StdEnergyChannel1, diChannel_, category_);
            FillWithLastCutOffDayConsumptionValue(this.DefaultMeasureUnit, MbusConst.EOBJECT_ID.StdEnergyLastCutOffDayChannel1, diChannel_, category_);
            FillWithActualVolumeValue(this.DefaultMeasureUnit, MbusConst.EOBJECT_ID.StdVol2, diChannel_, category_);

            FillWithStatisticValuesCh(diChannel_, this.DefaultMeasureUnit, diChannel_, category_, diChannel_.ItemCollection);
            FillWithMBusAddressData(diChannel_, secCategory_);
        }


        /// <summary>
        /// Fills the Impulse Input 1 channel
        /// </summary>
        /// <param name="diChannel_">The data item collection of the channel.</param>
        /// <param name="category_">Category.</param>
        protected override void FillWithChannel2Data(DataItemsChannel diChannel_, DataItemCategory category_)
        {
            // Consumption and actual volume both come from the same difference object ID, in the
            // unit chosen by the impulse unit variable. Address items use the primary category,
            // and the pulse parameters are added last.
            FillWithErrorData(diChannel_, category_);

            string unit = GetImpMeasureUnit(diChannel_.Channel);
            FillWithActualConsumptionValue(unit, MbusConst.EOBJECT_ID.StdVol1Diff, diChannel_, category_);
            FillWithLastCutOffDayConsumptionValue(unit, MbusConst.EOBJECT_ID.StdVol1DiffLastCutOffDay, diChannel_, category_);
            FillWithActualVolumeValue(unit, MbusConst.EOBJECT_ID.StdVol1Diff, diChannel_, category_);

            FillWithStatisticValuesCh(diChannel_, unit, diChannel_, category_, diChannel_.ItemCollection);
            FillWithMBusAddressData(diChannel_, category_);

            FillWithChannelParamValues(diChannel_, category_);
        }

        /// <summary>
        /// Fills the Impulse Input 2 channel
        /// </summary>
        /// <param name="diChannel_">The data item collection of the channel.</param>
        /// <param name="category_">Category.</param>
        protected override void FillWithChannel3Data(DataItemsChannel diChannel_, DataItemCategory category_)
        {
            FillWithErrorData(diChannel_, category_);

            // Same sequence as channel 2, using the second difference object IDs and the second
            // impulse unit.
            string unit = GetImpMeasureUnit(diChannel_.Channel);
            FillWithActualConsumptionValue(unit, MbusConst.EOBJECT_ID.StdVol2Diff, diChannel_, category_);
            FillWithLastCutOffDayConsumptionValue(unit, MbusConst.EOBJECT_ID.StdVol2DiffLastCutOffDay, diChannel_, category_);
            FillWithActualVolumeValue(unit, MbusConst.EOBJECT_ID.StdVol2Diff, diChannel_, category_);

            FillWithStatisticValuesCh(diChannel_, unit, diChannel_, category_, diChannel_.ItemCollection);
            FillWithMBusAddressData(diChannel_, category_);

            FillWithChannelParamValues(diChannel_, category_);
        }

        private void FillWithChannelParamValues(DataItemsChannel diChannel_, DataItemCategory category_)
        {
            // Only the impulse channels 2 and 3 have pulse parameters; any other channel returns
            // at once.
            int channel = diChannel_.Channel;
            if (channel < 2 || channel > 3)
                return;

            // The setup word is masked per channel, 0x08 for channel 2 and 0x10 for channel 3, and
            // the input-filter item is true when the masked result is non-zero. For example, a
            // setup of 0x18 on channel 3 keeps 0x10 and gives true.
            MbusValue mbusValue = GetDeviceSetup();
            int value = 0;
            bool valid = false;

            if (mbusValue != null)
            {
                value = (int)(mbusValue.DataValue);
                valid = mbusValue.Valid;
            }

            mbusValue = null;
            if (channel == 2)
            {
                mbusValue = GetRatioImp1();
                // Consider the setting Profile A/B
                value &= 0x08;
            }
            else if (channel == 3)
            {
                mbusValue = GetRatioImp2();
                // Consider the setting Profile A/B
                value &= 0x10;
            }

            // The pulse ratio is passed unscaled, or as 0 with valid false when the lookup returns
            // null.
            int valProfTypeAB = 0;
            bool validProfTypeAB = false;

            if (mbusValue != null)
            {
                valProfTypeAB = (int)(mbusValue.DataValue);
                validProfTypeAB = mbusValue.Valid;
            }

            DataItemHeatComPulseValency dataItemPulseValency =
                new DataItemHeatComPulseValency(
                    diChannel_.ItemCollection, valProfTypeAB, validProfTypeAB, category_);
            diChannel_.Add(dataItemPulseValency);

            DataItemHeatInputFilterBitW dataItemHeatInputFilter =
                new DataItemHeatInputFilterBitW(
                    diChannel_.ItemCollection, (value > 0), valid, category_);
            diChannel_.Add(dataItemHeatInputFilter);

            // The active pulse input is read from an item that must already be in this channel. If
            // that item is absent, the bit item is created false and invalid; any positive value
            // counts as active.
            DataItemValueBase dataItemHeatActPulseInput = diChannel_.Find(EDataItem.HeatActPulseInput);
            
            bool actPulseInput = false;
            bool actPulseInputValid = false;
            if (dataItemHeatActPulseInput != null)
            {
                if ((int) (dataItemHeatActPulseInput.Value) > 0)
                {
                    actPulseInput = true;
                }
                actPulseInputValid = dataItemHeatActPulseInput.Valid;
            }



            DataItemHeatPulseInputBitW dataItemPulseInputBit =
                new DataItemHeatPulseInputBitW(
                    diChannel_.ItemCollection, actPulseInput, actPulseInputValid, category_);
            diChannel_.Add(dataItemPulseInputBit);

            //Berechnen der anzuzeigenden Werte
            this.FillWithChannelMeasureValues(diChannel_, category_);
        }

        /// <summary>
        /// Reads the current impulse counter of channel 2 or 3 and adds a unit item, which is
        /// always valid, plus a meter-reading item for those two channels.
        /// </summary>
        private void FillWithChannelMeasureValues(DataItemsChannel diChannel_, DataItemCategory category_)
        {
            int channel = diChannel_.Channel;
            DataItemUnitBase.EUnit imUnit = DataItemUnitBase.EUnit.Other;
            double volume = 0;
            bool valid = false;

            MbusValue mbusValue = null;
            if (channel == 2)
            {
                mbusValue = GetCurrentValueImp1();
            }
            else if (channel == 3)
            {
                mbusValue = GetCurrentValueImp2();
            }

            if (mbusValue != null)
            {
                // The counter is read as a double through NumericValue and scaled below.
                volume = mbusValue.NumericValue;
                valid = mbusValue.Valid;
            }

            // With litre units the value is kept as is and the unit item is EUnit.M. Otherwise it
            // is divided by 1000, so 12345 becomes 12.345, and the unit stays Other.
            if (GetImpMeasureUnit(channel).Equals("l"))
            {
                imUnit = DataItemUnitBase.EUnit.M;
            }
            else
            {
                volume /= 1000d;
            }

            DataItemHeatImpUnit dataItemHeatImpUnit =
                new DataItemHeatImpUnit(
                    diChannel_.ItemCollection, imUnit, true, category_);
            diChannel_.Add(dataItemHeatImpUnit);

            DataItemHeatMeterReadingBase dataItemHeatImpMeterReading = null;
            if (diChannel_.Channel == 2)
            {
                dataItemHeatImpMeterReading =
                    new DataItemHeatImp1MeterReading(
                        diChannel_.ItemCollection, volume, valid, category_);
            }
            else if (diChannel_.Channel == 3)
            {
                dataItemHeatImpMeterReading =
                    new DataItemHeatImp2MeterReading(
                        diChannel_.ItemCollection, volume, valid, category_);
            }

            if (dataItemHeatImpMeterReading != null)
            {
                diChannel_.Add(dataItemHeatImpMeterReading);
            }
        }

        private string GetImpMeasureUnit(int channel_)
        {
            // Defaults to m³. Only a unit variable equal to 5 switches to litres; any other value,
            // a missing variable, or a channel other than 2 or 3 keeps m³.
            string retVal = "m³";

            MbusValue mbusValue = null;
            if (channel_ == 2)
            {
                mbusValue = GetVolUnitImp1();
            }
            else if (channel_ == 3)
            {
                mbusValue = GetVolUnitImp2();
            }

            if (mbusValue != null)
            {
                int value = (int)(mbusValue.DataValue);
                if (value == 5)
                {
                    retVal = "l";
                }
            }
            return retVal;
        }

        private void FillWithMBusAddressData(DataItemsChannel diChannel_, DataItemCategory category_)
        {
            if (diChannel_ == null)
                return;

            // Address items are added only when IsHeatCom returns true. A primary address of -1 is
            // marked invalid, and the secondary address item is always an empty string marked
            // valid.
            if (!IsHeatCom())
                return;

            int primAddress = GetMBusPrimAddress(diChannel_);

            DataItemMBusPrimAddrW dataItemPrimAddr =
                new DataItemMBusPrimAddrW(
                    diChannel_.ItemCollection, primAddress, primAddress >= 0, category_);
            diChannel_.Add(dataItemPrimAddr);

            DataItemMBusSecAddrR dataItemSecAddr =
                new DataItemMBusSecAddrR(
                    diChannel_.ItemCollection, string.Empty, true, category_);
            diChannel_.Add(dataItemSecAddr);
        }

        #endregion


        #region HEATCAL && HEATCOM SUPPORT

        public override MbusValueDateTimeBase GetDateOfLastMonthEnd(int channelNum_, EMedium eMedium_ = EMedium.Unknown)
        {
            // Channel and medium are ignored; every channel gets the date from the parameterless
            // overload.
            return GetDateOfLastMonthEnd();
        }

        /// <summary>
        /// Returns the consumption of the last month
        /// ("R_ud16Unit1LastStorStandardDate01" - "R_ud16Unit1LastStorStandardDate15")
        /// </summary>
        public override MbusValue GetLastMonthConsumption(int channelNum_, EMedium eMedium_ = EMedium.Unknown)
        {
            // Month 1 is the most recent stored month. For the heat channel this reads
            // R_ud32LastMonthValueHeat01; for None or Undefined the name is empty and null is
            // returned.
            MbusValue mbusValue = null;
            string varName = string.Empty;
            DataItemChannelBase.EChannelMedium channelMedium =
                DataItemHeatChannelBase.ToChannelMedium(channelNum_, eMedium_);
            varName = GetLastMonthValueVarName(1, channelMedium);

            if (string.IsNullOrEmpty(varName))
                return null;

            mbusValue = GetValue(varName);
            return mbusValue;
        }

        public override string GetMonthStatisticVarName(int month_, int channelNum_ = 0, EMedium eMedium_ = EMedium.Unknown)
        {
            // Negative months throw. The month is shifted by one, so month 0 maps to stored month
            // 1 and 14 maps to 15; anything above 14 throws in GetLastMonthValueVarName.
            if (month_ < 0)
            {
                string text = string.Format("Month value {0} is invalid", month_);
                throw new ArgumentOutOfRangeException("month_", text);
            }

            DataItemChannelBase.EChannelMedium channelMedium =
                DataItemHeatChannelBase.ToChannelMedium(channelNum_, eMedium_);
            string varName = GetLastMonthValueVarName(month_ + 1, channelMedium);
            return varName;
        }

        #endregion


        /// <summary>
        /// Builds the variable name from a per-medium pattern with a two-digit month. For example,
        /// Heat with month 3 gives R_ud32LastMonthValueHeat03, and Imp2 with month 12 gives
        /// R_ud32LastMonthValue12Imp2. Months outside 1..15 and unsupported media throw, while None
        /// and Undefined return an empty string.
        /// </summary>
        string GetLastMonthValueVarName(int month_, DataItemChannelBase.EChannelMedium channelMedium_)
        {
            if (month_ < 1 || month_ > 15)
            {
                string text = string.Format("month value ({0}) must be between 1..15!", month_);
                throw new ArgumentOutOfRangeException("month_", text);
            }

            string varName = string.Empty;
            switch (channelMedium_)
            {
                case DataItemChannelBase.EChannelMedium.None:
                case DataItemChannelBase.EChannelMedium.Undefined:
                    break;
                case DataItemChannelBase.EChannelMedium.Heat:
                    varName = "R_ud32LastMonthValueHeat{0:D2}";
                    break;
                case DataItemChannelBase.EChannelMedium.Cold:
                    varName = "R_ud32LastMonthValueCold{0:D2}";
                    break;
                case DataItemChannelBase.EChannelMedium.Imp1:
                    varName = "R_ud32LastMonthValue{0:D2}Imp1";
                    break;
                case DataItemChannelBase.EChannelMedium.Imp2:
                    varName = "R_ud32LastMonthValue{0:D2}Imp2";
                    break;
                default:
                    {
                        // Unsupported channel
                        var text = string.Format("{0}", channelMedium_);
                        throw new ArgumentOutOfRangeException("channelMedium_", text);
                    }
            }

            // The month is inserted with the D2 format, so single digits are padded with a leading
            // zero.
            string retVal = string.Empty;
            if (!string.IsNullOrEmpty(varName))
            {
                retVal = string.Format(varName, month_);
            }

            return retVal;
        }

        private void FillWithStatisticValuesCh(DataItemsChannel diChannel_, string measureUnitIn_,
            IDataCollection dataItemsSet_, DataItemCategory category_, DataItemCollection itemCollection_)
        {
            // The statistics filler is configured with this channel's format or unit right before
            // its Fill is called.
            StatisticalValuesFillerBase filler = this.StatisticalValuesFiller;

            OutputFormatSpecifier formatSpecifier = GetOutputFormatSpecifier(diChannel_, measureUnitIn_);

            if (formatSpecifier != null)
            {
                filler.SetFormatSpecifier(formatSpecifier);
            }
            else if (!string.IsNullOrEmpty(measureUnitIn_))
            {
                filler.SetMeasureUnit(measureUnitIn_);
            }

            filler.Fill(dataItemsSet_, category_, itemCollection_);
        }

        private OutputFormatSpecifier GetOutputFormatSpecifier(DataItemsChannel diChannel_, string measureUnitIn_)
        {
            // Channels 0 and 1 use one decimal and divider 10; with big display scaling this
            // becomes four decimals and divider 10000. Impulse channels use three decimals and
            // divider 1000 for m³, or none and 1 for litres; any other unit throws
            // ArgumentException. Other channel numbers keep 0 decimals and divider 1.
            OutputFormatSpecifier newFormatSpecifier = new OutputFormatSpecifier();

            int decimalPlaces = 0;
            int divider = 1;


            switch (diChannel_.Channel)
            {
                case 0:
                case 1:
                    decimalPlaces = 1;
                    divider = 10;
                    if (DevConfig.IsDisplayUnitBigScaling)
                    {
                        divider *= 1000;
                        decimalPlaces += 3;
                    }
                    break;
                case 2:
                case 3:
                    if (measureUnitIn_.Equals("m³"))
                    {
                        decimalPlaces = 3;
                        divider = 1000;
                    }
                    else if (measureUnitIn_.Equals("l"))
                    {
                        decimalPlaces = 0;
                        divider = 1;
                    }
                    else
                    {
                        throw new ArgumentException();
                    }
                    break;
            }

            newFormatSpecifier.DecimalPlaces = decimalPlaces;
            newFormatSpecifier.Divider = divider;
            newFormatSpecifier.MeasureUnit = measureUnitIn_;

            return newFormatSpecifier;
        }

        /// <summary>
        /// Fills the actual volume value.
        /// </summary>
        /// <param name="measureUnitIn_"></param>
        /// <param name="volumeId_">The volume ID of the old M-Bus protocol.</param>
        /// <param name="diChannel_">The data item channel.</param>
        /// <param name="category_">The data item category.</param>
        private void FillWithActualVolumeValue(string measureUnitIn_, MbusConst.EOBJECT_ID volumeId_, 
            DataItemsChannel diChannel_, DataItemCategory category_)
        {
            MbusValue mbusValue = null;
            MbusValueIntOverflow mbusVolume = null;

            bool isImpChannel = DataItemsChannel.IsImp(diChannel_.Channel);
            if (this.ExistsValue(volumeId_))
            {
                mbusValue = GetValue(volumeId_, true);
                mbusVolume = mbusValue as MbusValueIntOverflow;
            }

            // There are three outcomes. An overflow-capable value yields an item with its own
            // value, decimals, maximum and unit. A value of another type, or an impulse channel
            // with no value, yields a zero item with maximum 0 whose validity equals isImpChannel.
            // A non-impulse channel without a value adds nothing.
            if (mbusVolume != null)
            {
                bool valid = mbusVolume.Valid;
                double dataValue = mbusVolume.NumericValue;
                int decimalPlaces = mbusVolume.DecimalPlaces;
                uint maxValue = mbusVolume.MaxValue;
                string mUnit = mbusVolume.MeasureUnit;


                // For litres the reading is multiplied by 1000 and shown without decimals; for
                // example, 1.234 becomes 1234.
                if (measureUnitIn_ == "l")
                {
                    // From m³ to Liter
                    dataValue *= 1000;
                    decimalPlaces = 0;
                    mUnit = measureUnitIn_;
                }

                DataItemVolumeValueActualR dataItemVolAct =
                    new DataItemVolumeValueActualR(
                        diChannel_.ItemCollection, dataValue, valid, decimalPlaces, maxValue, category_)
                    { MeasureUnit = mUnit };
                diChannel_.Add(dataItemVolAct);
            }
            else if ((mbusValue != null) || isImpChannel)
            {
                if (!isImpChannel)
                {
                    // The warning is skipped for impulse channels, which also reach this branch
                    // when the value is simply absent.
                    _log.WarnFormat("Value with Id=0x{0:X}={1} is in MemoryAllocation but is no MbusValueIntOverflow",
                        volumeId_,
                        typeof(MbusConst.EOBJECT_ID).GetEnumName(volumeId_));
                }

                DataItemVolumeValueActualR dataItemVolAct =
                    new DataItemVolumeValueActualR(
                        diChannel_.ItemCollection, 0d, isImpChannel, 0, 0, category_)
                    { MeasureUnit = measureUnitIn_ };
                diChannel_.Add(dataItemVolAct);
            }
        }

        /// <summary>
        /// Fills the current consumption value.
        /// </summary>
        /// <param name="measureUnitIn_"></param>
        /// <param name="energyId_">The energy ID of the old M-Bus protocol.</param>
        /// <param name="diChannel_">The data item channel.</param>
        /// <param name="category_">The data item category.</param>
        private void FillWithActualConsumptionValue(string measureUnitIn_, MbusConst.EOBJECT_ID energyId_, 
            DataItemsChannel diChannel_, DataItemCategory category_)
        {
            MbusValue mbusValue = null;
            bool isImpChannel = DataItemsChannel.IsImp(diChannel_.Channel);

            MbusValueIntOverflow mbusValueVolumeOverflow = null;
            if (this.ExistsValue(energyId_))
            {
                mbusValue = GetValue(energyId_, true);
                mbusValueVolumeOverflow = mbusValue as MbusValueIntOverflow;
            }

            if (mbusValueVolumeOverflow != null)
            {
                bool valid = mbusValueVolumeOverflow.Valid;

                double dataValue = mbusValueVolumeOverflow.NumericValue;
                int decimalPlaces = mbusValueVolumeOverflow.DecimalPlaces;
                uint maxValue = mbusValueVolumeOverflow.MaxValue;

                // Litres are scaled by 1000 with no decimals, and m³ passes through unchanged. Any
                // other unit is converted by the device configuration, which may change the value,
                // decimals and maximum through the ref parameters.
                if (measureUnitIn_ == "l")
                {
                    dataValue *= 1000;
                    decimalPlaces = 0;
                }
                else if (measureUnitIn_ == "m³")
                {
                    // do nothing
                }
                else
                {
                    // Will be needed for displaying R_ud32EnergyMWh, kWh, ...
                    DevConfig.UpdateMeasuredValue(ref dataValue, ref decimalPlaces, ref maxValue);
                }

                DataItemConsumptionValueActualR dataItemConsAct = new DataItemConsumptionValueActualR(
                        diChannel_.ItemCollection, dataValue, valid, decimalPlaces, maxValue, category_)
                    { MeasureUnit = measureUnitIn_ };
                diChannel_.Add(dataItemConsAct);
            }
            else if ((mbusValue != null) || isImpChannel)
            {
                if (!isImpChannel)
                {
                    _log.WarnFormat("Value with Id=0x{0:X}={1} is in MemoryAllocation but is no MbusValueIntOverflow",
                        energyId_,
                        typeof(MbusConst.EOBJECT_ID).GetEnumName(energyId_));
                }

                // The placeholder holds value 0 and maximum 0, with three decimals, or none for
                // litres.
                int decimalPlaces = 3;
                if (measureUnitIn_ == "l")
                {
                    decimalPlaces = 0;
                }

                DataItemConsumptionValueActualR dataItemConsAct =
                    new DataItemConsumptionValueActualR(
                        diChannel_.ItemCollection, 0d, isImpChannel, decimalPlaces, 0, category_)
                    { MeasureUnit = measureUnitIn_ };
                diChannel_.Add(dataItemConsAct);
            }
        }

        /// <summary>
        /// Fills the last cut off day consumption value.
        /// </summary>
        /// <param name="measureUnitIn_"></param>
        /// <param name="energyId_">The energy ID of the old M-Bus protocol.</param>
        /// <param name="diChannel_">The data item channel.</param>
        /// <param name="category_">The data item category.</param>
        private void FillWithLastCutOffDayConsumptionValue(string measureUnitIn_, MbusConst.EOBJECT_ID energyId_,
            DataItemsChannel diChannel_, DataItemCategory category_)
        {
            // Follows the same branches and unit handling as FillWithActualConsumptionValue, but
            // for the value stored at the last cut-off day.
            MbusValue mbusValue = null;
            bool isImpChannel = DataItemsChannel.IsImp(diChannel_.Channel);

            MbusValueIntOverflow mbusValueVolumeOverflow = null;
            if (this.ExistsValue(energyId_))
            {
                mbusValue = GetValue(energyId_, true);
                mbusValueVolumeOverflow = mbusValue as MbusValueIntOverflow;
            }

            if (mbusValueVolumeOverflow != null)
            {
                bool valid = mbusValueVolumeOverflow.Valid;

                double dataValue = mbusValueVolumeOverflow.NumericValue;
                int decimalPlaces = mbusValueVolumeOverflow.DecimalPlaces;
                uint maxValue = mbusValueVolumeOverflow.MaxValue;

                if (measureUnitIn_ == "l")
                {
                    // m³ --> Liter
                    dataValue *= 1000;
                    decimalPlaces = 0;
                }
                else if (measureUnitIn_ == "m³")
                {
                    // do nothing
                }
                else
                {
                    // Umrechnung für Anzeige von R_ud32EnergyLastCutOffDayMWh, kWh, ... einstellbar
                    DevConfig.UpdateMeasuredValue(ref dataValue, ref decimalPlaces, ref maxValue);
                }

                DataItemConsumptionValueLastCutOffDayR dataItemConsumptionLastCutOff =
                    new DataItemConsumptionValueLastCutOffDayR(
                        diChannel_.ItemCollection, dataValue, valid, decimalPlaces, maxValue, category_)
                    { MeasureUnit = measureUnitIn_ };
                diChannel_.Add(dataItemConsumptionLastCutOff);
            }
            else if ((mbusValue != null) || isImpChannel)
            {
                if (!isImpChannel)
                {
                    _log.WarnFormat("Value with Id=0x{0:X}={1} is in MemoryAllocation but is no MbusValueIntOverflow",
                        energyId_,
                        typeof(MbusConst.EOBJECT_ID).GetEnumName(energyId_));
                }

                int decimalPlaces = 3;
                if (measureUnitIn_ == "l")
                {
                    decimalPlaces = 0;
                }

                DataItemConsumptionValueLastCutOffDayR dataItemConsumptionLastCutOff =
                    new DataItemConsumptionValueLastCutOffDayR(
                        diChannel_.ItemCollection, 0d, isImpChannel, decimalPlaces, 0, category_)
                    { MeasureUnit = measureUnitIn_ };
                diChannel_.Add(dataItemConsumptionLastCutOff);
            }
        }

        /// <summary>
        /// The configured device unit is used for channels 0 and 1; the impulse channels take their
        /// unit from GetImpMeasureUnit instead.
        /// </summary>
        private string DefaultMeasureUnit
        {
            get { return DevConfig.MeasureUnit; }
        }

        private void UpdateMeasuredValue(ref double dataValue_, ref int decimalPlaces_, ref uint maxValue_)
        {
            this.DevConfig.UpdateMeasuredValue(ref dataValue_, ref decimalPlaces_, ref maxValue_);
        }

        /// <summary>
        /// Each of the four getters reads the primary address of one channel medium, and
        /// GetMBusPrimAddress chooses among them.
        /// </summary>
        private MbusValue GetMBusPrimAddressHeat()
        {
            MbusValue mbusValue = GetValue("R_ui8MBusPrimAddressHeat");
            return mbusValue;
        }
        private MbusValue GetMBusPrimAddressCold()
        {
            MbusValue mbusValue = GetValue("R_ui8MBusPrimAddressCold");
            return mbusValue;
        }
        private MbusValue GetMBusPrimAddressImp1()
        {
            MbusValue mbusValue = GetValue("R_ui8MBusPrimAddressImp1");
            return mbusValue;
        }
        private MbusValue GetMBusPrimAddressImp2()
        {
            MbusValue mbusValue = GetValue("R_ui8MBusPrimAddressImp2");
            return mbusValue;
        }

        /// <summary>
        /// These unit variables are read by GetImpMeasureUnit, where a value of 5 selects litres.
        /// </summary>
        private MbusValue GetVolUnitImp1()
        {
            MbusValue mbusValue = GetValue("R_ui8VolUnit1");
            return mbusValue;
        }
        private MbusValue GetVolUnitImp2()
        {
            MbusValue mbusValue = GetValue("R_ui8VolUnit2");
            return mbusValue;
        }

        /// <summary>
        /// These current counter values feed the impulse meter-reading items in
        /// FillWithChannelMeasureValues.
        /// </summary>
        private MbusValue GetCurrentValueImp1()
        {
            MbusValue mbusValue = GetValue("R_ud32CurrentValueImp1");
            return mbusValue;
        }
        private MbusValue GetCurrentValueImp2()
        {
            MbusValue mbusValue = GetValue("R_ud32CurrentValueImp2");
            return mbusValue;
        }
        private void FillHeatErrorCodeR(DataItemsChannel diChannel_, DataItemCategory category_)
        {
            // The inherited GetIntErrorCode reports validity through its return value and the code
            // through iVal. The item is created and added whether or not the code is valid.
            int iVal;
            // Check for valid value
            bool valid = GetIntErrorCode(out iVal);

            DataItemHeatErrorCodeR dataItemHeatErrorCode =
                DataItemHeatErrorCodeR.Create(diChannel_.ItemCollection, iVal, valid, category_);
            
            diChannel_.Add(dataItemHeatErrorCode);
        }

        /// <summary>
        /// A single static logger serves all instances of the class and is used for the warnings
        /// about unsupported sets and missing or mistyped values.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataGeneratorHeatReadAll));
	}
}
