/*
 * Builds a queued job that clears a module device's errors in four steps: connect, read the
 * parameters, write the clear-errors request, then read all data. The steps hand results to each
 * other through their data events. The parameter read passes its state data to the write step, the
 * write step's written data goes to a VerifyData object, and the final read-all data is forwarded
 * to a wrapper notification. The wrapper also relays DataId 10 packets from the parameter read
 * back to the queue's own notification.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Actions;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.Memory;
using Taldetec.Plugins.Device.module.Transformers;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Protocol.Mbus;

namespace Taldetec.Plugins.Device.module.Queues
{
    internal class WriteClearErrorsExecQueueModule : DeviceExecQueue
    {
        #region Private fields

        /// <summary>
        /// Field initializers run before the constructor body, so this memory is ready when it is
        /// attached to the interaction below.
        /// </summary>
        private readonly DeviceMemoryModule _deviceMemory = DeviceMemoryS<DeviceMemoryModule>.GetInst();

        private VerifyData _verifyData;

        private DeviceModuleReadParamData _execReadBeforeWrite;
        private DeviceModuleWriteClearErrors _execWriteClearErrors;
        private DataItemsSet _result = new DeviceDataItemsModule();
        #endregion

        #region Private fields

        private DeviceDataItemsModule _writeData;

        #endregion

        public WriteClearErrorsExecQueueModule( InteractionData interaction_, ExecCreateConnection execCreateConnection_, DeviceDataItemsModule identSet_ )
                : base( interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification )
        {
            ActionNotificationImplementation = new ActionNotification( interaction_.ActionNotification, Taldetec.Api.Threading.ActionNotification.ETranslateEvent.OperationFailed )
            {
                DebugName = "WriteClearErrorsExecQueueModule"
            };
            ActionNotificationImplementation.OnDataReady += ActionNotification_OnDataReady;

            InteractionData interaction = interaction_;
            interaction.ActionNotification = ActionNotificationImplementation;
            interaction.DeviceMemory = _deviceMemory;

            _execReadBeforeWrite = new DeviceModuleReadParamData( interaction );
            _execReadBeforeWrite.UpdateTypeAttributesFlag = false;

            _execWriteClearErrors = new DeviceModuleWriteClearErrors( interaction_ );

            var execReadAll = new DeviceModuleReadAllData( interaction );

            // VerifyData gets the empty _result set and the wrapper notification. Its WrittenData
            // is filled in later by the write step's event handler.
            _verifyData = new VerifyData( _result, ActionNotificationImplementation );
            _verifyData.GuiWriteData = new DeviceDataItemsModule();

            _execWriteClearErrors.IdentDataSet = identSet_;

            _execReadBeforeWrite.OnDataReceived += execReadBeforeWrite_OnDataReceived;
            _execWriteClearErrors.OnDataReceived += execWriteClearErrors_OnDataReceived;
            execReadAll.OnDataReceived += execReadAll_OnDataReceived;

            AddExecStep( execCreateConnection_ );
            AddExecStep( _execReadBeforeWrite );
            AddExecStep( _execWriteClearErrors );
            // The read-all step runs last, after the write, and its data is the only data
            // forwarded without any filter.
            AddExecStep( execReadAll );
        }

        private void execReadBeforeWrite_OnDataReceived( object sender_, DataReadyEventArgs evArgs_ )
        {
            if( evArgs_.DataId == ModuleGuiDataIds.StateData )
            {
                object data = evArgs_.Data;
                DeviceDataItemsModule readData = data as DeviceDataItemsModule;

                // If the payload is not a DeviceDataItemsModule, the write step receives null as
                // its ReadData.
                _execWriteClearErrors.ReadData = readData;
            }
        }

        private void execWriteClearErrors_OnDataReceived( object sender_, DataReadyEventArgs evArgs_ )
        {
            if( evArgs_.DataId == ModuleGuiDataIds.StateWrite )
            {
                object data = evArgs_.Data;
                _writeData = data as DeviceDataItemsModule;
                _verifyData.WrittenData = _writeData;
            }
        }

        private void execReadAll_OnDataReceived( object sender_, DataReadyEventArgs evArgs_ )
        {
            ActionNotificationImplementation.DataReady( sender_, evArgs_ );
        }

        private void ActionNotification_OnDataReady( object sender_, DataReadyEventArgs evArgs_ )
        {
            // Reacts only to packets whose sender is the pre-write read step and whose DataId is
            // 10, and relays them to ActionNotification when it is not null. Other packets
            // reaching the wrapper are not relayed by this handler.
            if( sender_ == _execReadBeforeWrite )
            {
                if( evArgs_.DataId == 10 )
                {
                    if( ActionNotification != null )
                    {
                        ActionNotification.DataReady( ActionNotification, evArgs_ );
                    }
                }
            }
        }
    }
}
