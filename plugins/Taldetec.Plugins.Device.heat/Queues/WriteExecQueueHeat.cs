/*
 * Builds an ordered queue that writes parameters to a heat device. The steps are: create
 * connection, read parameters, check, find changed items, write, read everything back, verify. The
 * steps are constructed before any device data exists, and the event handlers carry data from one
 * step into the next. The first read's result becomes the read data for the check, search-changed
 * and write steps. The search-changed result replaces the write data with only the changed items.
 * The read-back result and the write data are handed to verification. When verification completes,
 * the result goes to the caller's notification and the transferred bytes are logged.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Actions;
using Taldetec.Plugins.Device.Actions.SearchChanged;
using Taldetec.Plugins.Device.heat.Actions;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.heat.Interaction;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Plugins.Device.heat.Memory;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Protocol.Mbus;
using Taldetec.Protocol.Mbus.Interaction;
using System.Collections.Generic;
using System.Linq;

namespace Taldetec.Plugins.Device.heat.Queues
{
    class WriteExecQueueHeat : DeviceExecQueue
    {
        private TransferredBytesCounterMbus _transferredBytesCounter = null;

        private readonly DeviceHeatReadParamData _execReadBeforeWrite;
        private readonly DeviceHeatCheckData _execCheckData;
        private readonly SearchChangedData _execSearchChanged;
        private readonly DeviceHeatWriteParamData _execWrite;
        private readonly VerifyData _verifyData;
        private DeviceDataItemsHeat _readData;
        private DeviceDataItemsHeat _writeData;

        private readonly DeviceMemory _deviceMemory = DeviceMemoryHeat.GetInst();

        public WriteExecQueueHeat(InteractionData interaction_, ExecCreateConnection executeCreateConnectionIn_, DataItemsSet writeData_) : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
	        // An explicit cast, so a set of another type throws here, while a null set stays null.
	        _writeData = (DeviceDataItemsHeat)writeData_;
            #region Speichern der aktuellen User
            
            string origUserName = interaction_.UserName;
            string origUserPassword = interaction_.UserPassword;

            // Wenn im DataItemSet wärend Set Values eine andere Werte gemeldet wurden, werde diese Werte verwendet
            // und im InteractionData entsprechend gesetzt
            if (writeData_ != null)
            {
                // If the item is missing or is not a DataItemInteger, the name captured from the
                // interaction is kept.
                DataItemInteger di = writeData_.Find(EDataItem.DI_USER_NAME) as DataItemInteger;
                // Only an item that is both valid and modified overrides the captured user name;
                // the password below follows the same rule.
                if (di != null && di.Valid == true && di.Modified == true)
                    origUserName = Convertor.DecodeUser((ushort)di.ItemValue);

                DataItemInteger dipass = writeData_.Find(EDataItem.DI_USER_PASSWORD) as DataItemInteger;
                if (dipass != null && dipass.Valid == true && dipass.Modified == true)
                    origUserPassword = Convertor.DecodeUser((ushort)dipass.ItemValue);

            }
         	#endregion

            // Definition Execution-Step 2:
            // Action notification for all changed items.
            ActionNotificationImplementation = new ActionNotification(interaction_.ActionNotification, Taldetec.Api.Threading.ActionNotification.ETranslateEvent.PostWriteData);
            // Labels this notification instance for debugging output.
            ActionNotificationImplementation.DebugName = "WriteExecQueueHeat";

            // Set device memory
            interaction_.DeviceMemory = _deviceMemory;

            // Definition Execution-Step 3:
            // Read parameter from device
            _execReadBeforeWrite = new DeviceHeatReadParamData(interaction_);
            _execReadBeforeWrite.UpdateTypeAttributesFlag = false;
            // _readData is still null here; the real read data is handed over through ReadItems
            // once the first read reports DI_COMPLETE.
            _execCheckData = new DeviceHeatCheckData(_readData, _writeData, true, false, ActionNotificationImplementation);
            // The read side of the comparison is likewise filled later, through
            // DataToCompare.ReadData in execReadBeforeWrite_OnDataReceived.
            _execSearchChanged = new SearchChangedData(_readData, _writeData, false, false, ActionNotificationImplementation, false);

            // Set device memory
            interaction_.DeviceMemory = _deviceMemory;
            // ReadData and WriteData of this step are assigned by the handlers after the earlier
            // steps complete.
            _execWrite = new DeviceHeatWriteParamData(interaction_);

            // Reset User and Password
            interaction_.UserName = origUserName;
            // The interaction carries these names from here on, including when the read-all step
            // below is constructed.
            interaction_.UserPassword = origUserPassword;
        

            // Definition Execution-Step 5:
            // Read parameter from device
            DeviceHeatInteraction _execRead2 = new DeviceHeatReadAllData(interaction_);

            // Definition Execution-Step 6:
            // Verify
            DeviceDataItemsHeat _dummyData = new DeviceDataItemsHeat();
            // Verification starts with an empty set; its ReadData and WrittenData are assigned
            // after the read-back completes.
            _verifyData = new VerifyData(_dummyData, ActionNotificationImplementation);

            // Register Delegates
            ActionNotificationImplementation.OnDataReady += new Api.Core.CommonHandlers.OnDataReadyHandler(ActionNotification_OnDataReady);
            _execReadBeforeWrite.OnDataReceived += new Api.Core.CommonHandlers.OnDataReadyHandler(execReadBeforeWrite_OnDataReceived);
            _execSearchChanged.OnDataCompared += new Api.Core.CommonHandlers.OnDataReadyHandler(execSearchChanged_OnDataReceived);
            _verifyData.OnDataVerified += new Api.Core.CommonHandlers.OnDataReadyHandler(verifyData_OnDataVerified);
            // _execRead2 is a local; after the constructor returns, only the queue and this
            // subscription refer to it.
            _execRead2.OnDataReceived += new Api.Core.CommonHandlers.OnDataReadyHandler(execReadAfterWrite_OnDataReceived);
            // Verification keeps the caller's complete write set, while WrittenData later receives
            // only the changed items.
            _verifyData.GuiWriteData = writeData_;

            // Create execution queue
        	// Creating the Connection
            AddExecStep(executeCreateConnectionIn_);

            // The first read must precede check, search-changed and write, because its DI_COMPLETE
            // handler supplies their read data.
            AddExecStep(_execReadBeforeWrite);
            AddExecStep(_execCheckData);
            // Search-changed must precede the write, because its result becomes the write step's
            // data.
            AddExecStep(_execSearchChanged);
            AddExecStep(_execWrite);

            // The read-back must precede verification, because its handler supplies verification's
            // read and written data.
            AddExecStep(_execRead2);
            AddExecStep(_verifyData);

            // Create bytes counter
            _transferredBytesCounter = new TransferredBytesCounterMbus();
            // Measurement starts at construction and is reported when verification raises
            // OnDataVerified.
            _transferredBytesCounter.StartMeasureTransferedBytes();
        }

        #region Member

        /// <summary>
        /// Only DI_MASTER_PARAMETERS coming from the first read is passed on; other senders and ids
        /// are ignored.
        /// </summary>
        private void ActionNotification_OnDataReady(object sender_, DataReadyEventArgs evArgs_)
        {
            if (sender_ == _execReadBeforeWrite)
            {
                switch (evArgs_.DataId)
                {
                    case (int)EDataItem.DI_MASTER_PARAMETERS:
                        {
                            // The outer notification is passed as the sender, not the step that
                            // raised the event.
                            if (this.ActionNotification != null)
                                this.ActionNotification.DataReady(this.ActionNotification, evArgs_);
                        }
                        break;
                }
            }
        }

        void execReadBeforeWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            switch (evArgs_.DataId)
            {
                case (int)EDataItem.DI_COMPLETE:
                    {
                        // A result that is not a DeviceDataItemsHeat becomes null, and null is
                        // then handed to all three steps.
                        _readData = evArgs_.Data as DeviceDataItemsHeat;

                        #region Channel fill
                        // A channel is used only when the identification number implements
                        // IDataChannel; otherwise the channel stays -1 and the block is skipped.
                        IDataChannel origWriteDataChanneled = _writeData.IdentificationNumber as IDataChannel;
                        int channel = -1;
                        if (origWriteDataChanneled != null)
                            channel = origWriteDataChanneled.ChannelNumber;
                        if (channel >= 0 && _readData != null && _readData.ItemCollection != null)
                        {
                            // The first channel group whose number matches wins; for example,
                            // channel 2 selects the group with Channel == 2.
                            List<DataItemsChannel> collChan = _readData.Where(di => di is DataItemsChannel).Select(di => di as DataItemsChannel).ToList();
                            DataItemsChannel dic = null;
                            foreach (DataItemsChannel diChan in collChan)
                            {
                                if (diChan.Channel == channel)
                                {
                                    dic = diChan;
                                    break;
                                }
                            }
                            if (dic != null)
                            {
                                foreach (DataItem di in dic)
                                {
                                    // Items that are not value items are skipped.
                                    DataItemValueBase div = di as DataItemValueBase;
                                    if (div == null)
                                        continue;
                                    // Each value item of the matching channel is passed to
                                    // InitDeviceItems of the read set.
                                    _readData.InitDeviceItems(div);
                                }
                            }
                        }
                        #endregion

                        // Hands the fresh read data to the write, search-changed and check steps
                        // before they run.
                        _execWrite.ReadData = _readData;
                        _execSearchChanged.DataToCompare.ReadData = _readData;
                        _execCheckData.ReadItems = _readData;
                    }
                    break;
            }
        }

        void execReadAfterWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            switch (evArgs_.DataId)
            {
                case (int)EDataItem.DI_COMPLETE:
                    {
                        // Replaces the earlier read data with the values read back after writing.
                        _readData = evArgs_.Data as DeviceDataItemsHeat;
                        _verifyData.ReadData = _readData;
                        // _writeData holds the changed-only list here when search-changed has
                        // completed.
                        _verifyData.WrittenData = _writeData;
                    }
                    break;
            }
        }

        void execSearchChanged_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            switch (evArgs_.DataId)
            {
                case (int)EDataItem.DI_COMPLETE:
                    {
                        // The search-changed algorythm creates a new list from writeData with only the changed items.
                        _writeData = evArgs_.Data as DeviceDataItemsHeat;
                        // The write step writes only the changed items; a result that is not a
                        // DeviceDataItemsHeat gives it null.
                        _execWrite.WriteData = _writeData;
                    }
                    break;
            }
        }

        void verifyData_OnDataVerified(object sender_, DataReadyEventArgs evArgs_)
        {
            switch (evArgs_.DataId)
            {
                case (int)EDataItem.DI_COMPLETE:
                    {
                        if (this.ActionNotification != null)
                            this.ActionNotification.DataReady(sender_, evArgs_);
                    }
                    break;
            }
            // Log transfered bytes
            _transferredBytesCounter.OutputMeasureTransferedBytes("WriteParam (total)");
        }

        #endregion
    }
}
