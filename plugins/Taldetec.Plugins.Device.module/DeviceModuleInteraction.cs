/*
 * Base for module read and write interactions. The constructor binds the interaction to plugin 6
 * and to a device memory. Once the device id is known, a name mapper for its family is installed
 * in that memory, and secondary selection accepts only the media that suit that family. Write runs
 * call InitializeWrite, which sends the init telegrams and then asks the subclass for a write
 * convertor. CheckDeviceNameAndPassword and SendInitBlockTelegrams are helpers for subclasses.
 */
using System;
using System.Threading;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Mbus.ValuesSpecialFunctions;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.module.Memory;
using Taldetec.Plugins.Device.module.ReadConvertors;
using Taldetec.Plugins.Device.module.Write;
using Taldetec.Plugins.Device.module.WriteConvertors;

namespace Taldetec.Plugins.Device.module
{
	public abstract class DeviceModuleInteraction : DeviceInteractionBase, IWriteInitModule
	{
		/// <summary>
		/// Gives null when the base id is not an AlbatrosIdModule; ids built through GetAlbatrosId
		/// below are of that type.
		/// </summary>
		protected AlbatrosIdModule DevAlbatrosIdModule
		{
			get
			{
				return base.DevAlbatrosId as AlbatrosIdModule;
			}
		}

		protected DeviceModuleInteraction(EAction actionId_, InteractionData interaction_) : base(6, actionId_, interaction_.DeviceSession, interaction_.StateData, interaction_.Protocol, interaction_.ActionNotification)
		{
			// Without memory in the interaction data, the shared DeviceMemoryModule instance from
			// DeviceMemoryS is used.
			DeviceMemory deviceMemory = interaction_.DeviceMemory;
			if (deviceMemory == null)
			{
				deviceMemory = DeviceMemoryS<DeviceMemoryModule>.GetInst();
			}
			base.InitInstance(deviceMemory, interaction_.UserName, interaction_.UserPassword);
		}

		protected override AlbatrosId GetAlbatrosId(ulong albatrosIdNum_)
		{
			return new AlbatrosIdModule(albatrosIdNum_);
		}

		/// <summary>
		/// The base call must run first, so the family checks read the new id. If the family is
		/// none of the three, the existing NameMapper stays in place.
		/// </summary>
		protected override void SetDeviceAlbatrosId(AlbatrosId albatrosId_)
		{
			base.SetDeviceAlbatrosId(albatrosId_);
			if (this.DevAlbatrosIdModule.IsModuleHeat())
			{
				base.DevMemory.NameMapper = new NameMapperModuleHeat(base.DevMemory);
				return;
			}
			if (this.DevAlbatrosIdModule.IsModuleWaterAMS())
			{
				base.DevMemory.NameMapper = new NameMapperModuleWaterAMS(base.DevMemory);
				return;
			}
			if (this.DevAlbatrosIdModule.IsModuleWaterMO())
			{
				base.DevMemory.NameMapper = new NameMapperModuleWaterMO(base.DevMemory);
			}
		}

		/// <summary>
		/// The medium value 255 is accepted before the null check, so it passes even when no module
		/// id is set. An id of an unknown family accepts no other medium.
		/// </summary>
		protected override bool CheckMediumForSecondarySelection(byte medium_)
		{
			if (medium_ == 255)
			{
				return true;
			}
			if (this.DevAlbatrosIdModule == null)
			{
				return false;
			}
			bool result = false;
			if (this.DevAlbatrosIdModule.IsModuleWater())
			{
				result = this.CheckMediumForSecondarySelectionModuleWater(medium_);
			}
			else if (this.DevAlbatrosIdModule.IsModuleHeat())
			{
				result = this.CheckMediumForSecondarySelectionModuleHeat(medium_);
			}
			return result;
		}

		private bool CheckMediumForSecondarySelectionModuleWater(byte medium_)
		{
			if (medium_ == 255)
			{
				return true;
			}
			// The helper is called with EMedium.other as a fallback for bytes that are not defined
			// in the enum. Such bytes are then rejected here.
			EMedium enumValue = medium_.GetEnumValue(EMedium.other, true);
			return enumValue == EMedium.cold || enumValue == EMedium.domesticHot;
		}

		private bool CheckMediumForSecondarySelectionModuleHeat(byte medium_)
		{
			if (medium_ == 255)
			{
				return true;
			}
			EMedium enumValue = medium_.GetEnumValue(EMedium.other, true);
			// Heat modules accept eight media, among them cold and domesticHot, the two that water
			// modules also accept.
			return enumValue == EMedium.heat || enumValue == EMedium.heatCooling || enumValue == EMedium.coolingLoad || enumValue == EMedium.domesticHot || enumValue == EMedium.coolingInflow || enumValue == EMedium.cold || enumValue == EMedium.inside || enumValue == EMedium.outside;
		}

		/// <summary>
		/// The config gets null input data; the values come from device memory and the M-Bus value
		/// map.
		/// </summary>
		protected override DeviceConfigurationBase CreateNewDeviceConfiguration(DeviceMemory devMem_, MbusValuesMap valuesMapMBus_)
		{
			return new DeviceConfigurationModule(devMem_, valuesMapMBus_, null);
		}

		/// <summary>
		/// The plugin id is set before the generator fills the set, so the event carries a complete
		/// identification. A null set raises no event.
		/// </summary>
		protected override void IdentificationReady(DeviceDataItemsSet dataItems_)
		{
			if (dataItems_ == null)
			{
				return;
			}
			dataItems_.PluginId = base.DeviceId;
			DataGeneratorModuleReadIdent dataGeneratorModuleReadIdent = new DataGeneratorModuleReadIdent(base.DevMemory, base.ValuesMapMBus);
			dataGeneratorModuleReadIdent.Fill(dataItems_);
			DataItemsSetIdentEventArgs identityData = new DataItemsSetIdentEventArgs(dataItems_);
			base.InvokeOnDataReceived(identityData);
		}

		/// <summary>
		/// On DefDataOk, dataConvertor_ gets GenerateData's result, which is null unless a subclass
		/// overrides it. On any other condition it is left unchanged. Either way, answer_ holds the
		/// condition for the caller.
		/// </summary>
		public bool InitializeWrite(ref DataConvertorModuleWriteBase dataConvertor_, ref Condition answer_)
		{
			answer_ = base.DoInitializeWrite(DeviceInteractionBase.EInitFlags.ElectronicNameplate | DeviceInteractionBase.EInitFlags.UserData72);
			if (answer_ == MbusCondition.DefDataOk)
			{
				dataConvertor_ = this.GenerateData();
			}
			return answer_ == MbusCondition.DefDataOk;
		}

		protected virtual DataConvertorModuleWriteBase GenerateData()
		{
			return null;
		}

		/// <summary>
		/// The user id is looked up as userId2Encoded first, with userIdEncoded as the fallback. If
		/// either the id or the password item is missing, the result is false. Both decoded strings
		/// must equal the calculator's credentials exactly, case included.
		/// </summary>
		protected bool CheckDeviceNameAndPassword(DataItemsSet readData_)
		{
			string userName = base.PwdCalculator.UserName;
			string userPassword = base.PwdCalculator.UserPassword;
			DataItemUserIdBase dataItemUserIdBase = readData_.Find<DataItemUserIdBase>(EDataItem.userId2Encoded, false);
			if (dataItemUserIdBase == null)
			{
				dataItemUserIdBase = readData_.Find<DataItemUserIdBase>(EDataItem.userIdEncoded, false);
			}
			DataItemUserPasswordBase dataItemUserPasswordBase = readData_.Find<DataItemUserPasswordBase>(EDataItem.userPwdEncoded, false);
			if (dataItemUserIdBase == null || dataItemUserPasswordBase == null)
			{
				return false;
			}
			string anotherUserName = Convertor.DecodeUser((ushort)dataItemUserIdBase.ItemValue);
			string anotherUserPwd = Convertor.DecodeUser((ushort)dataItemUserPasswordBase.ItemValue);
			bool flag = userName.Equals(anotherUserName);
			bool flag2 = userPassword.Equals(anotherUserPwd);
			return flag && flag2;
		}

		/// <summary>
		/// Each step runs only when the previous one returned DefDataOk, so the result is the first
		/// failing condition or DefDataOk. Thread.Sleep(0) yields the rest of the time slice before
		/// the break check.
		/// </summary>
		protected Condition SendInitBlockTelegrams()
		{
			Condition condition = base.DoSendInitTelegrams(DeviceInteractionBase.EInitFlags.Application2 | DeviceInteractionBase.EInitFlags.OverallCounters);
			if (condition == MbusCondition.DefDataOk)
			{
				condition = base.SND_UD_SD_AppSelectTemp(EMemoryBlock.MemoryEnd, 10);
				if (condition == MbusCondition.DefDataOk)
				{
					Thread.Sleep(0);
					base.DoBreakCheck();
				}
			}
			return condition;
		}
	}
}
