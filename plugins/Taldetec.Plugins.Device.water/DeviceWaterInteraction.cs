using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.water.Memory;
using Taldetec.Plugins.Device.water.ReadConvertors;
using Taldetec.Plugins.Device.water.Write;
using Taldetec.Plugins.Device.water.WriteConvertors;

namespace Taldetec.Plugins.Device.water
{
	public abstract partial class DeviceWaterInteraction : DeviceInteractionBase, IWriteInitWater
	{
		// ******************************
		protected DeviceWaterInteraction(EAction actionId_, InteractionData interaction_)
			: base(7, actionId_, interaction_.DeviceSession, interaction_.StateData, interaction_.Protocol,
				   interaction_.ActionNotification)
		{
			// Sonderlocke, weil aufwendig und suboptimal, hier das statische DeviceMemory wenn möglich zu benutzen.
			DeviceMemory deviceMemory = interaction_.DeviceMemory ?? DeviceMemoryS<DeviceMemoryWater>.GetInst();
			// Falls back to the shared static memory when the interaction data carries none.
			InitInstance(deviceMemory, interaction_.UserName, interaction_.UserPassword);

		}

		// ******************************
		/// <summary>
		/// Die zu einer gegebenen Zahl passende AlbatrosId einer geeigneten reduzierten Familie erzeugen. 
		/// Kann von abgeleiteten Klassen überschrieben werden, um die reduzierte Familie ergänzen. Wegen Rückwärtskompatibilität ist aber
		/// der Rückgabetyp noch 'AlbatrosId'
		/// </summary>
		/// <param name="albatrosIdNum_"></param>
		/// <returns></returns>
		protected override AlbatrosId GetAlbatrosId(ulong albatrosIdNum_) { return new AlbatrosIdWater(albatrosIdNum_); }

		// ***********************************
		/// <summary>
		/// 'false', wenn die Sekundär-Auswahl für dieses Medium nicht erlaubt ist.
		/// </summary>
		/// <param name="medium_"></param>
		/// <returns></returns>
		protected override bool CheckMediumForSecondarySelection(byte medium_)
		{
			// 255 is accepted as a wildcard before the enum lookup; any other value must map to
			// water or warm water.
			if (medium_ == 255)
			{
				return true;
			}
			// Unknown byte values map to Other and so are rejected.
			EMedium rfMedium = medium_.GetEnumValue(EMedium.Other, true);
			return rfMedium == EMedium.Water || rfMedium == EMedium.WarmWater;
		}

		protected override DeviceConfigurationBase CreateNewDeviceConfiguration(DeviceMemory devMem_,
			MbusValuesMap valuesMapMBus_) { return new DeviceConfigurationWater(devMem_, valuesMapMBus_, null); }

		protected override void IdentificationReady(DeviceDataItemsSet dataItems_)
		{
			// Nothing is filled or announced for a null set, so listeners only ever see completed
			// identification data.
			if (dataItems_ == null)
			{
				return;
			}

			// The plug-in id is set before filling so generated items belong to this device.
			dataItems_.PluginId = DeviceId;
			DataGeneratorWaterReadIdent dataGenerator = new DataGeneratorWaterReadIdent(DevMemory, ValuesMapMBus);
			dataGenerator.Fill(dataItems_);

			DataItemsSetIdentEventArgs eventArgs = new DataItemsSetIdentEventArgs(dataItems_);
			InvokeOnDataReceived(eventArgs); // Identifikationsdaten fertig
		}


		// ******************************
		/// <summary>
		/// Die Interaktion vorbereiten, die normalerweise noch in Class WriteInteraction enthalten ist
		/// </summary>
		public bool InitializeWrite(ref DataConvertorWaterWriteBase dataConvertor_, ref Condition answer_)
		{
			// The converter is only produced on DefDataOk; otherwise the ref argument keeps its
			// previous value and false is returned.
			answer_ = DoInitializeWrite(EInitFlags.WithCondition);

			if (answer_ == MbusCondition.DefDataOk)
			{
				dataConvertor_ = GenerateData();
			}

			return answer_ == MbusCondition.DefDataOk;
		} // InitializeWrite()

	}// class
}
