/*
 * Collects the data items of one module device into categories and answers lookups per logical
 * device. The constructor registers the fixed categories. Each Add call marks invalid items as
 * undefined and records the medium of valid channel-count items, which also adds the channel
 * category once and drives CountLogicalDevices. Find with a logical device number sends most ids
 * through GetDataItemFromLogicalDevice, which picks a channel container, while device numbers of 0
 * and below and water modules use the plain lookup. Validate clears write and error state, checks
 * every value item, then runs the owner, cut-off date and walk-by checks, which can flag items as
 * erroneous.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device.Data.Categories;
using Taldetec.Plugins.Device.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.Data.DataItemsChannel;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

namespace Taldetec.Plugins.Device.module.Data {
	/// <summary>
	/// Holds device data items.
	/// </summary>
	public class DeviceDataItemsModule : DeviceDataItems {
		private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceDataItemsModule));

		/// <summary>
		/// Each category is created once per instance and registered in the constructor, whether
		/// the field is public or private.
		/// </summary>
		public readonly DataItemCategory CategoryRadioSettings = new CategoryRadioSettings();
		private readonly DataItemCategory CategoryHeatingDeviceValues = new CategoryHeatingDeviceValues();
		public readonly DataItemCategory CategoryDeviceInfo = new CategoryDeviceInfo();
		public readonly DataItemCategory CategoryConsumptionValuesAn = new CategoryConsumptionValuesAn();
		private readonly DataItemCategory CategoryActualValues = new CategoryActualValues();
		public readonly DataItemCategory CategoryStatisticValues = new CategoryStatisticValues();
		public readonly DataItemCategory CategoryWalkByInfo = new CategoryWalkByInfo();
		public readonly DataItemCategory CategoryWirelessInfo = new CategoryWirelessInfo();
		public readonly DataItemCategory CategoryDataForModuleMeter = new CategoryDataForModuleMeter();

		/// <summary>
		/// Stays null until the first valid channel-count item arrives through Add;
		/// AddCategoryChannel then creates and registers it exactly once.
		/// </summary>
		public DataItemCategory CategoryChannelData = null;

		public override string TranslatedName { get { return "module device data"; } }

		/// <summary>
		/// Counts the distinct channel media collected by Add, and reports 1 when none are
		/// collected. E.g. NoOfDevCh0 and NoOfDevCh2 with different media give 2; with the same
		/// medium they give 1.
		/// </summary>
		public override int CountLogicalDevices {
			get {
				int ret = _logicalChannelIds.Count;
				if (ret < 0) {
					_log.Warn("No channels defined!");
					ret = base.CountLogicalDevices;
				}

				if (ret > 0) {
					return ret;
				}

				return 1; // At least one
			}
		}

		/// <summary>
		/// Null when AlbatrosId is not an AlbatrosIdModule, and then each of the Is* properties
		/// below reports false.
		/// </summary>
		public AlbatrosIdModule AlbatrosIdSpecific { get { return AlbatrosId as AlbatrosIdModule; } }

		public bool IsModuleHeat { get { return AlbatrosIdSpecific != null ? AlbatrosIdSpecific.IsModuleHeat() : false; } }

		public bool IsModuleWater { get { return AlbatrosIdSpecific != null ? AlbatrosIdSpecific.IsModuleWater() : false; } }

		public bool IsModuleWaterAMS { get { return AlbatrosIdSpecific != null ? AlbatrosIdSpecific.IsModuleWaterAMS() : false; } }

		public bool IsModuleWaterMO { get { return AlbatrosIdSpecific != null ? AlbatrosIdSpecific.IsModuleWaterMO() : false; } }

		/// <summary>
		/// Holds the distinct media of valid channel-count items in arrival order; AddChannelToList
		/// keeps duplicates out.
		/// </summary>
		private readonly List<DataItemChannelBase.EChannelMedium> _logicalChannelIds = new List<DataItemChannelBase.EChannelMedium>();

		[ExcludeFromCodeCoverage]
		public DeviceDataItemsModule() : this(0) {
		}

		[ExcludeFromCodeCoverage]
		public DeviceDataItemsModule(int deviceId_) : this(6, deviceId_) {
		}

		/// <summary>
		/// Both public constructors end here, so every instance gets a module-specific AlbatrosId
		/// that the Is* properties can test.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private DeviceDataItemsModule(int pluginId_, int deviceId_) : base(pluginId_, deviceId_) {
			AlbatrosId = new AlbatrosIdModule();
			AddCategory(CategoryRadioSettings);
			AddCategory(CategoryHeatingDeviceValues);
			AddCategory(CategoryDeviceInfo);
			AddCategory(CategoryDataForModuleMeter);
			AddCategory(CategoryConsumptionValuesAn);
			AddCategory(CategoryActualValues);
			AddCategory(CategoryStatisticValues);
			AddCategory(CategoryWalkByInfo);
			AddCategory(CategoryWirelessInfo);
		}

		/// <summary>
		/// Adjusts data item category depending on module type:
		/// heat, water ...
		/// </summary>
		/// <param name="albatrosId_"></param>
		public void UpdateCategoryModule(AlbatrosIdModule albatrosId_) {
			if (albatrosId_ == null) {
				return;
			}

			string nameTranslated = string.Empty;
			if (albatrosId_.IsModuleHeat()) {
				nameTranslated = Taldetec.Api.ml.ml_string(107, "Data for logical device");
			} else if (albatrosId_.IsModuleWater()) {
				nameTranslated = Taldetec.Api.ml.ml_string(123, "Data for water meter");
			}

			CategoryDataForModuleMeter.TranslatedName = nameTranslated;
		}

		/// <summary>
		/// Invalid items are still stored, but they are forced to Undefined first. Only valid
		/// channel items on one of the four NoOfDevCh ids whose medium is neither Undefined nor
		/// Reservered feed the channel list. Returns the base result, or -1 for null.
		/// </summary>
		public override int Add(DataItem item_) {
			int ret = -1;
			if (item_ == null) {
				return ret;
			}

			// An item that is already undefined stays undefined even when it is valid.
			bool undefined = item_.Undefined || !item_.Valid;
			item_.Undefined = undefined;

			ret = base.Add(item_);

			if (item_.Valid == false) {
				return ret;
			}

			DataItemChannelBase diHeatChan = item_ as DataItemChannelBase;
			if (diHeatChan == null) {
				return ret;
			}

			bool isValidChannel = !diHeatChan.EnumValue.Equals(DataItemChannelBase.EChannelMedium.Undefined) &&
					!diHeatChan.EnumValue.Equals(DataItemChannelBase.EChannelMedium.Reservered);
			if (isValidChannel) {
				switch (item_.Id) {
					case EDataItem.NoOfDevCh0:
					case EDataItem.NoOfDevCh1:
					case EDataItem.NoOfDevCh2:
					case EDataItem.NoOfDevCh3:
						AddChannelToList(diHeatChan);
						break;
				}
			}

			return ret;
		}

		/// <summary>
		/// Only a medium that is not yet listed adds an entry, so four channels with the same
		/// medium count as one logical device.
		/// </summary>
		private void AddChannelToList(DataItemChannelBase diHeatChan_) {
			var enumValue = (DataItemChannelBase.EChannelMedium)diHeatChan_.EnumValue;
			if (!_logicalChannelIds.Contains(enumValue)) {
				_logicalChannelIds.Add(enumValue);
				AddCategoryChannel();
			}
		}

		private void AddCategoryChannel() {
			if (CategoryChannelData != null) {
				return;
			}

			CategoryChannelData = new CategoryChannelData();
			AddCategory(CategoryChannelData);
		}

		/// <summary>
		/// Do proper initialization
		/// </summary>
		/// <param name="item_"></param>
		public override void InitDeviceItems(DataItem item_) {
			bool handleItem = true;
			if (item_ != null) {
				IDataChannel diChannel = item_ as IDataChannel;
				if (diChannel != null) {
					if (diChannel.ChannelNumber > 0) {
						handleItem = false;
					}
				}
			}

			if (handleItem) {
				base.InitDeviceItems(item_);
			}
		}

		/// <summary>
		/// For each item that must be written and has an owner, the owner found in this container
		/// by id must be the same instance. If the owner is missing or is a different instance, the
		/// item is marked erroneous and ret_ becomes false. Items that are not written or not owned
		/// are skipped.
		/// </summary>
		protected virtual void CheckBitsOwners(ref bool ret_, CancelEventArgs evArgs_) {
			foreach (var item in Items) {
				if (!item.MustBeWritten()) {
					continue;
				}

				var ownedItem = item as DataItemValueBase;
				if (ownedItem == null || ownedItem.Owner == null) {
					continue; // no owned item
				}

				var ownerInContainer = Find(ownedItem.Owner.Id);
				if (ownerInContainer == null) {
					ownedItem.MarkErroneous("Bit inserted in container has no bits owner");
					ret_ = false;
					continue;
				}

				if (ownerInContainer != ownedItem.Owner) {
					ownedItem.MarkErroneous("Bits owner is not the same as inserted in the container.");
					ret_ = false;
				}
			}
		}

		/// <summary>
		/// Acts only for walk-by-only radio systems. When the water module's cut-off date holds its
		/// special value and the monthly walk-by bit is not set, both the walk-by bit and the
		/// cut-off date are marked erroneous, each with its own message, and ret_ becomes false.
		/// For non-water modules diCutoffDate stays null, so nothing is flagged.
		/// </summary>
		private void CheckCutOffDateDependency(ref bool ret_, CancelEventArgs evArgs_) {
			var bitsRfRadioSystem = Find(EDataItem.RFConfiguration, EDataItem.RFRadioSystem) as DataItemBitsRFRadioSystem;
			DataItemModuleCutoffDateW diCutoffDate = null;
			if (IsModuleWater) {
				diCutoffDate = Find(EDataItem.ModuleCutoffDateW) as DataItemModuleCutoffDateW;
			}

			var diMonthlyWalkByMode = GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;
			if (bitsRfRadioSystem != null && bitsRfRadioSystem.IsRadioSystemWalkByOnly) {
				if (diCutoffDate != null && diCutoffDate.ItemValue.IsSpecialValue) {
					if (diMonthlyWalkByMode != null && !diMonthlyWalkByMode.IsSet) {
						string txt = ml.ml_string(4023, "Yearly mode is not allowed when cut off date is not set");
						diMonthlyWalkByMode.MarkErroneous(txt);
						ret_ = false;
					}
				}

				if (diMonthlyWalkByMode != null && !diMonthlyWalkByMode.IsSet) {
					if (diCutoffDate != null && diCutoffDate.ItemValue.IsSpecialValue) {
						string txt = ml.ml_string(4024, "It is not allowed to clear cut off date in Walkby yearly mode");
						diCutoffDate.MarkErroneous(txt);
						ret_ = false;
					}
				}
			}
		}

		/// <summary>
		/// Rounds halves away from zero before formatting in the UI culture, e.g. 1.125 becomes
		/// 1.13, shown as "1,13" under a comma-decimal culture.
		/// </summary>
		protected string Convert2String(double value_) {
			value_ = Math.Round(value_, 2, MidpointRounding.AwayFromZero);
			return value_.ToString(CultureInfo.CurrentUICulture);
		}
		
		/// <summary>
		/// Without an RF radio system item the check fails outright. For walk-by-only systems,
		/// whichever preceding-days item FindAnyOf returns is validated again if it must be
		/// written, and a failed validation sets ret_ false.
		/// </summary>
		private void CheckWalkByDelayDays(ref bool ret_, CancelEventArgs evArgs_) {
			var bitsRfRadioSystem = Find(EDataItem.RFConfiguration, EDataItem.RFRadioSystem) as DataItemBitsRFRadioSystem;
			if (bitsRfRadioSystem != null) {
				if (bitsRfRadioSystem.IsRadioSystemWalkByOnly) {
					var diDelayData = FindAnyOf(EDataItem.ModuleWalkByPreceedingDaysLtP,
							EDataItem.ModuleWalkByPreceedingDaysC) as DataItemValueBase;
					if (diDelayData != null) {
						if (diDelayData.MustBeWritten()) {
							if (!ValidateSingleItem(evArgs_, diDelayData)) {
								ret_ = false;
							}
						}
					}
				}
			} else {
				ret_ = false; // No bitsRfRadioSystem ?!
			}
		}

		/// <summary>
		/// Clearing write state and erroneous marks first makes the result reflect this run only.
		/// Each value item is validated with its own CancelEventArgs. A cancel from any item
		/// returns false at once and skips the cross-item checks; otherwise the three checks run in
		/// order and each can only turn ret to false.
		/// </summary>
		public override bool Validate(CancelEventArgs evArgs_) {
			bool ret = true;

			ClearWriteStateOfAllItems();
			ClearErroneus();

			foreach (var item in Items) {
				var diValue = item as DataItemValueBase;
				if (diValue == null) {
					continue;
				}

				var ce = new CancelEventArgs();
				ValidateSingleItem(ce, diValue);
				if (ce.Cancel) {
					return false;
				}
			}

			CheckBitsOwners(ref ret, evArgs_);

			CheckCutOffDateDependency(ref ret, evArgs_);

			CheckWalkByDelayDays(ref ret, evArgs_);

			return ret;
		}

		/// <summary>
		/// The new set has the same plugin and device ids and is only filled when initFill_ is set.
		/// </summary>
		public override DataItemsSet CreateCompatibleSet(bool initFill_) {
			DeviceDataItems ret = new DeviceDataItemsModule(PluginId, DeviceId);
			if (initFill_) {
				ret = FillCompatibleSet(ret) as DeviceDataItems;
			}

			return ret;
		}

		/// <summary>
		/// Module has different data items depending on
		/// logicalDevNum_. logicalDevNum_ &lt;= 0 (or a water module) uses
		/// the standard data whereas higher numbers use the channel data.
		/// </summary>
		/// <param name="id_"></param>
		/// <param name="logicalDevNum_"></param>
		/// <returns></returns>
		public override DataItem Find(EDataItem id_, int logicalDevNum_) {
			// E.g. Find(SerialNumber, 1) reads the channel container on a heat module but the
			// standard data on a water module.
			if (logicalDevNum_ <= 0 || IsModuleWater) { // Since there are no channels in water we use standard data from Find(id_)
				return Find(id_);
			}

			DataItem diRet;
			switch (id_) {
				// These ids are read from the channel container selected by the logical device
				// number.
				case EDataItem.SerialNumber:
				case EDataItem.LogicalDeviceNumber:
				case EDataItem.OperatingMode:
				case EDataItem.LogicalDeviceMedium:
				case EDataItem.DeviceType:
				case EDataItem.DeviceVersion:
				case EDataItem.ManufacturerId:
				case EDataItem.AccessNumber:
				case EDataItem.DeviceClock:
				case EDataItem.DeviceDate:
				case EDataItem.ErrorCode:
				case EDataItem.ErrorDate:
				case EDataItem.OperatingHours:
				case EDataItem.ErrorHours:
				case EDataItem.BatteryLifetime:
				case EDataItem.AccEnergy:
				case EDataItem.AccVolume:
				case EDataItem.AccEnergyCutoffDate:
				case EDataItem.AccVolumeCutoffDate:
				case EDataItem.AccEnergyPreviousYear:
				case EDataItem.AccVolumePreviousYear:
				case EDataItem.CutoffDate:
				case EDataItem.CutoffDatePreviousYear:
				case EDataItem.MonthlyEnergy:
				case EDataItem.MonthlyVolume:
				case EDataItem.MonthlyDate:
				case EDataItem.HalfMonthlyEnergy:
				case EDataItem.HalfMonthlyVolume:
				case EDataItem.HalfMonthlyDate:
				case EDataItem.StorageInterval:
				case EDataItem.StorageDepth:
				case EDataItem.TariffRegister1:
				case EDataItem.TariffRegister2:
				case EDataItem.DueDate:
				case EDataItem.StopDateOfBilling:
				case EDataItem.ModuleWalkByPreceedingDaysLtP:
				case EDataItem.ModuleWalkbyThersholdDay:
				case EDataItem.ModuleWalkbyThersholdHour:
				case EDataItem.ModuleFirmwareVersion:
				case EDataItem.ModuleHardwareVersion:
				case EDataItem.ModuleSerialNumber:
				case EDataItem.CurrentEnergy:
				case EDataItem.CurrentFlowTemperature:
				case EDataItem.CurrentReturnTemperature:
				case EDataItem.WirelessDeviceAddress:
				case EDataItem.StatisticChannelValue:
				case EDataItem.RecordedPeak:
					diRet = GetDataItemFromLogicalDevice(id_, logicalDevNum_);
					break;

				// Max values fall back to logical device 0 when the number is not below the
				// channel count; e.g. with two channels collected, device 2 reads device 0's
				// value.
				case EDataItem.MaxPower:
				case EDataItem.MaxFlow:
				case EDataItem.MaxFlowTemperature:
					if (logicalDevNum_ < _logicalChannelIds.Count) {
						diRet = GetDataItemFromLogicalDevice(id_, logicalDevNum_);
					} else {
						diRet = GetDataItemFromLogicalDevice(id_, 0);
					}
					break;

				// If the channel has no such item, devices above 1 try VolumeOfDevCh1 in the same
				// channel container instead.
				case EDataItem.CurrentVolume:
				case EDataItem.CurrentVolumeTariff:
					diRet = GetDataItemFromLogicalDevice(id_, logicalDevNum_);

					if ((diRet == null) && (logicalDevNum_ > 1)) {
						diRet = GetDataItemFromLogicalDevice(EDataItem.VolumeOfDevCh1, logicalDevNum_);
					}
					break;

				case EDataItem.InstallationDate:
				case EDataItem.ActivationDate:
				case EDataItem.ParameterSet:
				case EDataItem.ParameterSetVersion:
				case EDataItem.ModuleCutoffDateW:
				case EDataItem.ModuleInstallationDate:
				case EDataItem.ModuleRadioMode:
				case EDataItem.ModuleRadioInterval:
				case EDataItem.ActualPower:
				case EDataItem.ActualFlow:
				case EDataItem.ActualTemperatureDifference:
				case EDataItem.ActualFlowTemperature:
				case EDataItem.ActualReturnTemperature:
				case EDataItem.ActualDateTime:
				case EDataItem.WirelessInterval:
				case EDataItem.WirelessMode:
				case EDataItem.WalkByStartDate:
				case EDataItem.WalkByEndDate:
				case EDataItem.WalkByStartHour:
				case EDataItem.WalkByEndHour:
				case EDataItem.WalkByWeekdays:
				case EDataItem.WalkByMonths:
				case EDataItem.WalkByTransmissionCount:
				case EDataItem.StatisticValue00:
				case EDataItem.StatisticValue01:
				case EDataItem.StatisticValue02:
				case EDataItem.StatisticValue03:
				case EDataItem.StatisticValue04:
				case EDataItem.StatisticValue05:
				case EDataItem.StatisticValue06:
				case EDataItem.StatisticValue07:
				case EDataItem.StatisticValue08:
				case EDataItem.StatisticValue09:
				case EDataItem.StatisticValue10:
				case EDataItem.StatisticValue11:
				case EDataItem.StatisticValue12:
				case EDataItem.WirelessRssi:
				case EDataItem.WirelessTelegramCount:
				case EDataItem.WirelessLastTelegramDate:
				case EDataItem.WirelessFrequency:
				case EDataItem.WirelessTransmissionMode:
				case EDataItem.AvgVolumeFlow:
				case EDataItem.CurrentVolumeFlow:
				case EDataItem.MaxVolumeFlow:
				case EDataItem.MaximumHeatBuildingMonthly_0x404:
				case EDataItem.MaximumHeatBuildingYearly:
				case EDataItem.MaximumHeatBuildingDate:
				case EDataItem.ChannelUnitCh0:
				case EDataItem.ChannelUnitCh1:
				case EDataItem.ChannelUnitCh2:
				case EDataItem.DeviceConfigurationFlags:
					// No channel data
					diRet = Find(id_);
					break;

				case EDataItem.Status:
				case EDataItem.RFTransmissionMode:
				case EDataItem.ModuleWalkByPreceedingDaysC:
				case EDataItem.TempSensorConfiguration:
					diRet = Find(id_);
					break;

				// Any id not listed above is logged and throws, so new ids must be placed in one
				// of the groups.
				default:
					_log.FatalFormat("Unsupported id=0x{0:X}={0} ({1})!", id_, id_.GetName(true), null);
					throw new ArgumentOutOfRangeException("id_");
			}
			return diRet;
		}

		/// <summary>
		/// Maps logical device 0 to NoOfDevCh2, 1 to NoOfDevCh3 and 2 to NoOfDevCh0, then looks up
		/// the id inside that container. Negative numbers use the plain lookup. Returns null after
		/// logging when no channel was collected, and numbers above 2 throw.
		/// </summary>
		private DataItem GetDataItemFromLogicalDevice(EDataItem id_, int logicalDevNum_) {
			if (logicalDevNum_ < 0) {
				return Find(id_);
			}

			if (!(_logicalChannelIds.Count > 0)) {
				_log.ErrorFormat("No channel data available! id=0x{0:X}={0} ({1}), {2}, {3}!", id_, id_.GetName(), logicalDevNum_, _logicalChannelIds.Count);
				return null;
			}

			DataItem diRet = null;
			switch (logicalDevNum_) {
				case 0:
					diRet = Find(EDataItem.NoOfDevCh2, id_);
					break;
				case 1:
					diRet = Find(EDataItem.NoOfDevCh3, id_);
					break;
				case 2:
					diRet = Find(EDataItem.NoOfDevCh0, id_);
					break;
				default:
					_log.FatalFormat("Unsupported channel id=0x{0:X}={0} ({1})!", id_, id_.GetName(), null);
					throw new ArgumentOutOfRangeException();
			}

			return diRet;
		}
	}
}
