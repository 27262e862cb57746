/*
 * Shared base for default-set writes. It turns on the device date check, publishes the read
 * parameter data once the interaction is ready, and selects all RAM after the base read steps.
 * Credentials are checked against ReadData only for water MO modules. Subclasses must supply the
 * convertor, since this GetDataConvertor throws.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.ReadConvertors;
using Taldetec.Plugins.Device.module.WriteConvertors;
using System;

namespace Taldetec.Plugins.Device.module.Transformers
{
	using Exception = System.Exception;

	class DeviceModuleWriteDefSetBase : DeviceModuleWriteBase
	{
		public DeviceModuleWriteDefSetBase( InteractionData interaction_ )
			: base( EAction.DefSet, interaction_ )
		{
			DoCheckDeviceDate = true;
		}

		protected override void InteractionReady()
		{
            // Fills a new set from DevMemory and ValuesMapMBus and raises it through
            // InvokeEventOnDataReceived.
            DeviceDataItemsModule dataSet = new DeviceDataItemsModule();
            DataGeneratorModuleReadParamData dataConvertor = new DataGeneratorModuleReadParamData( DevMemory, ValuesMapMBus, true );
            dataConvertor.Fill( dataSet );

            DataReadyEventArgs eventArgs = new DataItemsSetWpEventArgs( dataSet );
            InvokeEventOnDataReceived( eventArgs );
        }

		protected override DataConvertorModuleWriteBase GetDataConvertor( int devUserName_, int devUserPassword_ )
		{
			throw new Exception( "DeviceModuleWriteDefSetBase.GetDataConvertor base" );
		}

		protected override Condition ReadAdditionalData( Condition answerIn_ )
		{
			Condition buff = answerIn_;

			// SelectAllRam runs only after earlier steps succeeded; a failed input condition is
			// passed through unchanged.
			if( buff == MbusCondition.DefDataOk )
			{
                buff = SelectAllRam( true );
            }

			return buff;
		}

		protected override bool CheckDeviceNameAndPasswordManually()
		{
            // With a null module or a module that is not water MO, the check is skipped and true
            // is returned.
            if (DevAlbatrosIdModule != null && DevAlbatrosIdModule.IsModuleWaterMO())
            {
                return CheckDeviceNameAndPassword(ReadData);
            }
            return true;
		}
	}
}
