/*
 * Runs a parameter write to a caloric device as a queue of steps: connect, read current
 * parameters, an optional prepare step, compatibility check, change search, write, read-back,
 * verification and a final produce-read-all step. The constructor only stores its inputs and
 * starts a byte counter. Init calls CreateExecs, which builds the steps, so WriteModeImmediate and
 * _execPrepareData must be set before Init. As the queue runs, handlers move data between the
 * steps: the first read feeds the write, change-search and compatibility steps, and the change
 * search replaces the set to write. The write passes its credentials to the read-back, and the
 * read-back feeds verification and the read-all step. Once verified, the result goes to the outer
 * notifier tagged as a write, and the byte total is output.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Exceptions;
using Taldetec.Api.Mbus;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Actions;
using Taldetec.Plugins.Device.Actions.SearchChanged;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.Transformers;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Threading;
using DeviceMemoryCaloric = Taldetec.Plugins.Device.caloric.Memory.DeviceMemoryCaloric;
using DeviceMemoryS = Taldetec.Plugins.Device.Memory.DeviceMemoryS<Taldetec.Plugins.Device.caloric.Memory.DeviceMemoryCaloric>;

namespace Taldetec.Plugins.Device.caloric.Queues
{
    /// <summary> Write execution queue. </summary>
    internal class WriteExecQueueCaloric
        : Taldetec.Protocol.Mbus.DeviceExecQueue
    {

        #region Members

        /// <summary>
        /// Started in the constructor and reported in verifyData_OnDataVerified.
        /// </summary>
        private TransferredBytesCounterMbus _transferredBytesCounter;
        protected readonly InteractionData _interaction;
        /// <summary>
        /// Null when _execPrepareData is null or does not implement IPrepareData; the
        /// read-before-write handler then skips handing it data.
        /// </summary>
        private IPrepareData ExecIPrepareData { get { return _execPrepareData as IPrepareData; } }
        /// <summary>
        /// Read only in CreateExecs, where it is copied to the write step, so changing it after
        /// Init has no effect on the queue.
        /// </summary>
        protected bool WriteModeImmediate { private get; set; }

        protected readonly DeviceMemory _deviceMemory = DeviceMemoryS.GetInst();

        private readonly ExecCreateConnection _execCreateConnection;
        /// <summary>
        /// Chooses the write step class in CreateExecs and is also passed to the compatibility and
        /// change-search steps.
        /// </summary>
        private readonly bool _isSingleMode;

        /// <summary>
        /// Protected and not assigned in this class; if it is still null when Init runs, the
        /// prepare step is left out of the queue.
        /// </summary>
        protected DeviceCaloricInteraction _execPrepareData;
        private DeviceCaloricReadParamData _execReadBeforeWrite;
        private DeviceCaloricReadParamData _execReadAfterWrite;
        private Taldetec.Plugins.Device.caloric.Actions.CheckDataCompatibility.CheckDataCompatibilityCaloric _execCheckCompatibility;
        private SearchChangedData _execSearchChanged;
        private DeviceCaloricWriteParamData _execWrite;
        private VerifyData _verifyData;
        private DeviceCaloricProduceReadAllData _execProduceReadAllData;

        private DeviceDataItemsCaloric _readData;
        private DeviceDataItemsCaloric _writeData;
        

        #endregion


        // ------------------------------------------------------------------------
        // Constructors & Destructors
        // ------------------------------------------------------------------------
        #region Constructors & Destructors

        public WriteExecQueueCaloric(
            InteractionData        interaction_,
            ExecCreateConnection   execCreateConnection_,
            DataItemsSet           writeData_, 
            bool                   singleMode_)

            : base(interaction_.StateData,
                   (Taldetec.Protocol.Mbus.MbusProtocolAsync)interaction_.Protocol,
                   interaction_.ActionNotification)
        {
            _interaction = interaction_;
            _execCreateConnection = execCreateConnection_;
            // Explicit cast, so a set of any other type throws InvalidCastException here. This is
            // the requested set; execSearchChanged_OnDataCompared later replaces it.
            _writeData = (DeviceDataItemsCaloric)writeData_;
            _isSingleMode = singleMode_;

            ActionNotificationImplementation = new ActionNotification(
                interaction_.ActionNotification, Api.Threading.ActionNotification.ETranslateEvent.Setting);

            ActionNotificationImplementation.DebugName = "WriteExecQueueCaloric";

            _transferredBytesCounter = new TransferredBytesCounterMbus();
            // Measurement starts when the queue is constructed, not when its steps begin to run.
            _transferredBytesCounter.StartMeasureTransferedBytes();
        }


        #endregion


        // ------------------------------------------------------------------------
        // Public Methods
        // ------------------------------------------------------------------------
        #region Public Methods

        public override void Init()
        {
            // Steps are built here rather than in the constructor, so members set by a derived
            // class or caller after construction are picked up.
            CreateExecs();
        }
        #endregion


        // ------------------------------------------------------------------------
        // Protected Methods
        // ------------------------------------------------------------------------
        #region Protected Methods

        private void CreateExecs()
        {
            //Device memory
            var dataInteraction = _interaction;
            dataInteraction.DeviceMemory = _deviceMemory;
            // Steps built from dataInteraction report through the wrapper, which lets
            // ActionNotification_OnDataReady filter their events.
            dataInteraction.ActionNotification = ActionNotificationImplementation;

            // Read data before write
            _execReadBeforeWrite = new DeviceCaloricReadParamData(dataInteraction);
            _execReadBeforeWrite.UpdateTypeAttributesFlag = false; // In this execution we don't want to read the type attributes again.

            // Check data compatibility
            _execCheckCompatibility = new Taldetec.Plugins.Device.caloric.Actions.CheckDataCompatibility.CheckDataCompatibilityCaloric(
                _readData,
                _writeData,
                _isSingleMode,
                ActionNotificationImplementation);

            // SearchChanged
            _execSearchChanged = new SearchChangedData(_readData, _writeData, _isSingleMode, !_isSingleMode,
                                                       ActionNotificationImplementation, true);

            // Write data
            if (_isSingleMode)
            {
                // Single mode uses the plain write step; otherwise the Mp variant is used, and
                // both are held in the same field.
                _execWrite = new DeviceCaloricWriteParamData(dataInteraction);
            }
            else
            {
                _execWrite = new DeviceCaloricWriteParamDataMp(dataInteraction);
            }
            // Copied once here; the write step keeps this value for the rest of the run.
            _execWrite.WriteModeImmediate = WriteModeImmediate;

            // Read data after write
            _execReadAfterWrite = new DeviceCaloricReadParamData(dataInteraction);
            _execReadAfterWrite.UpdateTypeAttributesFlag = true;
            // The read-back does not use authorization itself. Its credentials are copied from the
            // write step in execWrite_OnFinished.
            _execReadAfterWrite.UseAuthorization = false;

            // Verify Written And Read
            DataItemsSet guiWriteData = new DeviceDataItemsCaloric();
            // Created with an empty set. Its GuiWriteData is replaced by the requested write set
            // once the handlers are hooked.
            _verifyData = new VerifyData(guiWriteData, ActionNotificationImplementation);

            // Read all data
            var dataInteractionProduceReadAll = _interaction;
            dataInteractionProduceReadAll.DeviceMemory = _deviceMemory;
            // The produce-read-all step is built from interaction data whose user name and
            // password are set to empty strings.
            dataInteractionProduceReadAll.UserName = String.Empty;
            dataInteractionProduceReadAll.UserPassword = String.Empty;
            _execProduceReadAllData = new DeviceCaloricProduceReadAllData(dataInteractionProduceReadAll);





            // Event listeners
            ActionNotificationImplementation.OnDataReady += ActionNotification_OnDataReady;

            _execReadBeforeWrite.OnDataReceived += execReadBeforeWrite_OnDataReceived;

            // The change search was created before any data was read; it gets the read set through
            // DataToCompare.ReadData in execReadBeforeWrite_OnDataReceived.
            _execSearchChanged.OnDataCompared += execSearchChanged_OnDataCompared;

            ((ExecAsync) _execWrite).OnRunWorkerCompletedEvent += execWrite_OnFinished;

            _execReadAfterWrite.OnDataReceived += execReadAfterWrite_OnDataReceived;

            _verifyData.OnDataVerified += verifyData_OnDataVerified;


            // Giving the verifier a presentation set
            _verifyData.GuiWriteData = _writeData;


            // Adding execution steps

            AddExecStep(_execCreateConnection);
            AddExecStep(_execReadBeforeWrite); // Read data before write to get the transaction model for the communication.
            // Added only when a derived class assigned _execPrepareData before Init.
            if (_execPrepareData != null)
                AddExecStep(_execPrepareData);
            AddExecStep(_execCheckCompatibility); // Check for compatibility of read and write data
            AddExecStep(_execSearchChanged);
            // The write runs after the change search, so it writes the set that
            // execSearchChanged_OnDataCompared handed it.
            AddExecStep(_execWrite);
            AddExecStep(_execReadAfterWrite);
            AddExecStep(_verifyData);
            // Read-all is last and receives the values map from the read-back in
            // execReadAfterWrite_OnDataReceived.
            AddExecStep(_execProduceReadAllData);
        }

        private void ActionNotification_OnDataReady(object sender_, DataReadyEventArgs evArgs_)
        {
            // Only the read-before-write step's NegotiatedTransactionModel event is forwarded to
            // the outer ActionNotification, and nothing is sent when that notifier is null.
            if (sender_ == _execReadBeforeWrite)
            {
                if (evArgs_.DataId == (int) EDataType.NegotiatedTransactionModel)
                {
                    if (ActionNotification != null)
                    {
                        ActionNotification.DataReady(ActionNotification, evArgs_);
                    }
                }
            }
        }


        private void execReadBeforeWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId == (int) EDataType.DataItemDeviceSettings)
            {
                object obj = evArgs_.Data;

                _readData = obj as DeviceDataItemsCaloric;
                // The write, change-search and compatibility steps were constructed while
                // _readData was still unset, so this handler supplies the read set to each of
                // them.
                _execWrite.ReadData = _readData;
                _execSearchChanged.DataToCompare.ReadData = _readData;
                _execCheckCompatibility.ReadData = _readData;

                if (ExecIPrepareData != null)
                {
                    // Runs before the change search, so the prepare step receives the requested
                    // set given to the constructor, not the changed-only set.
                    ExecIPrepareData.ReadData = _readData;
                    ExecIPrepareData.WriteData = _writeData;
                }
            }
        }


        private void execWrite_OnFinished(object sender_, System.ComponentModel.RunWorkerCompletedEventArgs evArgs_)
        {
            // The read-back reuses the credentials the write step ended up with, because it runs
            // with UseAuthorization turned off.
            _execReadAfterWrite.PwdCalculator.UserName = _execWrite.PwdCalculator.UserName;
            _execReadAfterWrite.PwdCalculator.UserPassword = _execWrite.PwdCalculator.UserPassword;
        }


        private void execReadAfterWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId == (int) EDataType.DataItemDeviceSettings)
            {
                object obj = evArgs_.Data;

                // Overwrites the pre-write read set with the read-back set.
                _readData = obj as DeviceDataItemsCaloric;
                _verifyData.ReadData = _readData;
                // WrittenData is the set last reported by the change search, or the constructor's
                // set if no such event arrived.
                _verifyData.WrittenData = _writeData;
				
                MbusValuesMap valuesMap = _execReadAfterWrite.ValuesMapMBus;
                // The read-back step's M-Bus values map is handed to the produce-read-all step
                // before that step runs.
                _execProduceReadAllData.SetValuesMap(valuesMap);
            }
        }


        private void execSearchChanged_OnDataCompared(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId == (int) EDataType.DataItemDeviceSettings)
            {
                object obj = evArgs_.Data;

                // Replaces the requested set with the one from the change search, and the write
                // step writes that set; a Data object of another type yields null.
                _writeData = obj as DeviceDataItemsCaloric;
                _execWrite.WriteData = _writeData;
            }
        }


        private void verifyData_OnDataVerified(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId == (int) EDataType.DataItemDeviceSettings)
            {
                // Tagged as a write before forwarding, so the caller can tell this result from a
                // plain read.
                evArgs_.ActionId = EAction.Write;

                if (ActionNotification != null)
                {
                    ActionNotification.DataReady(sender_, evArgs_);
                }
            }

            // Runs on every verify event, whatever its DataId, so the total is output once for
            // each event the verifier raises.
            _transferredBytesCounter.OutputMeasureTransferedBytes("WriteParam (total)");
        }
        #endregion
    }
}
