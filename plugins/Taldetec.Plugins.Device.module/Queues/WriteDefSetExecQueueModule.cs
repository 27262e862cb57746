/*
 * Writes default settings to a module through a fixed chain of steps: open the connection, read
 * parameters, write, read again, verify, then read everything. The steps do not call each other.
 * Their OnDataReceived handlers here copy each step's output into the next step's properties
 * before the queue runs that step, so _readData, _writeData and _verifyData are the state shared
 * along the chain. The write step is chosen from the module kind in _albatrosId. The written and
 * re-read sets are stripped of medium and channel entries before verification compares them.
 */
using System.Collections.Generic;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Mbus;
using Taldetec.Api.Threading;

using Taldetec.Plugins.Device.Actions;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataItemsChannel;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.Memory;
using Taldetec.Plugins.Device.module.Transformers;
using Taldetec.Protocol.Mbus;
using Taldetec.Protocol.Mbus.Interaction;

namespace Taldetec.Plugins.Device.module.Queues
{
    internal class WriteDefSetExecQueueModule : DeviceExecQueue
    {
        #region Fields
        private VerifyData _verifyData                         = null;
        private DeviceModuleReadParamData _execReadBeforeWrite = null;
        private DeviceModuleWriteDefSetBase _execWriteDefSettings    = null;

        /// <summary>
        /// Given to VerifyData as its default record when the steps are created.
        /// </summary>
        private DeviceDataItemsModule _result                  = new DeviceDataItemsModule();
        /// <summary>
        /// Holds the set from the read before the write, then is replaced by the set from the read
        /// after it.
        /// </summary>
        private DeviceDataItemsModule _readData                = null;
        private DeviceDataItemsModule _writeData               = null;
        private readonly DeviceMemoryModule _deviceMemory      = (DeviceMemoryModule)DeviceMemoryS<DeviceMemoryModule>.GetInst();

        private AlbatrosIdModule _albatrosId                   = new AlbatrosIdModule();

        #endregion

        #region Properties
        protected AlbatrosIdModule AlbatrosId { get { return _albatrosId; } }
        protected bool IsModuleHeat { get
            {
                if (AlbatrosId == null)
                {
                    return false;
                }
                return AlbatrosId.IsModuleHeat();
            }
        }
        protected bool IsModuleWaterAMS
        {
            get
            {
                if (AlbatrosId == null)
                {
                    return false;
                }
                return AlbatrosId.IsModuleWaterAMS();
            }
        }
        protected bool IsModuleWaterMO
        {
            get
            {
                if (AlbatrosId == null)
                {
                    return false;
                }
                return AlbatrosId.IsModuleWaterMO();
            }
        }
        protected bool IsModuleWater
        {
            get
            {
                if (AlbatrosId == null)
                {
                    return false;
                }
                return AlbatrosId.IsModuleWater();
            }
        }
        #endregion
        #region ClassLifecycle

        public WriteDefSetExecQueueModule(InteractionData interaction_, ExecCreateConnection execCreateConnection_, DeviceDataItemsModule identSet_)
           : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
            // Steps report to this wrapper around the caller's notification, and
            // ActionNotification_OnDataReady filters what reaches the caller directly.
            base.ActionNotificationImplementation = new ActionNotification(interaction_.ActionNotification, Taldetec.Api.Threading.ActionNotification.ETranslateEvent.ReadDefSetting);
            base.ActionNotificationImplementation.DebugName = "WriteDefSetExecQueueModule";
            base.ActionNotificationImplementation.OnDataReady += new Taldetec.Api.Core.CommonHandlers.OnDataReadyHandler(ActionNotification_OnDataReady);

            // Must be set before CreateExecs, because the IsModule* checks there choose the write
            // step and the verify options from this identifier.
            _albatrosId.Value = identSet_.AlbatrosIdSpecific.Value;

            CreateExecs(interaction_, execCreateConnection_, identSet_);
        }
        #endregion

        #region Private interface

        #region Helper methods

        private void CreateExecs(InteractionData interaction_, ExecCreateConnection execCreateConnection_, DeviceDataItemsModule identSet_)
        {
            InteractionData interaction = new InteractionData(6, null, interaction_.DeviceSession, interaction_.StateData, interaction_.Protocol, this.ActionNotificationImplementation, interaction_.UserName, interaction_.UserPassword, null);
            interaction.DeviceMemory = _deviceMemory;
            _execReadBeforeWrite                     = new DeviceModuleReadParamData(interaction);
            _execReadBeforeWrite.UpdateTypeAttributesFlag = false;
            // Heat is tested first, then water AMS, then water MO. The chosen step gets the
            // identification set and, later, the read data from
            // execReadBeforeWrite_OnDataReceived.
            if (IsModuleHeat)
            {
                _execWriteDefSettings                = new DeviceModuleWriteDefSetHeat(interaction);
            }
            else if (IsModuleWaterAMS)
            {
                _execWriteDefSettings                = new DeviceModuleWriteDefSetWaterAMS(interaction);
            }
            else if (IsModuleWaterMO)
            {
                _execWriteDefSettings = new DeviceModuleWriteDefSetWaterMO(interaction);
            }
            
            _execWriteDefSettings.IdentDataSet       = identSet_;
            DeviceModuleReadParamData  _execReadAfterWrite = new DeviceModuleReadParamData(interaction);
            // VerifyData starts from _result as its default record. Written and read data reach it
            // only from the event handlers below.
            _verifyData                              = new VerifyData(_result, this.ActionNotificationImplementation);
            if (IsModuleWater)
            {
                _verifyData.IgnoreMediumForCompatibilityCheck = true;
            }
            DeviceModuleReadAllData _execReadAll     = new DeviceModuleReadAllData(interaction);

            _execReadBeforeWrite.OnDataReceived      += new Taldetec.Api.Core.CommonHandlers.OnDataReadyHandler(execReadBeforeWrite_OnDataReceived);
            _execWriteDefSettings.OnDataReceived     += new Taldetec.Api.Core.CommonHandlers.OnDataReadyHandler(execWriteDefSettings_OnDataReceived);
            _execReadAfterWrite.OnDataReceived       += new Taldetec.Api.Core.CommonHandlers.OnDataReadyHandler(execReadAfterWrite_OnDataReceived);
            _execReadAll.OnDataReceived              += new Taldetec.Api.Core.CommonHandlers.OnDataReadyHandler(execReadAll_OnDataReceived);

            // The order matters because each step uses properties filled by the handler of an
            // earlier step. For example, the write step uses ReadData set when the first read
            // succeeds, and VerifyData uses WrittenData and ReadData set by the write and by the
            // second read.
            this.AddExecStep(execCreateConnection_);
            this.AddExecStep(_execReadBeforeWrite);
            this.AddExecStep(_execWriteDefSettings);
            this.AddExecStep(_execReadAfterWrite);
            this.AddExecStep(_verifyData);
            this.AddExecStep(_execReadAll);
        }

        /// <summary>
        /// Cleans the written set before it is verified. It drops the medium IR item. For water
        /// modules, channel 1 installation takes the value of channel 2 when both exist. For heat
        /// modules, it removes every item on a channel above 0 and every channel group except the
        /// heat installation channel.
        /// </summary>
        private void FixErrorsInWrittenDataList(DeviceDataItemsModule writeData_)
        {
            RemoveMediumIR(writeData_);

            if (_albatrosId.IsModuleWater())
            {
                DataItemValueBase ch1 = writeData_.Find((EDataItem)DataItemIds.WaterInstallationCh1);
                if (ch1 != null)
                {
                    DataItemValueBase ch2 = writeData_.Find((EDataItem)DataItemIds.WaterInstallationCh2);
                    if (ch2 != null)
                    {
                        ch1.Value = ch2.Value;
                    }
                }
            }
            if (_albatrosId.IsModuleHeat())
            {
                DataItemChannelBase item1;
                Taldetec.Api.Data.DataItems.DataItemsChannel item2;
                // Items are collected first and removed in a second loop, so ItemValues is not
                // changed while it is being enumerated.
                List<DataItemValueBase> list = new List<DataItemValueBase>(10);

                foreach (DataItemValueBase dataItem in writeData_.ItemValues)
                {
                    item2 = dataItem as Taldetec.Api.Data.DataItems.DataItemsChannel;
                    item1 = dataItem as DataItemChannelBase;
                    // An item with Channel 2 is removed. An item with Channel 0 is kept unless it
                    // is also a channel group other than HeatInstallationChannel.
                    if (item1 != null &&
                        item1.Channel > 0)
                    {
                        list.Add(dataItem);
                        continue;
                    }
                    if (item2 != null &&
                        item2.Id != (EDataItem)DataItemIds.HeatInstallationChannel)
                    {
                        list.Add(dataItem);
                        continue;
                    }
                }

                foreach (DataItemValueBase dataItem in list)
                {
                    item2 = dataItem as Taldetec.Api.Data.DataItems.DataItemsChannel;
                    if (item2 != null)
                    {
                        item2.Clear();
                    }
                    writeData_.Remove((DataItem)dataItem);
                }
            }
        }

        private void FixErrorsInReadAfterWriteDataList(DeviceDataItemsModule readData_)
        {
            RemoveMediumIR(readData_);
        }

        /// <summary>
        /// Removes only the first DataItemMediumIR. The loop stops right after the removal, so
        /// enumeration does not continue over the changed collection. A set without such an item is
        /// left as it is.
        /// </summary>
        private void RemoveMediumIR(DeviceDataItemsModule items_)
        {
            foreach (DataItem item in items_)
            {
                if (item is DataItemMediumIR)
                {
                    items_.Remove(item);
                    break;
                }
            }
        }
        #endregion

        #region ExecEvents

        /// <summary>
        /// Only a successful read is kept. It becomes _readData and is passed to the write step as
        /// the current device values; a failed read leaves the write step's ReadData untouched.
        /// </summary>
        private void execReadBeforeWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId != (ushort)EndDataID.DataReadSuccessful) { return; }

            object obj = evArgs_.Data;
            _readData = obj as DeviceDataItemsModule;
            _execWriteDefSettings.ReadData = _readData;
        }

        /// <summary>
        /// Sends only the ConnectionWasOpen event from the read before the write on to the caller,
        /// with the caller's notification as sender. This handler forwards no other events.
        /// </summary>
        private void ActionNotification_OnDataReady(object sender_, DataReadyEventArgs evArgs_)
        {
            if (sender_ != _execReadBeforeWrite) { return; }
            if (this.ActionNotification == null) { return; }
            if (evArgs_.DataId != (ushort)EndDataID.ConnectionWasOpen) { return; }
            this.ActionNotification.DataReady(this.ActionNotification, evArgs_);
        }

        /// <summary>
        /// Every event of the write step is forwarded first, and only a successful write then
        /// produces data for verification. The written set is cleaned before VerifyData gets it,
        /// and GuiWriteData is set to a new empty set.
        /// </summary>
        private void execWriteDefSettings_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            this.ActionNotificationImplementation.DataReady(sender_, evArgs_);

            if (evArgs_.DataId != (ushort)EndDataID.DataWriteSuccessful) { return; }
            object o = evArgs_.Data;
            _writeData = o as DeviceDataItemsModule;
            FixErrorsInWrittenDataList(_writeData);
            _verifyData.WrittenData = _writeData;
            _verifyData.GuiWriteData = new DeviceDataItemsModule();
        }

        /// <summary>
        /// A successful second read replaces _readData. It loses its medium IR item, so neither
        /// side of the comparison contains one, and it becomes the data VerifyData checks against.
        /// </summary>
        private void execReadAfterWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId != (ushort)EndDataID.DataReadSuccessful) { return; }

            object o = evArgs_.Data;
            _readData = o as DeviceDataItemsModule;
            FixErrorsInReadAfterWriteDataList(_readData);
            _verifyData.ReadData = _readData;
        }

        /// <summary>
        /// Forwards every event of the final read-all step unchanged.
        /// </summary>
        private void execReadAll_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            this.ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }
        #endregion

        #endregion
    }
}
