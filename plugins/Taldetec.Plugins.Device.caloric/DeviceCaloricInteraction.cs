/*
 * Caloric-specific part of a device interaction. The constructor binds it to the caloric plugin id
 * and its device memory. The overrides supply caloric ids, caloric configuration, medium filtering
 * and identification handling to the base interaction flow. InitializeWrite gates write
 * preparation on a prior good answer and hands back a caloric write convertor.
 */
namespace Taldetec.Plugins.Device.caloric
{
	using System;
	using Api.Threading;
	using Api.Extensions;
	using Api.Data;
	using Api.Data.DataItems;
	using Api.Data.Device;
	using Api.Mbus;
	using Api.Mbus.Interaction;
	using Plugins.Device.Data;
	using Plugins.Device.Interaction;
	using Plugins.Device.Memory;
	using Plugins.Device.caloric.Memory;
	using Plugins.Device.caloric.ReadConvertors;
	using Plugins.Device.caloric.WriteConvertors;

	public abstract partial class DeviceCaloricInteraction
		: DeviceInteractionBase, Write.IWriteInitCaloric
	{
		#region Constructors

		protected DeviceCaloricInteraction(Api.Threading.EAction actionId_, InteractionData interaction_)
			: base(Api.Plugins.PluginIds.DEVICE_CALORIC, actionId_, interaction_.DeviceSession, interaction_.StateData, interaction_.Protocol, interaction_.ActionNotification)
		{
			// When the interaction carries no device memory, the shared DeviceMemoryCaloric
			// instance from DeviceMemoryS is used instead.
			DeviceMemory devMem = interaction_.DeviceMemory ?? DeviceMemoryS<DeviceMemoryCaloric>.GetInst();
			
			InitInstance(devMem, interaction_.UserName, interaction_.UserPassword);
		}

		#endregion Constructors

		#region Methods

		#region Overridden

		protected override AlbatrosId GetAlbatrosId(ulong albatrosIdNum_)
		{
			return new AlbatrosIdCaloric(albatrosIdNum_);
		}

		protected override bool CheckMediumForSecondarySelection(byte medium_)
		{
			if (medium_ == 0xFF) // to select by Id only
			{
				return true;
			}

			// Any other medium byte is accepted only if it maps to Cooling.
			EMedium medium = medium_.GetEnumValue(EMedium.Default, true);
			return (medium == EMedium.Cooling);
		}

		protected override DeviceConfigurationBase CreateNewDeviceConfiguration(DeviceMemory devMem_, MbusValuesMap valuesMapMBus_)
		{
			return new DeviceConfigurationCaloric(devMem_, valuesMapMBus_, null);
		}

		protected override void GetCredentialsForWriteRam(out int deviceUsername_, out int devicePassword_)
		{
			deviceUsername_ = (int)UInt16.MaxValue + 1;
			devicePassword_ = (int)UInt16.MaxValue + 1;
		}

		protected override void IdentificationReady(DeviceDataItemsSet dataItems_)
		{
			if (dataItems_ == null)
			{
				return;
			}

			// The items are tagged and filled before the event is raised, so receivers get the
			// complete set; a null set raises no event.
			dataItems_.PluginId = DeviceId;


			DataGeneratorCaloricReadIdent generator = new DataGeneratorCaloricReadIdent(DevMemory, ValuesMapMBus);
			generator.Fill(dataItems_);


			Taldetec.Api.Data.DataItems.DataItemsSetIdentEventArgs identEventArgs = new Taldetec.Api.Data.DataItems.DataItemsSetIdentEventArgs(dataItems_);
			InvokeOnDataReceived(identEventArgs);
		}

		#endregion Overridden

		#region Overloaded

		public override Condition SelectAllRam(bool useAuth_)
		{
			// Forwards to the two-argument overload with true as the second argument.
			return SelectAllRam(useAuth_, true);
		}

		/// <summary>
		/// Fails at once unless answer_ is already DefDataOk. Otherwise answer_ is replaced by the
		/// result of initialization with the algorithm check. dataConvertor_ is set only when that
		/// result is DefDataOk, so on failure the caller keeps its old convertor and sees the
		/// failing condition.
		/// </summary>
		public bool InitializeWrite(ref WriteConvertors.DataConvertorCaloricWriteBase dataConvertor_, ref Condition answer_)
		{
			if (answer_ != MbusCondition.DefDataOk)
			{
				return false;
			}

			answer_ = DoInitializeWrite(DeviceInteractionBase.EInitFlags.CheckAlgorithm);
			if (answer_ == MbusCondition.DefDataOk)
			{
				dataConvertor_ = GenerateData();
				return true;
			}
			return false;
		}

		#endregion Overloaded

		#endregion Methods
	}
}
