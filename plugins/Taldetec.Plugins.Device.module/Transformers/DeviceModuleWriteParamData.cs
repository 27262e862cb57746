/*
 * Carries out a configuration write to a device module as a background work step. It rejects
 * missing or empty write data, and on a water module it also checks the device name and password
 * against ReadData. It then opens the connection and hands the write to a sorted write manager,
 * which gets this object's data, password calculator and device memory. Every outcome is turned
 * into an exit code. Once the connection is open, it is always closed and the transferred byte
 * count reported, even when the write throws.
 */
using System;
using System.ComponentModel;
using System.Threading;

using Taldetec.Api;
using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Oem;
using Taldetec.Api.Threading;

using Taldetec.Plugins.Device;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Write;
using Taldetec.Plugins.Device.module.Write;
using Taldetec.Plugins.Device.module.WriteConvertors;

using Taldetec.Protocol.Mbus.Exceptions;

namespace Taldetec.Plugins.Device.module.Transformers
{
    using Exception = System.Exception;

    public class DeviceModuleWriteParamData : DeviceModuleInteraction
    {
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceModuleWriteParamData));

        /// <summary>
        /// The setter is public but the getter is private, so subclasses cannot read this. DoWork
        /// fails before connecting if it is null or empty.
        /// </summary>
        public Api.Data.DataItemsSet WriteData { private get; set; }
        public Api.Data.DataItemsSet ReadData { protected get; set; }

        /// <summary>
        /// When true, the base GetDataConvertor switches the convertor into immediate mode.
        /// </summary>
        public bool WriteModeImmediate { get; set; }

        public DeviceModuleWriteParamData(InteractionData interaction_)
            : base(EAction.SetConfiguration, interaction_)
        {
            this.ReadData = null;
            this.WriteData = null;
        }

        protected override void InteractionReady()
        {
        }

        public override void DoWork(System.Object sender_, DoWorkEventArgs evArgs_)
        {
            string oemName = OemSettings.GetOemPluginName(base.DeviceId);
            _log.DebugFormat("DEV: {0}, Start ({1})", oemName, this);

            Condition cond = null;

            // This runs before any validation, so broadcast addressing is already set when the
            // method returns early.
            base.SetAddrBroadcast();

            if (null == WriteData
                || WriteData.Count == 0)
            {
                base.ActionError(Errors.NullConfiguration, ErrorEventArgs.ESeverity.Modules);
                base.ExitCode = DefaultExitCondition.EExitCode.Fail;
                return;
            }

            // The name and password check runs only for this module kind. A mismatch fails the
            // action before any connection is opened.
            if (DevAlbatrosIdModule.IsModuleWaterMO())
            {
                if (!CheckDeviceNameAndPassword(ReadData))
                {
                    base.ActionError(Errors.DeviceFamilyCodeIsNotMathing, ErrorEventArgs.ESeverity.ACTION);
                    base.ExitCode = DefaultExitCondition.EExitCode.Fail;
                    return;
                }
            }

            DefaultExitCondition.EExitCode exitCode = DefaultExitCondition.EExitCode.Unknown;

            Thread.Sleep(0);
            // Counting starts here, but the count is only output in the finally block below. A
            // failed open therefore leaves it unreported.
            base.TransferredBytesCounter.StartMeasureTransferedBytes();

            bool bConnected = false;

            // For each open failure, the exit code is recorded first. If ActionError returns
            // false, that code is stored and the exception rethrown. Otherwise bConnected stays
            // false, the write is skipped, and the recorded code becomes the final one. Only a
            // missing device answer maps to NoResponse.
            try
            {
                base.OpenConnection();
                bConnected = true;
            }
            catch (TaldetecCommunicationBlockedException ex)
            {
                exitCode = DefaultExitCondition.EExitCode.Fail;

                _log.Debug(ex);

                if (!base.ActionError(Errors.CommandNotSent, ErrorEventArgs.ESeverity.ACTION))
                {
                    base.ExitCode = exitCode;
                    throw;
                }
            }
            catch (TaldetecNoAnswerFromDeviceException ex)
            {
                exitCode = DefaultExitCondition.EExitCode.NoResponse;

                _log.Debug(ex);

                if (!base.ActionError(Errors.DeviceFamilyCodeIsNotMathing, ErrorEventArgs.ESeverity.ACTION))
                {
                    base.ExitCode = exitCode;
                    throw;
                }
            }
            catch (TaldetecCommunicationNotSetException ex)
            {
                exitCode = DefaultExitCondition.EExitCode.Fail;

                _log.Debug(ex);

                if (!base.ActionError(Errors.CommandNotSent, ErrorEventArgs.ESeverity.ACTION))
                {
                    base.ExitCode = exitCode;
                    throw;
                }
            }

            if (bConnected)
            {
                try
                {
                    try
                    {
                        // The break check runs only after a fully successful write. DoAnswerCheck
                        // may then update exitCode through the ref argument.
                        cond = this.WriteSorted();

                        if (cond == MbusCondition.DefDataOk)
                            base.DoBreakCheck();

                        base.DoAnswerCheck(cond, ref exitCode);
                    }
                    catch (BreakException ex)
                    {
                        exitCode = DefaultExitCondition.EExitCode.Break;
                        _log.Debug(ex);
                    }
                    catch (TaldetecNoAnswerFromDeviceException ex)
                    {
                        exitCode = DefaultExitCondition.EExitCode.Fail;

                        _log.Debug(ex);

                        if (!base.ActionError(Errors.DeviceFamilyCodeIsNotMathing, ErrorEventArgs.ESeverity.ACTION))
                        {
                            base.ExitCode = exitCode;

                            throw;
                        }
                    }
                    catch (TaldetecCommunicationNotSetException ex)
                    {
                        exitCode = DefaultExitCondition.EExitCode.Fail;

                        _log.Debug(ex);

                        if (!base.ActionError(Errors.CommandNotSent, ErrorEventArgs.ESeverity.ACTION))
                        {
                            base.ExitCode = exitCode;

                            throw;
                        }
                    }
                    catch (Exception ex)
                    {
                        exitCode = DefaultExitCondition.EExitCode.Fail;

                        _log.Error(ex);

                        if (!base.ActionError(Errors.UnhandledException, ErrorEventArgs.ESeverity.ACTION))
                        {
                            base.ExitCode = exitCode;

                            throw;
                        }
                    }
                }
                finally
                {
                    // A close failure of this one type is logged and swallowed, so it cannot
                    // replace the write outcome. Other exceptions from closing still propagate.
                    try
                    {
                        base.CloseConnection();
                    }
                    catch (TaldetecCommunicationNotSetException ex)
                    {
                        _log.Debug(ex);
                    }

                    base.TransferredBytesCounter.OutputMeasureTransferedBytes("WriteParam");
                }
            }

            // If no branch set it, this stays Unknown, for example when DoAnswerCheck leaves it
            // unchanged after a write.
            base.ExitCode = exitCode;

            _log.DebugFormat("DEV: {0}, ExitCode={1}", oemName, this.ExitCode);
        }

        //----------------------------------------------------------
        private Condition WriteSorted()
        {
            var writeManager = CreateWriteManager();

            // The write manager does all the actual writing; null is passed as its only argument.
            Condition result = writeManager.WriteSorted(null);

            return result;
        }

        //----------------------------------------------------------
        private WriteManagerModule CreateWriteManager()
        {
            var writeManager = new WriteManagerModule(this, this);
            writeManager.ReadData = this.ReadData;
            writeManager.WriteData = this.WriteData;
            writeManager.PwdCalculator = this.PwdCalculator;
            writeManager.DevMemory = this.DevMemory;

            writeManager.MBusWriterSorted = new MBusWriterSorted(this);
            writeManager.RamWriterSorted = new RamWriterSorted(this.DevMemory, this);

            return writeManager;
        }

        /// <summary>
        /// The overridable point where the source data is chosen. This version builds from
        /// WriteData and honours WriteModeImmediate.
        /// </summary>
        protected virtual DataConvertorModuleWriteParamData GetDataConvertor(int devUserName_, int devicePwd_)
        {
            var dataConvertor = new DataConvertorModuleWriteParamData(DevMemory, ValuesMapMBus, WriteData, devUserName_, devicePwd_);

            if (WriteModeImmediate)
            {
                dataConvertor.SetImmediateMode();
            }

            return dataConvertor;
        }

        /// <summary>
        /// The order matters. Authorization values are computed first because the convertor needs
        /// them. The memory allocation is made from that convertor's configuration and attached
        /// before IsCMode is copied and GenerateFrom runs on the write and read data.
        /// </summary>
        protected override DataConvertorModuleWriteBase GenerateData()
        {
            int devUserNameInt, devPwdInt;
            base.CalcAuthorization(out devUserNameInt, out devPwdInt);

            DataConvertorModuleWriteBase dataConvertor = GetDataConvertor(devUserNameInt, devPwdInt);

            Device.Memory.MemoryAllocation memory = DevMemory.CreateMemoryAllocation(dataConvertor.Configuration);
            dataConvertor.SetMemoryAllocation(memory);

            dataConvertor.IsCMode = dataConvertor.Configuration.IsCMode;
            dataConvertor.GenerateFrom(WriteData, ReadData);

            return dataConvertor;
        }
    }
}
