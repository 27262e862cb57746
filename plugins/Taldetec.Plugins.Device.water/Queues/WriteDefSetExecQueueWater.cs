/*
 * Writes the default settings and then checks them. The queue opens a connection, writes the
 * defaults for the given ident set, reads the parameters back, verifies them, and finally reads
 * all data. Event handlers fill the shared VerifyData with the written set and the read-back set
 * before its step runs, so the step order is essential. Only the write-default and read-all
 * results are passed on to the notification wrapper, which translates them to readParamCompleted.
 */
using Taldetec.Api.Data;
using Taldetec.Plugins.Device.Actions;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.Memory;
using Taldetec.Plugins.Device.water.Transformers;
using Taldetec.Protocol.Mbus;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.water.Queues
{
    internal class WriteDefSetExecQueueWater : DeviceExecQueue
    {
        /// <summary>
        /// This instance is placed into the interaction data that the read-after-write exec uses.
        /// </summary>
        private readonly DeviceMemoryWater _deviceMemory = DeviceMemoryWater.GetInst();

        private VerifyData _verifyData;

        private DeviceDataItemsWater _readData;
        private DeviceDataItemsWater _writeData;
        /// <summary>
        /// This set is handed to VerifyData at construction, and nothing else in this queue fills
        /// it.
        /// </summary>
        private DeviceDataItemsWater _result = new DeviceDataItemsWater();

        public WriteDefSetExecQueueWater(InteractionData interaction_, ExecCreateConnection execCreateConnection_, DeviceDataItemsWater identSet_)
            : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
            ActionNotificationImplementation = new ActionNotification(interaction_.ActionNotification, Api.Threading.ActionNotification.ETranslateEvent.readParamCompleted);
            ActionNotificationImplementation.DebugName = "WriteDefSetExecQueueWater";

            CreateExecs(interaction_, execCreateConnection_, identSet_);
        }

        private void CreateExecs(InteractionData interaction_, ExecCreateConnection execCreateConnection_, DeviceDataItemsWater identSet_)
        {
            // link ActionNotification of the exec with the device one
            interaction_.ActionNotification = ActionNotificationImplementation;
            var newInteractionData = interaction_;
            newInteractionData.DeviceMemory = _deviceMemory;

            // The write exec gets the caller's ident set, so the defaults are written for that
            // identity.
            var execWriteDefault = new DeviceWaterWriteDefaultSettings(interaction_);
            execWriteDefault.IdentDataSet = identSet_;
            var execReadAfterWrite = new DeviceWaterReadParamData(newInteractionData);
            // The verifier is created before the handlers can fire, because they assign its
            // WrittenData and ReadData.
            _verifyData = new VerifyData(_result, ActionNotificationImplementation);

            var execReadAll = new DeviceWaterReadAllData(interaction_);

            // Events
            execWriteDefault.OnDataReceived += execWriteDefSettings_OnDataReceived;
            execReadAfterWrite.OnDataReceived += execReadAfterWrite_OnDataReceived;
            execReadAll.OnDataReceived += execReadAll_OnDataReceived;

            // The order is connect, write, read back, verify, read all. The verifier depends on
            // both handlers having already run.
            AddExecStep(execCreateConnection_);
            AddExecStep(execWriteDefault);
            AddExecStep(execReadAfterWrite);
            AddExecStep(_verifyData);
            AddExecStep(execReadAll);
        }

        private void execWriteDefSettings_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            ActionNotificationImplementation.DataReady(sender_, evArgs_);

            // Every event is forwarded above, but only WriteDefSetting data is kept. If the data
            // isn't a DeviceDataItemsWater, the cast gives null and null becomes WrittenData.
            if (evArgs_.DataId == (int)EAction.WriteDefSetting)
            {
                var rdItems = evArgs_.Data as DataItemsSet;

                _writeData = rdItems as DeviceDataItemsWater;
                _verifyData.WrittenData = _writeData;
                // An empty GuiWriteData is given here, because defaults come from the device side
                // rather than from user input.
                _verifyData.GuiWriteData = new DeviceDataItemsWater();
            }
        }

        private void execReadAfterWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            // The read-back data is not forwarded, only kept for verification.
            if (evArgs_.DataId == (int)EAction.ReadParam)
            {
                // Save read data
                var rdItems = evArgs_.Data as DataItemsSet;

                _readData = rdItems as DeviceDataItemsWater;
                _verifyData.ReadData = _readData;
            }
        }

        private void execReadAll_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            // The final read-all result is relayed so the caller receives the refreshed data.
            ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }
    }
}
