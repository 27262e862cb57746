/*
 * Builds a queue that connects to a caloric device, reads its parameter set, sends a clear-errors
 * write and then reads all data. The constructor wraps the caller's notifier for all the steps,
 * creates the step objects and registers them with AddExecStep in the order they must run.
 * Handlers store the read set and the written set on the verifier and pass every read-all result
 * on. From the early read, only the negotiated transaction model reaches the outer notifier.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Exceptions;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Actions;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.Transformers;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Threading;
using DeviceMemoryCaloric = Taldetec.Plugins.Device.caloric.Memory.DeviceMemoryCaloric;
using DeviceMemoryS = Taldetec.Plugins.Device.Memory.DeviceMemoryS<Taldetec.Plugins.Device.caloric.Memory.DeviceMemoryCaloric>;
using DeviceDataItemsCaloric = Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration.DeviceDataItemsCaloric;


namespace Taldetec.Plugins.Device.caloric.Queues
{
    /// <summary> Write Clear Erros execution queue. </summary>
    internal class WriteClearErrorsExecQueueCaloric : Taldetec.Protocol.Mbus.DeviceExecQueue
    {
        /// <summary>
        /// Device memory object taken from DeviceMemoryS.GetInst() when the queue is created; the
        /// read-before-write step is given it through its interaction data.
        /// </summary>
        private readonly DeviceMemoryCaloric _deviceMemory = DeviceMemoryS.GetInst();

        private VerifyData _verifyData;
        /// <summary>
        /// Kept as a field because ActionNotification_OnDataReady compares the event sender with it
        /// to pick out this step's transaction-model event.
        /// </summary>
        private DeviceCaloricReadParamData _execReadBeforeWrite;

        
        private DeviceDataItemsCaloric _readData;
        private DeviceDataItemsCaloric _writeData;


        // ------------------------------------------------------------------------
        // Constructors & Destructors
        // ------------------------------------------------------------------------
        #region Constructors & Destructors

        public WriteClearErrorsExecQueueCaloric(
            InteractionData             interaction_,
            ExecCreateConnection        execCreateConnection_,
            DeviceDataItemsCaloric      identSet_)
            : base(interaction_.StateData,
            (Taldetec.Protocol.Mbus.MbusProtocolAsync)interaction_.Protocol,
            interaction_.ActionNotification)
        {
            // Wraps the caller's notifier with the WriteParam translation; the steps below report
            // through this wrapper rather than straight to the caller.
            ActionNotificationImplementation = new ActionNotification(
                interaction_.ActionNotification, Api.Threading.ActionNotification.ETranslateEvent.WriteParam);

            ActionNotificationImplementation.DebugName = "WriteClearErrorsExecQueueCaloric";

            // Adding event listener after instantiation
            ActionNotificationImplementation.OnDataReady += ActionNotification_OnDataReady;

            var dataInteraction = interaction_;
            // Steps built from dataInteraction after this line report through the wrapper, which
            // is how ActionNotification_OnDataReady gets to see their events.
            dataInteraction.ActionNotification = ActionNotificationImplementation;

            // Writing ClearErrors
            var execWriteClearErrors = new DeviceCaloricWriteClearErrors(dataInteraction)
            {
                IdentDataSet = identSet_,
            };

            // Read all data
            var execReadAll = new DeviceCaloricReadAllData(dataInteraction);

            //Device memory
            var dataInteractionMemory = dataInteraction;
            // Set before the read-before-write step is constructed so that step receives the
            // device memory.
            dataInteractionMemory.DeviceMemory = _deviceMemory;

            _execReadBeforeWrite = new DeviceCaloricReadParamData(dataInteractionMemory);

            _verifyData = new VerifyData(new DeviceDataItemsCaloric(), ActionNotificationImplementation);
            _verifyData.GuiWriteData = new DeviceDataItemsCaloric();

            // Event listeners
            execWriteClearErrors.OnDataReceived += execWriteClearErrors_OnDataReceived;
            _execReadBeforeWrite.OnDataReceived += execReadBeforeWrite_OnDataReceived;

            execReadAll.OnDataReceived += execReadAll_OnDataReceived;


            // Adding execution steps
            AddExecStep(execCreateConnection_);
            AddExecStep(_execReadBeforeWrite); // Read data before write to get the transaction model for the communication.
            AddExecStep(execWriteClearErrors);
            // Read-all runs last, after the clear-errors write, and its results are forwarded by
            // execReadAll_OnDataReceived.
            AddExecStep(execReadAll);
        }

        #endregion


        // ------------------------------------------------------------------------
        // Public Methods
        // ------------------------------------------------------------------------
        #region Public Methods


        #endregion


        // ------------------------------------------------------------------------
        // Event Handlers
        // ------------------------------------------------------------------------
        #region Event Handlers

        private void execWriteClearErrors_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            // Only the written-settings event is kept; other events from the write step are
            // ignored here. If Data is not a DeviceDataItemsCaloric, the as cast stores null.
            if (evArgs_.DataId == (int) EDataType.DataItemDeviceSettingsWritten)
            {
                object obj = evArgs_.Data;

                _writeData = obj as DeviceDataItemsCaloric;
                _verifyData.WrittenData = _writeData;
            }
        }


        private void execReadBeforeWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            // Only the device-settings event is kept; a Data object of another type leaves null in
            // _readData and in the verifier's ReadData.
            if (evArgs_.DataId == (int) EDataType.DataItemDeviceSettings)
            {
                object obj = evArgs_.Data;

                _readData = obj as DeviceDataItemsCaloric;
                _verifyData.ReadData = _readData;
            }
        }


        private void execReadAll_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            // Every read-all event is passed on unfiltered, keeping the original sender.
            ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }

        private void ActionNotification_OnDataReady(object sender_, DataReadyEventArgs evArgs_)
        {
            // Only the read-before-write step's NegotiatedTransactionModel event is forwarded to
            // the outer ActionNotification, and nothing is sent when that notifier is null.
            if (sender_ == _execReadBeforeWrite)
            {
                if (evArgs_.DataId == (int)EDataType.NegotiatedTransactionModel)
                {
                    if (ActionNotification != null)
                    {
                        ActionNotification.DataReady(ActionNotification, evArgs_);
                    }
                }
            }
        }

        #endregion
    }
}
