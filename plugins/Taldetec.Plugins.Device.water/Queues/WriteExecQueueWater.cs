/*
 * Writes user-edited parameters to a water device. The queue opens a connection, reads the current
 * parameters, runs an optional prepare step, checks compatibility, and narrows the write set to
 * the changed items. It then writes (single or multiport), reads back, verifies, and finally reads
 * all data to refresh stored values. Each exec hands its result to the next through event handlers
 * that set properties on later execs, so the steps must run in the order added. Execs are built in
 * Init rather than the constructor, which lets a subclass set _execPrepareData and
 * WriteModeImmediate after construction. Transferred bytes are counted from construction until
 * verification.
 */
using System.Collections.Generic;using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Security;
using Taldetec.Plugins.Device.Actions;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;
using Taldetec.Plugins.Device.Actions.SearchChanged;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Plugins.Device.water.Actions.CheckDataCompatibility;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.Memory;
using Taldetec.Plugins.Device.water.Transformers;
using Taldetec.Protocol.Mbus;
using Taldetec.Protocol.Mbus.Interaction;

using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Threading;

using System.ComponentModel;
using DataItemsSet = Taldetec.Api.Data.DataItemsSet;


namespace Taldetec.Plugins.Device.water.Queues
{
    // To different ExecQueues (setting/getting) are used because the sources are
    // too different.
    // Each exec needs some data from the preceding exec. Therefore the right
    // instance of a class must be used.
    internal class WriteExecQueueWater : DeviceExecQueue
    {
        /// <summary>
        /// This instance is placed into the interaction data for the read, write and read-all
        /// execs.
        /// </summary>
        protected readonly DeviceMemoryWater _deviceMemory = DeviceMemoryWater.GetInst();

        /// <summary>
        /// The counter starts in the constructor, and its total is output in
        /// verifyData_OnDataVerified.
        /// </summary>
        private TransferredBytesCounterMbus _transferredBytesCounter;

        protected readonly InteractionData _interaction;
        private readonly ExecCreateConnection _execCreateConnection;
        private readonly bool _isSingleMode;
        /// <summary>
        /// This field stays null unless set before Init. It only becomes a step when non-null, and
        /// it gets read/write data only if it implements IPrepareData.
        /// </summary>
        protected DeviceWaterInteraction _execPrepareData;
        private DeviceWaterReadParamData _execReadBeforeWrite;
        private DeviceWaterReadParamData _execReadAfterWrite;
        private DeviceWaterWriteParamData _execWrite;
        private CheckDataCompatibilityWater _execCheckCompatibility;
        private SearchChangedData _execSearchChanged;
        private VerifyData _verifyData;
        private DeviceWaterProduceReadAllData _execProduceReadAllData;

        /// <summary>
        /// The as-cast gives null when the prepare exec doesn't implement IPrepareData, which skips
        /// the data handoff.
        /// </summary>
        private IPrepareData ExecIPrepareData { get { return _execPrepareData as IPrepareData; } }

        /// <summary>
        /// This field is set twice: first by the before-write read, then overwritten by the
        /// after-write read.
        /// </summary>
        private DeviceDataItemsWater _readData;
        /// <summary>
        /// It starts as the caller's full set, then is replaced by the changed-only set from the
        /// search step.
        /// </summary>
        private DeviceDataItemsWater _writeData;
        /// <summary>
        /// The flag is only read in CreateExecs, where it is copied into the write exec, so changes
        /// after Init have no effect.
        /// </summary>
        protected bool WriteModeImmediate { private get; set; }

        public WriteExecQueueWater(InteractionData interaction_, ExecCreateConnection execCreateConnection_, DataItemsSet writeData_,
            bool singleMode_)
            : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
            _interaction = interaction_;
            _execCreateConnection = execCreateConnection_;
            // A non-water set throws InvalidCastException here, while null passes through as null.
            _writeData = (DeviceDataItemsWater)writeData_;
            _isSingleMode = singleMode_;
            // The wrapper translates events to writeParam. The base keeps the caller's original
            // notification for the final results.
            ActionNotificationImplementation = new ActionNotification(interaction_.ActionNotification, Api.Threading.ActionNotification.ETranslateEvent.writeParam);
            ActionNotificationImplementation.DebugName = "WriteExecQueueWater";

            _transferredBytesCounter = new TransferredBytesCounterMbus();
            _transferredBytesCounter.StartMeasureTransferedBytes();
        }

        /// <summary>
        /// Init must run before the queue executes, since no steps exist until CreateExecs adds
        /// them.
        /// </summary>
        public override void Init()
        {
            CreateExecs();
        }

        private void CreateExecs()
        {
            // link ActionNotification of the exec with the device one
            var newInteractionData = _interaction;
            newInteractionData.DeviceMemory = _deviceMemory;
            newInteractionData.ActionNotification = ActionNotificationImplementation;

            _execReadBeforeWrite = new DeviceWaterReadParamData(newInteractionData);
            // The before-write read leaves type attributes alone; only the after-write read sets
            // this flag.
            _execReadBeforeWrite.UpdateTypeAttributesFlag = false;
            // _readData is still unset here; the real read set arrives later through the ReadData
            // property.
            _execCheckCompatibility = new CheckDataCompatibilityWater(_readData, _writeData, _isSingleMode, ActionNotificationImplementation);
            // This also receives the unset read data, which is patched later through
            // DataToCompare.ReadData.
            _execSearchChanged = new SearchChangedData(_readData, _writeData, _isSingleMode,
                !_isSingleMode, ActionNotificationImplementation, true);
            // MULTIPORT is only for water multiport meter (set with mask)
            if (_isSingleMode)
            {
                _execWrite = new DeviceWaterWriteParamData(newInteractionData);
            }
            else
            {
                _execWrite = new DeviceWaterWriteParamDataMp(newInteractionData);
            }
            // The flag is copied now, so it has to be set before Init.
            _execWrite.WriteModeImmediate = WriteModeImmediate;
            _execReadAfterWrite = new DeviceWaterReadParamData(newInteractionData);
            _execReadAfterWrite.UpdateTypeAttributesFlag = true;
            DataItemsSet readData = new DeviceDataItemsWater(); // Irrelevant for verification.
            _verifyData = new VerifyData(readData, ActionNotificationImplementation)
            {
                IgnoreMediumForCompatibilityCheck = true
            };

            // Create exec queue for RealData-Table reading after write procedure
            // (Forecasted index read)
            var produceInteractionData = _interaction;
            produceInteractionData.DeviceMemory = _deviceMemory;
            _execProduceReadAllData = new DeviceWaterProduceReadAllData(produceInteractionData);

            // Events
            ActionNotificationImplementation.OnDataReady += ActionNotification_OnDataReady;
            _execReadBeforeWrite.OnDataReceived += execReadBeforeWrite_OnDataReceived;
            _execSearchChanged.OnDataCompared += execSearchChanged_OnDataCompared;
            _execWrite.OnRunWorkerCompletedEvent += execWrite_OnFinished;
            _execReadAfterWrite.OnDataReceived += execReadAfterWrite_OnDataReceived;
            _verifyData.OnDataVerified += verifyData_OnDataVerified;

            // GuiWriteData gets the caller's full set, captured before the search step swaps
            // _writeData for the changed-only set.
            _verifyData.GuiWriteData = _writeData;

            // The step order is the data-flow order. Each handler fills the following exec before
            // that exec runs.
            AddExecStep(_execCreateConnection);
            AddExecStep(_execReadBeforeWrite);
            // The prepare step sits between reading and checking, so it sees the read data and can
            // adjust what is checked and written.
            if (_execPrepareData != null)
            {
                AddExecStep(_execPrepareData);
            }
            AddExecStep(_execCheckCompatibility);
            AddExecStep(_execSearchChanged);
            AddExecStep(_execWrite);
            AddExecStep(_execReadAfterWrite);
            AddExecStep(_verifyData);

            // Read all data in order to produce valid values in the RealData-Table for selfread etc...
            AddExecStep(_execProduceReadAllData);
        }

        private void ActionNotification_OnDataReady(object sender_, DataReadyEventArgs evArgs_)
        {
            if (sender_ == _execReadBeforeWrite)
            {
                // Progress change in Read-Before-Write is not important
                if (evArgs_.DataId == (int)EAction.WriteParamCompleted)
                {
                    // StateData states are irrelevant! It is necessary to keep the state flow
                    // in the gui because it is not written in both (read and write) actions.
                    if (ActionNotification != null)
                        ActionNotification.DataReady(ActionNotification, evArgs_);
                }
            }
        }

        private void execReadBeforeWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId == (int)EAction.ReadParam)
            {
                // Save read data
                var rdItems = evArgs_.Data;

                // A non-water result becomes null here and is then handed to every consumer below.
                _readData = rdItems as DeviceDataItemsWater;
                _execWrite.ReadData = _readData;
                _execSearchChanged.DataToCompare.ReadData = _readData;
                _execCheckCompatibility.ReadData = _readData;
                if (ExecIPrepareData != null)
                {
                    ExecIPrepareData.ReadData = _readData;
                    ExecIPrepareData.WriteData = _writeData;
                }
            }
        }

        private void execWrite_OnFinished(object sender_, RunWorkerCompletedEventArgs evArgs_)
        {
            // Push password calculator from write-action to read-after-write action
            _execReadAfterWrite.PwdCalculator.UserName = _execWrite.PwdCalculator.UserName;
            _execReadAfterWrite.PwdCalculator.UserPassword = _execWrite.PwdCalculator.UserPassword;
        }

        private void execReadAfterWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId == (int)EAction.ReadParam)
            {
                // Save read data
                var rdItems = evArgs_.Data;

                _readData = rdItems as DeviceDataItemsWater;
                _verifyData.ReadData = _readData;
                // By this point _writeData holds the changed-only set from the search step, so
                // only the written items are verified.
                _verifyData.WrittenData = _writeData;

                // Results from the information array
                var valuesMap = _execReadAfterWrite.ValuesMapMBus;

                // Set values map for reading all data.
                _execProduceReadAllData.SetValuesMap(valuesMap);
            }
        }

        private void execSearchChanged_OnDataCompared(object sender_, DataReadyEventArgs evArgs_)
        {
            // The search step reports with the ReadParam id. Its output replaces what the write
            // exec will send.
            if (evArgs_.DataId == (int)EAction.ReadParam)
            {
                // Save data compared
                var cdItems = evArgs_.Data;
                _writeData = cdItems as DeviceDataItemsWater;
                _execWrite.WriteData = _writeData;
            }
        }

        private void verifyData_OnDataVerified(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId == (int)EAction.ReadParam)
            {
                // The event is retagged so the caller receives it as a completed write, and it
                // goes only to the caller's notification.
                evArgs_.ActionId = EAction.WriteParamCompleted;
                // Do not disturb the #OnDataReady-event
                if (ActionNotification != null)
                    ActionNotification.DataReady(sender_, evArgs_);
            }

            // This runs on every verification event, whatever its id, so the total covers the
            // whole queue up to verification.
            _transferredBytesCounter.OutputMeasureTransferedBytes("WriteParam (total)");
        }
    }
}
