/*
 * Runs the read-all action for a heat meter. DoWork clears earlier results, opens the connection
 * and, only if it opened, reads with authorization before closing it again. Exceptions are turned
 * into an exit code; ActionError decides whether each one is absorbed or rethrown.
 * InteractionReady builds two data sets from the device memory and the M-Bus value map: the
 * current and storage values, and the first parameter set. It raises one event for each.
 */
using Taldetec.Api.Core;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Oem;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Plugins.Device.heat.ReadConvertors;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Protocol.Mbus.Exceptions;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using Taldetec.Plugins.Device.Exceptions;
using Taldetec.Api.Exception;
using Taldetec.Protocol.Mbus.Interaction;
using System;

namespace Taldetec.Plugins.Device.heat.Interaction
{
    using Exception = System.Exception;

    /// <summary>
    /// Reads all values of the heat meter.
    /// </summary>
    public class DeviceHeatReadAllData : DeviceHeatManagedRead
    {
        /// <summary>
        /// A single logger shared by all instances.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceHeatReadAllData));
        //
        public DeviceHeatReadAllData(InteractionData interactionData_)
        : base(EAction.ReadAll, interactionData_)
        {
        }
        //
        protected override void InteractionReady()
        {
            // The device memory is refreshed before both generators below read DevMemory.
            UpdateDeviceMemory();

            // "read current and storage values" of download (not tariff).
            DeviceDataItemsHeat ddiReadAll = new DeviceDataItemsHeat();
            DataGeneratorHeatReadAll dgEngine = new DataGeneratorHeatReadAll(DevMemory, ValuesMapMBus);
            dgEngine.Fill(ddiReadAll);

            DataItemsSetREventArgs earDevReadAll = new DataItemsSetREventArgs(ddiReadAll);
            // The read-all set goes out through InvokeOnDataReceived with R-type arguments, while
            // the parameter set below uses InvokeEventOnDataReceived with W-type arguments.
            InvokeOnDataReceived(earDevReadAll);

            // "read param1" of download (not tariff).
            DeviceDataItemsHeat ddiReadParam1 = new DeviceDataItemsHeat();
            // Builds the parameter set from the same memory and value map as the read-all set.
            DataGeneratorHeatReadParamData param1 = new DataGeneratorHeatReadParamData(DevMemory, ValuesMapMBus, true);
            param1.Fill(ddiReadParam1);

            DataItemsSetWEventArgs earParam1Read = new DataItemsSetWEventArgs(ddiReadParam1);
            InvokeEventOnDataReceived(earParam1Read);
        }
        //
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            // The OEM name is used only in the log lines.
            string strOemDeviceName = OemSettings.GetOemPluginName(DeviceId);
            _log.DebugFormat("DEV: {0}, Start ({1})", strOemDeviceName, this, null);
            // first: clear previous contains
            ValuesList.Clear();
            //
            // (in case of break etc...)
            LastReceivedTelegram = null;
            //
            Condition answer = null;
            // prepare interaction
            SetAddrBroadcast();
            //
            // devide interaction
            // prepare exit code for not reset
            var exitCode = DefaultExitCondition.EExitCode.ExecutionError;
            // Set before the connection is opened and Read is called.
            ReadChannel = DeviceHeatInteraction.EReadChannel.ALL;
            //
            Thread.Sleep(0);
            //
            TransferredBytesCounter.StartMeasureTransferedBytes();
            // Stays false when OpenConnection throws and ActionError lets execution continue; the
            // read is then skipped and the exit code set by the catch is used.
            bool bOpenConnect = false;
            try
            {
                OpenConnection();
                bOpenConnect = true;
            }
            catch (TaldetecCommunicationBlockedException bEx)
            {
                // A blocked communication maps to NotRespondable, while no answer during the open
                // maps to Error, unlike NotRespondable for no answer during the read.
                exitCode = DefaultExitCondition.EExitCode.NotRespondable;
                _log.Debug(bEx);

                // When ActionError returns false the action aborts: ExitCode is stored first so it
                // is set even though the exception is rethrown.
                if (!ActionError(Errors.ErrCommunicationBlocked, ErrorEventArgs.ESeverity.Warning))
                {
                    ExitCode = exitCode;
                    throw;
                }
            }
            catch (TaldetecNoAnswerFromDeviceException anEx)
            {
                exitCode = DefaultExitCondition.EExitCode.Error;
                _log.Debug(anEx);
                if (!ActionError(Errors.ErrNoAnswer, ErrorEventArgs.ESeverity.Warning))
                {
                    ExitCode = exitCode;
                    throw;
                }
            }
            catch (TaldetecCommunicationNotSetException icnsEx)
            {
                exitCode = DefaultExitCondition.EExitCode.NotRespondable;
                _log.Debug(icnsEx);
                if (!ActionError(Errors.ErrCommunicationBlocked, ErrorEventArgs.ESeverity.Warning))
                {
                    ExitCode = exitCode;
                    throw;
                }
                //
            }


            if (bOpenConnect)
            {
                try
                {
                    // Read is asked to use authorization and to forward on incompatible devices.
                    answer = Read(useAuthorization_: true, forwardOnIncompatible_: true);

                    // DefDataOk leads to DoBreakCheck, whose BreakException is caught below;
                    // DefNoData raises no error, and any other condition is reported as
                    // ErrNoAnswer.
                    if (answer == MbusCondition.DefDataOk)
                    {
                        DoBreakCheck();
                    }
                    else if (answer != MbusCondition.DefNoData)
                        ActionError(Errors.ErrNoAnswer, ErrorEventArgs.ESeverity.Warning);

                    // DoAnswerCheck gets the answer and may change the pending exit code through
                    // the ref argument.
                    DoAnswerCheck(answer, ref exitCode);
                }
                catch (BreakException brkx)
                {
                    // A break only sets its exit code and is logged; it is neither passed to
                    // ActionError nor rethrown.
                    exitCode = DefaultExitCondition.EExitCode.BreakReceived;
                    _log.Debug(brkx);
                }
                catch (TaldetecNoAnswerFromDeviceException anEx)
                {
                    exitCode = DefaultExitCondition.EExitCode.NotRespondable;
                    _log.Debug(anEx);
                    if (!ActionError(Errors.ErrNoAnswer, ErrorEventArgs.ESeverity.Warning))
                    {
                        ExitCode = exitCode;
                        throw;
                    }
                }
                catch (TaldetecCommunicationNotSetException icnsEx)
                {
                    exitCode = DefaultExitCondition.EExitCode.NotRespondable;
                    _log.Debug(icnsEx);
                    if (!ActionError(Errors.ErrCommunicationBlocked, ErrorEventArgs.ESeverity.Warning))
                    {
                        ExitCode = exitCode;
                        throw;
                    }
                    //
                }
                catch (NotSupportedDeviceException nsdx)
                {
                    exitCode = DefaultExitCondition.EExitCode.NotRespondable;
                    // An unsupported device is logged at Info level and reported as
                    // ErrDeviceNotSupported.
                    _log.Info(nsdx);
                    if (!ActionError(Errors.ErrDeviceNotSupported, ErrorEventArgs.ESeverity.Warning))
                    {
                        ExitCode = exitCode;
                        throw;
                    }
                }
                catch (Exception anyEx)
                {
                    exitCode = DefaultExitCondition.EExitCode.NotRespondable;
                    _log.Error(anyEx);
                    // The catch-all hands the exception itself to ActionError instead of a
                    // predefined error.
                    if (!ActionError(anyEx, ErrorEventArgs.ESeverity.Warning))
                    {
                        ExitCode = exitCode;
                        throw;
                    }
                }
                finally
                {
                    // Closing always runs after a read attempt; only
                    // TaldetecCommunicationNotSetException from it is swallowed, so the byte count
                    // is still output in that case.
                    try
                    {
                        CloseConnection();
                    }
                    catch (TaldetecCommunicationNotSetException icnsEx)
                    {
                        _log.Debug(icnsEx);
                    }
                    TransferredBytesCounter.OutputMeasureTransferedBytes("ReadAll");
                }
            }
            //

            ExitCode = exitCode;
            //
            _log.DebugFormat("DEV: {0}, ExitCode={1}", strOemDeviceName, ExitCode, null);
        }
    }
}
