/*
 * Builds a queue that writes the caloric device's default settings, reads the parameters back,
 * checks the two against each other and finally reads all data. Construction wraps the caller's
 * notifier and calls CreateExecs, which creates the steps, hooks their events and adds them in run
 * order. When the write step reports the written set, two items are removed from it before it
 * reaches the verifier, so those items are never compared. A second handler hands over the
 * read-back set before the verify step runs. Write and read-all events are passed on to the caller
 * through the wrapper.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Exceptions;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Actions;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.Transformers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Threading;
using DeviceMemoryCaloric = Taldetec.Plugins.Device.caloric.Memory.DeviceMemoryCaloric;
using DeviceMemoryS = Taldetec.Plugins.Device.Memory.DeviceMemoryS<Taldetec.Plugins.Device.caloric.Memory.DeviceMemoryCaloric>;
using DeviceDataItemsCaloric = Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration.DeviceDataItemsCaloric;


namespace Taldetec.Plugins.Device.caloric.Queues
{
    /// <summary> Write default settings execution queue. </summary>
    internal class WriteDefSetExecQueueCaloric
        : Taldetec.Protocol.Mbus.DeviceExecQueue
    {
        /// <summary>
        /// Device memory object from DeviceMemoryS.GetInst(); only the read-after-write step is
        /// built from the interaction that carries it.
        /// </summary>
        private readonly DeviceMemoryCaloric _deviceMemory = DeviceMemoryS.GetInst();

        private VerifyData _verifyData;

        private DeviceDataItemsCaloric _readData;
        private DeviceDataItemsCaloric _writeData;
        /// <summary>
        /// Empty set passed to the VerifyData constructor; nothing in this class adds items to it.
        /// </summary>
        private DeviceDataItemsCaloric _result = new DeviceDataItemsCaloric();


        // ------------------------------------------------------------------------
        // Constructors & Destructors
        // ------------------------------------------------------------------------
        #region Constructors & Destructors

        public WriteDefSetExecQueueCaloric(
            InteractionData             interaction_,
            ExecCreateConnection        execCreateConnection_, 
            DeviceDataItemsCaloric      identSet_)
            : base(interaction_.StateData,
            (Taldetec.Protocol.Mbus.MbusProtocolAsync)interaction_.Protocol,
            interaction_.ActionNotification)
        {
            // Wraps the caller's notifier with the WriteParam translation; every step created in
            // CreateExecs reports through it.
            ActionNotificationImplementation = new ActionNotification(
                interaction_.ActionNotification, Api.Threading.ActionNotification.ETranslateEvent.WriteParam);

            ActionNotificationImplementation.DebugName = "WriteDefSetExecQueueCaloric";

            // The steps are built during construction, so the queue is fully set up as soon as the
            // constructor returns.
            CreateExecs (interaction_, execCreateConnection_, identSet_);
        }

        #endregion


        // ------------------------------------------------------------------------
        // Public Methods
        // ------------------------------------------------------------------------
        #region Public Methods

        #endregion


        // ------------------------------------------------------------------------
        // Protected Methods
        // ------------------------------------------------------------------------
        #region Protected Methods

        private void CreateExecs(
            InteractionData             interaction_,
            ExecCreateConnection        execCreateConnection_,
            DeviceDataItemsCaloric      identSet_)
        {
            var dataInteraction = interaction_;
            // Steps built from dataInteraction after this point report through the wrapper instead
            // of the caller's notifier.
            dataInteraction.ActionNotification = ActionNotificationImplementation;
            
            //Device memory
            var dataInteraction2 = dataInteraction;
            // Set before the read-after-write step is constructed so that step receives the device
            // memory.
            dataInteraction2.DeviceMemory = _deviceMemory;

            // Writing default settings
            var execWriteDefSettings = new DeviceCaloricWriteDefaultSettings(dataInteraction)
            {
                IdentDataSet = identSet_,
            };


            // Read data
            var execReadAfterWrite = new DeviceCaloricReadParamData(dataInteraction2);


            // Verify Written And Read
            _verifyData = new VerifyData(_result, ActionNotificationImplementation);


            // Read all data
            var execReadAll = new DeviceCaloricReadAllData(dataInteraction);


            // Event listeners
            execWriteDefSettings.OnDataReceived += execWriteDefSettings_OnDataReceived;
            execReadAfterWrite.OnDataReceived += execReadAfterWrite_OnDataReceived;
            execReadAll.OnDataReceived += execReadAll_OnDataReceived;


            // Adding execution steps

            AddExecStep(execCreateConnection_);
            AddExecStep(execWriteDefSettings);
            // Order matters: the read-back must follow the write, and the verify step must follow
            // both. Their handlers have to set WrittenData and ReadData on the verifier before it
            // runs.
            AddExecStep(execReadAfterWrite);
            AddExecStep(_verifyData);
            // Read-all runs after verification, and each of its events is forwarded by
            // execReadAll_OnDataReceived.
            AddExecStep(execReadAll);
        }


        /// <summary>
        /// Removes the two items in place from the given set, so the verifier never compares them.
        /// Find returns null when an item is absent. For example, a written set that holds
        /// CMDATELLS_1IFERRDECODE_D but not the 1T item loses only that one entry.
        /// </summary>
        private void FixErrorsInWrittenDataList(DeviceDataItemsCaloric writeData_)
        {
            #region Fixing
            // Fixing entry making capability and syntax check restriction conflicts
            DataItemValueBase item = null;

            // In the 1T041/42 case the problem is caused by changing the values of "An_EF_err_st [1T (1…3)]" and "Dn_EF_err_st [1T (1…3)]"
            item = writeData_.Find(EDataItem.CMDATELLS_1TEERRDECODE_D);
            // Skipped when the set lacks this item, so sets without it pass through unchanged.
            if (item != null)
                writeData_.Remove(item);

            // In the 1IF41 case the problem is caused by changing the value of "Dn_EF_err_st [1IF]"
            item = writeData_.Find(EDataItem.CMDATELLS_1IFERRDECODE_D);
            if (item != null)
                writeData_.Remove(item);

            #endregion
        }


        #endregion


        // ------------------------------------------------------------------------
        // Event Handlers
        // ------------------------------------------------------------------------
        #region Event Handlers

        private void execWriteDefSettings_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            // Every write event is forwarded first, including the written-settings event handled
            // below.
            ActionNotificationImplementation.DataReady(sender_, evArgs_);

            if (evArgs_.DataId == (int)Api.Data.EDataType.DataItemDeviceSettingsWritten)
            {
                // read back data
                object obj = evArgs_.Data;
                
                _writeData = obj as DeviceDataItemsCaloric;

                // Trimmed before WrittenData is assigned so the verifier only ever sees the
                // reduced list.
                FixErrorsInWrittenDataList(_writeData);

                _verifyData.WrittenData = _writeData;
                // GuiWriteData is replaced with a new empty set each time written settings arrive.
                _verifyData.GuiWriteData = new DeviceDataItemsCaloric();
            }
        }


        private void execReadAfterWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            // Only the device-settings event is used; if Data is not a DeviceDataItemsCaloric,
            // null is stored as the verifier's ReadData.
            if (evArgs_.DataId == (int)Api.Data.EDataType.DataItemDeviceSettings)
            {
                // read back data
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
        #endregion
    }
}
