/*
 * Fills a heat device's data item set after a parameter read. It adds device identification,
 * channel info, common parameters, the device's current date, the cut-off date and security items.
 * Values come from the M-Bus value map by name and from the device configuration. A missing value
 * falls back to a default and is flagged invalid. Display-level and device-configuration steps
 * write keys 3 and 2 into one DataItemDependencies object that the setup bits then receive, so the
 * order of those steps matters.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataItemsChannel;
using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.heat.ReadConvertors
{
    internal class DataGeneratorHeatReadParamData : DataGeneratorHeatReadAll
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataGeneratorHeatReadParamData));

        public DataGeneratorHeatReadParamData(DeviceMemory deviceMemory_, MbusValuesMap valuesMap_, bool doUpdateTypeAttrs_) : base(deviceMemory_, valuesMap_)
        {
        }

        public override void Fill(DataItemsSet dataItems_)
        {
            // The memory allocation comes from the device configuration and is set before any fill
            // step runs, including when the set turns out not to be a heat set.
            var memoryAllocation = DevMemory.CreateMemoryAllocation(DevConfig);
            SetMemoryAllocation(memoryAllocation);

            var dataItemsHeat = dataItems_ as DeviceDataItemsHeat;
            // Sets that are not heat device sets are logged and left unfilled.
            if (dataItemsHeat == null)
            {
                _log.WarnFormat("DataItemsSet '{0}' ist nicht für heat-Geräte!", dataItems_.Name);
                return;
            }

            // device identification
            FillWithDeviceIdentification(dataItemsHeat, dataItemsHeat.CategoryDeviceIdentification);
            AddChannelsInfo(dataItemsHeat);

            FillWithParameterizedCommon(dataItemsHeat, dataItemsHeat.CategoryCommon);

            FillDiWithDeviceCurrentDate(dataItemsHeat, dataItemsHeat.CategoryCommon, false);

            FillWithParameterizedConsumptionValues(dataItemsHeat, dataItemsHeat.CategoryCutOffDay);

            FillWithDeviceSecurity(dataItemsHeat, dataItemsHeat.CategoryDeviceInformation);

            // Items are updated once, after every fill step has added its items.
            dataItemsHeat.UpdateItems();
        }

        protected virtual void FillWithParameterizedCommon(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            FillCustomerLocationW(dataItemsSet_, category_);

            // One dependencies object is shared by the three steps below and gathers their
            // key/value entries.
            var itemDependencies = new DataItemDependencies();

            // Display levels and device configuration must run before device setup, because they
            // add keys 3 and 2 before the setup bits create their children from the dependencies.
            SetupDisplayLevels(dataItemsSet_, category_, itemDependencies);

            SetupDeviceConfiguration(dataItemsSet_, category_, itemDependencies);

            SetupDeviceSetup(dataItemsSet_, category_, itemDependencies);
        }

        private void SetupDeviceConfiguration(DataItemsSet dataItemsSet_, DataItemCategory category_,
                                              DataItemDependencies itemDependencies_)
        {
            // The Joule flag stays 0 when the configuration is invalid, and 1 only when the valid
            // configuration shows Joule as the display unit.
            int displayJouleDevice = 0;
            if (DevConfig.IsDevConfigValid)
            {
                displayJouleDevice = DevConfig.IsDisplayUnitJoule ? 1 : 0;
            }
            itemDependencies_.Add(2, displayJouleDevice);

            // DataItemDeviceConfigurationBits container
            DataItemContainerInteger diDevConfigBits = new DataItemDeviceConfigurationBitsIR(dataItemsSet_,
                DevConfig.DevConfigBits,DevConfig.IsDevConfigValid, category_);
            dataItemsSet_.Add(diDevConfigBits);
            // The configuration bits create their children without dependencies.
            diDevConfigBits.CreateChildren(null);
        }

        /// <summary>
        /// if a solar device - DataItemHeatGlycolMixRatio
        /// </summary>
        private void SetupDeviceSetup(DataItemsSet dataItemsSet_, DataItemCategory category_,
                                              DataItemDependencies itemDependencies_)
        {
            // DataItemDeviceSetupBits container
            DataItemDeviceSetupBitsIW diDevSetupBits = new DataItemDeviceSetupBitsIW(dataItemsSet_,
                DevConfig.DeviceSetupBits, DevConfig.IsDevSetupValid, category_);
            // The shared dependencies are attached to the set only if it has none yet. An existing
            // object is kept, and the entries added here then reach only the setup bits' children.
            if (dataItemsSet_.DataItemDependencies == null)
            {
                dataItemsSet_.DataItemDependencies = itemDependencies_;
            }
            dataItemsSet_.Add(diDevSetupBits);

            diDevSetupBits.CreateChildren(itemDependencies_);

            FillMeasurementUnitScale(dataItemsSet_, diDevSetupBits);

            FillGlycolMixRatio(dataItemsSet_, category_);
        }

        private static void FillMeasurementUnitScale(DataItemsSet dataItemsSet_, DataItemDeviceSetupBitsIW bitsContainer_)
        {
            // One of the two measurement-unit bit items found in the setup container is also added
            // directly to the set.
            DataItemValueBase dataItemValueBase = bitsContainer_.FindAnyOf<DataItemValueBase>(EDataItem.HeatEnergyMeasurementUnitBitM3, EDataItem.HeatEnergyMeasurementUnitBit100M3);
            dataItemsSet_.Add(dataItemValueBase);
        }

        private void FillGlycolMixRatio(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // The glycol ratio item exists only for solar devices with valid setup data.
            if (DevConfig.IsDevSetupValid && DevConfig.IsSolarDevice)
            {
                var valid = false;
                // Defaults to 25 and invalid when the solar ratio value is absent from the map.
                var value = 25;
                MbusValue diActualDateTimeValue = GetValue("R_ud8SolRatio");
                if (diActualDateTimeValue != null)
                {
                    value = (int)diActualDateTimeValue.DataValue;
                    valid = diActualDateTimeValue.Valid;
                }

                var diGlycolMixRatio = new DataItemHeatGlycolMixRatio(dataItemsSet_, value, valid, category_);
                dataItemsSet_.Add(diGlycolMixRatio);
            }
        }

        private void FillWithParameterizedConsumptionValues(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // The cut-off date defaults to today's date and stays invalid unless a date-time value
            // is read.
            TaldetecDateOnly cutoffDate = new TaldetecDateOnly(System.DateTime.Today, TaldetecDateTime.EPartsIncluded.DatePart);
            var valid = false;

            // The cast also turns a value that is not a date-time into null, which keeps the
            // default.
            var actualCutoffDate = GetActualCutoffDate() as MbusValueDateTimeBase;
            if (actualCutoffDate != null)
            {
                cutoffDate = new TaldetecDateOnly(actualCutoffDate.ValueDateTime);
                valid = actualCutoffDate.Valid;
            }

            var actualCutoffDateHeatW = new DataItemActualCutoffDateHeatW(dataItemsSet_, cutoffDate, valid,
                category_);
            dataItemsSet_.Add(actualCutoffDateHeatW);
        }

        private void SetupDisplayLevels(DataItemsSet dataItemsSet_, DataItemCategory category_, DataItemDependencies itemDependencies_)
        {
            bool valid = false;
            // A missing mask parameter gives -1 and invalid.
            int maskPara = -1;
            var maskValue = GetValue("R_ui16DispLevelMaskPara");
            if(maskValue != null)
            {
                maskPara = (int)maskValue.DataValue;
                valid = maskValue.Valid;
            }

            DataItemHeatDisplayLevelsBitsIW diDisplayLevelsBits = new DataItemHeatDisplayLevelsBitsIW(dataItemsSet_, maskPara, valid, category_);
            dataItemsSet_.Add(diDisplayLevelsBits);
            diDisplayLevelsBits.CreateChildren(null);

            // Example: starting from 0x020F, a heat-com device adds 16 and an activated channel 1
            // of medium Energy adds 32, giving 0x023F.
            int enabledMask = 0x020F; // display default
            UpdateEnabledMaskConnections(dataItemsSet_, ref enabledMask);
            UpdateEnabledMaskFromChannel(dataItemsSet_, EDataItem.HeatChannel1, ref enabledMask);
            UpdateEnabledMaskFromChannel(dataItemsSet_, EDataItem.HeatChannel2, ref enabledMask);
            UpdateEnabledMaskFromChannel(dataItemsSet_, EDataItem.HeatChannel3, ref enabledMask);
            UpdateEnabledMaskFromChannel(dataItemsSet_, EDataItem.HeatChannel4, ref enabledMask);
            itemDependencies_.Add(3, enabledMask);

            // The mask item uses the validity of the read mask parameter, not of the computed
            // mask.
            DataItemHeatDisplayLevelsMaskIR diDisplayLevelsMask = new DataItemHeatDisplayLevelsMaskIR(dataItemsSet_, enabledMask, valid, category_);
            dataItemsSet_.Add(diDisplayLevelsMask);

            // Virtual container for displaylevels. It contains display in/out values
            var diDisplayLevelsVirtual = new DataItemHeatDisplayLevelsVirtual(diDisplayLevelsBits, valid, enabledMask, category_);
            dataItemsSet_.Add(diDisplayLevelsVirtual);

            // FallBackDisplay Level
            var dataItemFallBackDisplayValue = diDisplayLevelsBits.Find(EDataItem.HeatDisplayLevelFallbackDispValue);
            if(dataItemFallBackDisplayValue != null)
            {
                dataItemsSet_.Add(dataItemFallBackDisplayValue);
            }
        }

        private void UpdateEnabledMaskConnections(DataItemsSet dataItemsSet_, ref int enabledMask_)
        {
            var deviceHeat = dataItemsSet_ as DeviceDataItemsHeat;
            if(deviceHeat == null)
            {
                return;
            }

            AlbatrosIdHeat albatrosId = deviceHeat.GetAlbatrosId();
            // Bit 16 is set only for heat-com devices and only for heat device sets.
            if (albatrosId.IsHeatCom())
            {
                enabledMask_ |= 16;
            }
        }

        private void UpdateEnabledMaskFromChannel(DataItemsSet dataItemsSet_, EDataItem channelNo_, ref int enabledMask_)
        {
            // A channel adds nothing when it is missing, not activated, or has no heat channel id.
            var deviceHeat = dataItemsSet_.FindChannel(channelNo_);
            if(deviceHeat == null)
            {
                return;
            }

            if (!deviceHeat.IsChannelActivated())
            {
                return;
            }

            var heatChannelId = ChannelHelper.GetHeatChannelId(channelNo_);
            if(heatChannelId == EDataItem.Undefined)
            {
                return;
            }

            var heatChannel = dataItemsSet_.Find(heatChannelId) as DataItemHeatChannelBase;
            SetEnabledMaskFromChannel(ref enabledMask_, heatChannel);
        }

        /// <summary>
        /// Sets one medium bit per channel: 32 Energy, 64 Liquid, 128 Power, 256 Consumption. Other
        /// media and invalid or null channels leave the mask unchanged. OR keeps each bit set once
        /// when several channels share a medium.
        /// </summary>
        private static int SetEnabledMaskFromChannel(ref int enabledMask_, DataItemHeatChannelBase channel_)
        {
            if ((channel_ != null) && channel_.Valid)
            {
                Enum channelValue = channel_.EnumValue;
                if (channelValue.Equals(DataItemChannelBase.EChannelMedium.Energy))
                {
                    enabledMask_ |= 32;
                }
                else if (channelValue.Equals(DataItemChannelBase.EChannelMedium.Liquid))
                {
                    enabledMask_ |= 64;
                }
                else if (channelValue.Equals(DataItemChannelBase.EChannelMedium.Power))
                {
                    enabledMask_ |= 128;
                }
                else if (channelValue.Equals(DataItemChannelBase.EChannelMedium.Consumption))
                {
                    enabledMask_ |= 256;
                }
            }

            return enabledMask_;
        }

        protected override void FillUserPasswordIW(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Password defaults to -1 and invalid when no user password value was read. Unlike the
            // other fills, this item is built on the set's item collection rather than on the set.
            var valid = false;
            int value = -1;
            MbusValue diActualDateTimeValue = GetUserPwd();
            if (diActualDateTimeValue != null)
            {
                value = (int)diActualDateTimeValue.DataValue;
                valid = diActualDateTimeValue.Valid;
            }

            var diUserPasswordIw = new DataItemHeatUserPasswordIW(dataItemsSet_.ItemCollection, value, valid, category_);
            dataItemsSet_.Add(diUserPasswordIw);
        }

        protected override void FillUserIdW(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            var valid = false;
            // The user id defaults to -1 and invalid. The item is also built on the item
            // collection and also receives whether the device is heat-com.
            int value = -1;
            MbusValue diActualDateTimeValue = GetUserId();
            if (diActualDateTimeValue != null)
            {
                value = (int)diActualDateTimeValue.DataValue;
                valid = diActualDateTimeValue.Valid;
            }

            var diUserId = new DataItemHeatUserIdW(dataItemsSet_.ItemCollection, value, valid, IsHeatCom(),
                category_);
            dataItemsSet_.Add(diUserId);
        }
    }
}
