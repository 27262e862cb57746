/*
 * Common flow for caloric write actions: it checks the identification data supplied beforehand,
 * opens the connection, runs Write and maps the outcome to ExitCode, closing an opened connection
 * in a finally block. Write resets the link with SndNke, requests data with REQ_UD2_Main, rebuilds
 * the identification and requires it to match IdentDataSet, performs a secondary selection, checks
 * the device date and runs the ReadAdditionalData hook. Only then does it take the subclass's
 * convertor from GetDataConvertor, generate the changes into device memory and send them, first as
 * M-Bus items and then as RAM items. IdentDataSet must be assigned before DoWork runs.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Oem;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.Write;
using Taldetec.Plugins.Device.caloric.WriteConvertors;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.Exceptions;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Write;
using Taldetec.Protocol.Mbus.Exceptions;
using Taldetec.Protocol.Mbus.Interaction;
using System;
using System.Linq;

namespace Taldetec.Plugins.Device.caloric.Transformers
{
    using Exception = System.Exception;
    /// <summary>
    /// BaseClass for WriteServices
    /// </summary>
    internal abstract class DeviceCaloricWriteBase : DeviceCaloricInteraction
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceCaloricWriteBase));

        /// <summary>
        /// Passes null in the second and last InteractionData positions and clears IdentDataSet, so
        /// a caller has to assign it before DoWork.
        /// </summary>
        protected DeviceCaloricWriteBase(Api.Threading.EAction actionId_, InteractionData interaction_) : base(actionId_, new InteractionData(interaction_.DeviceId, null, interaction_.DeviceSession, interaction_.StateData, interaction_.Protocol, interaction_.ActionNotification, interaction_.UserName, interaction_.UserPassword, null))
        {
            IdentDataSet = null;
        }

        /// <summary>
        /// Write actions raise no data by default; a subclass that needs to publish data overrides
        /// this.
        /// </summary>
        protected override void InteractionReady()
        {
            return;
        }
        /// <summary>
        /// Each subclass returns the convertor that defines what gets written; the two ints are the
        /// values CalcAuthorization computes inside Write.
        /// </summary>
        protected abstract DataConvertorCaloricWriteBase GetDataConvertor(int devUserName_, int devUserPassword_);

        /// <summary>
        /// Zusätzliche Daten lesen, z.B. RAM
        /// unberücksichtigt lassen
        /// </summary>
        /// <param name="condition_"></param>
        /// <returns></returns>
        protected virtual Condition ReadAdditionalData(Condition condition_)
        {
            // The default hook passes the condition through unchanged; Write continues only on
            // DefDataOk, so an override can stop the write by returning any other condition.
            return condition_;
        }

        #region public DataProperties

        /// <summary>
        /// Identification supplied by the caller; Write compares the device's fresh identification
        /// against it and hands both to the convertor.
        /// </summary>
        public DeviceDataItemsCaloric IdentDataSet { protected get; set; }

        #endregion


        #region override

        /// <summary>
        /// doWork entry point principal task WRITE
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        public override void DoWork(object sender_, System.ComponentModel.DoWorkEventArgs evArgs_)
        {
            string oemPlugin = OemSettings.GetOemPluginName(DeviceId);
            _log.DebugFormat("DEV: {0}, Start ({1})", oemPlugin, this);

            ValuesList.Clear();
            LastReceivedTelegram = null;
            // Both identification checks run before any connection is opened, so a missing or
            // invalid IdentDataSet ends the action with ConnectionError and no traffic.
            if (IdentDataSet == null)
            {
                ActionError(DeviceInteractionBase.Errors.NoIdentificationDataFound, Api.Core.ErrorEventArgs.ESeverity.Fatal);
                ExitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                return;
            }

            //Verify ...
            var ok = IdentDataSet.ValidState();
            if (ok != ECheckIdentErrors.OK)
            {
                ActionError(DeviceInteractionBase.Errors.CorruptedIdentificationData, Api.Core.ErrorEventArgs.ESeverity.Fatal);
                ExitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                return;
            }

            //standard
            Condition condition = null;
            SetAddrBroadcast();
            // exitCode starts as Exception and is replaced by a catch block or by DoAnswerCheck.
            Api.Threading.DefaultExitCondition.EExitCode exitCode = Api.Threading.DefaultExitCondition.EExitCode.Exception;

            System.Threading.Thread.Sleep(0);
            TransferredBytesCounter.StartMeasureTransferedBytes();

            bool isOpen = false;
            try
            {
                // When ActionError returns false, ExitCode is set and the exception rethrown; a
                // true return lets DoWork finish without writing because isOpen stays false.
                OpenConnection();
                isOpen = true;
            }
            catch (TaldetecCommunicationBlockedException e1)
            {
                exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                _log.Debug(e1);
                if (ActionError(DeviceInteractionBase.Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                {
                    ExitCode = exitCode;
                    throw;
                }
            }
            catch (TaldetecNoAnswerFromDeviceException e2)
            {
                exitCode = Api.Threading.DefaultExitCondition.EExitCode.NoDeviceAnswer;
                _log.Debug(e2);
                if (ActionError(DeviceInteractionBase.Errors.NoDeviceAnswer, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                {
                    ExitCode = (Api.Threading.DefaultExitCondition.EExitCode)exitCode;
                    throw;
                }
            }
            catch (TaldetecCommunicationNotSetException e3)
            {
                exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                _log.Debug(e3);
                if (ActionError(DeviceInteractionBase.Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                {
                    ExitCode = (Api.Threading.DefaultExitCondition.EExitCode)exitCode;
                    throw;
                }
            }
            if (isOpen)
            {
                try
                {
                    // Unlike a read, a condition other than DefDataOk is not reported here; Write
                    // reports identification and date failures itself, and DoAnswerCheck maps the
                    // condition to exitCode.
                    condition = this.Write();
                    if (condition == MbusCondition.DefDataOk)
                    {
                        DoBreakCheck();
                    }
                    DoAnswerCheck(condition, ref exitCode);
                }
                catch (BreakException e)
                {
                    // A break stops the write with BreakSignal and is not passed to ActionError.
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.BreakSignal;
                    _log.Debug(e);
                }
                catch (TaldetecNoAnswerFromDeviceException e)
                {
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                    _log.Debug(e);
                    if (ActionError(DeviceInteractionBase.Errors.NoDeviceAnswer, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                    {
                        ExitCode = (Api.Threading.DefaultExitCondition.EExitCode)exitCode;
                        throw;
                    }
                }
                catch (TaldetecCommunicationNotSetException e)
                {
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                    _log.Debug(e);
                    if (ActionError(DeviceInteractionBase.Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                    {
                        ExitCode = (Api.Threading.DefaultExitCondition.EExitCode)exitCode;
                        throw;
                    }
                }
                catch (Exception e)
                {
                    // Any other exception is reported as WriteError rather than passed itself to
                    // ActionError.
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                    _log.Error(e);
                    if (ActionError(DeviceInteractionBase.Errors.WriteError, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                    {
                        ExitCode = exitCode;
                        throw;
                    }
                }
                finally
                {
                    try
                    {
                        // A CommunicationNotSetException while closing is only logged, so the
                        // recorded exitCode stands.
                        CloseConnection();
                    }
                    catch (TaldetecCommunicationNotSetException e)
                    {
                        _log.Debug(e);
                    }

                    TransferredBytesCounter.OutputMeasureTransferedBytes("Write");
                }
            }
            ExitCode = exitCode;
            _log.DebugFormat("DEV: {0}, ExitCode={1}", oemPlugin, ExitCode);
        }
        #endregion

        private Condition Write()
        {
            #region initw

            // Each step runs only if the one before returned DefDataOk; otherwise its condition is
            // returned at once and the remaining steps are skipped.
            Condition answerIn = this.SndNke(10);
            if (answerIn == MbusCondition.DefDataOk)
            {
                // Sleep(0) yields the time slice, and DoBreakCheck runs between each exchange.
                System.Threading.Thread.Sleep(0);
                DoBreakCheck();
            }
            else
            {
                return answerIn;
            }

            answerIn = this.REQ_UD2_Main(10);
            if (answerIn == MbusCondition.DefDataOk)
            {
                System.Threading.Thread.Sleep(0);
                DoBreakCheck();
            }
            else
            {
                return answerIn;
            }

            Taldetec.Plugins.Device.Data.DataItemDeviceConfiguration.DeviceDataItems newIdentData = null;
            // After REQ_UD2_Main succeeds, IdentificationReady fills a fresh data set that is
            // compared with the supplied one.
            newIdentData = new DeviceDataItemsCaloric();
            IdentificationReady(newIdentData);

            // A mismatch is reported as DeviceDiffers; a matching device that IsAllowedDevice
            // rejects yields DefDataNotOk without a report of its own; only an allowed, matching
            // device goes on to SecondarySelection.
            ECheckIdentErrors errorCode = newIdentData.IsSameIdentification(IdentDataSet);
            if (errorCode == ECheckIdentErrors.OK)
            {
                if (IsAllowedDevice())
                {
                    answerIn = this.SecondarySelection(10);
                }
                else
                {
                    answerIn = MbusCondition.DefDataNotOk;
                }
            }
            else
            {
                ActionError(DeviceInteractionBase.Errors.DeviceDiffers, Api.Core.ErrorEventArgs.ESeverity.Fatal);
                answerIn = MbusCondition.DefDataNotOk;
            }
            if (answerIn != MbusCondition.DefDataOk)
            {
                return answerIn;
            }

            // The date check uses the supplied IdentDataSet, and a failure is reported as
            // OutOfRangeDevice.
            if (CheckDateTimeOfDevice(IdentDataSet) == false)
            {
                ActionError(DeviceInteractionBase.Errors.OutOfRangeDevice, Api.Core.ErrorEventArgs.ESeverity.Fatal);
                answerIn = MbusCondition.DefDataNotOk;
            }
            if (answerIn != MbusCondition.DefDataOk)
            {
                return answerIn;
            }
            // The hook runs only after the date check passed, so an override always receives
            // DefDataOk here.
            answerIn = ReadAdditionalData(answerIn);
            if (answerIn != MbusCondition.DefDataOk)
            {
                return answerIn;
            }
            #endregion

            #region schreiben
            // Device memory is updated before the allocation is built from it.
            UpdateDeviceMemory();
            int devUserName = 0;
            int devUserPassword = 0;

            // The credentials computed here go to the convertor, while the M-Bus writer below has
            // UseAuthorization turned off.
            CalcAuthorization(out devUserName, out devUserPassword);
            DataConvertorCaloricWriteBase dataConvertor = GetDataConvertor(devUserName, devUserPassword);

            // The allocation from the convertor's configuration is set on the convertor before
            // GenerateFrom, which takes the fresh identification first and the supplied one
            // second.
            Taldetec.Plugins.Device.Memory.MemoryAllocation memAlloc = DevMemory.CreateMemoryAllocation(dataConvertor.Configuration);
            dataConvertor.SetMemoryAllocation(memAlloc);
            dataConvertor.GenerateFrom(newIdentData, IdentDataSet);

            System.Collections.Generic.List<Api.Mbus.MemoryBlock> changedMemoryBlocks = new System.Collections.Generic.List<Api.Mbus.MemoryBlock>();
            DevMemory.GetModified(ref changedMemoryBlocks);

            MBusWriterSorted mBusWriter = new MBusWriterSorted(this);
            mBusWriter.UseAuthorization = false;
            var toWrite = dataConvertor.Items.ToList();
            // A failed M-Bus write is returned at once; otherwise the RAM write result is returned.
            answerIn = mBusWriter.WriteItems(toWrite);
            if (answerIn != MbusCondition.DefDataOk)
            {
                return answerIn;
            }
            // Prepare is called on the RAM writer before its items, taken from the convertor's
            // ItemValuesContainer, are written.
            RamWriterSorted ramWriter = new RamWriterSorted(DevMemory, this);
            ramWriter.Prepare();
            System.Collections.Generic.List<Api.Mbus.MbusValue> ramMbusValItems = ItemValuesContainer.GetRamItemsFromContainer(dataConvertor.ItemValuesContainer);
            answerIn = ramWriter.WriteItems(ramMbusValItems);

            return answerIn;
            #endregion 
        }
    }
}
