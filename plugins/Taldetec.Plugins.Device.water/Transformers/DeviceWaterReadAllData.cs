/*
 * Reads all data from a water meter over an M-Bus connection and raises it as event data. The
 * constructor copies the incoming interaction but sets device memory and the last argument to
 * null, keeping the user name and password. DoWork clears earlier results, opens the connection,
 * calls Read and checks the answer, and closes the connection on every path once it has opened.
 * The result is kept in a local exit code and copied to ExitCode at the end, or just before any
 * rethrow, so callers see a code even when an exception escapes. InteractionReady refreshes device
 * memory before it builds both data sets from it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using Taldetec.Api.Core;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Oem;
using Taldetec.Api.Threading;
using Taldetec.MbusCodec;
using Taldetec.Plugins.Device.Exceptions;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.ReadConvertors;
using Taldetec.Protocol.Mbus.Exceptions;

namespace Taldetec.Plugins.Device.water.Transformers
{
    using Exception = System.Exception;

    /// <summary>DeviceWaterReadAllData</summary>
    public class DeviceWaterReadAllData : DeviceWaterManagedRead
    {
        #region Fields

        // ReSharper disable once InconsistentNaming
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceWaterReadAllData));

        #endregion

        /// <summary>DeviceWaterReadAllData</summary>
        /// <param name="interaction_"></param>
        public DeviceWaterReadAllData(InteractionData interaction_)
            : base(DefaultEAction.ReadAllWater, new InteractionData(
                interaction_.DeviceId,
                null,
                interaction_.DeviceSession,
                interaction_.StateData,
                interaction_.Protocol,
                interaction_.ActionNotification,
                interaction_.UserName,
                interaction_.UserPassword,
                null))
        {
            // Defaults to true, unlike DeviceWaterReadParamData, so a read-all continues on an
            // incompatible device.
            ForwardOnIncompatible = true;
        }

        /// <summary>
        /// Callers can only set this; it is read only inside the class, where it is passed as the
        /// second argument of Read in DoWork.
        /// </summary>
        public bool ForwardOnIncompatible { private get; set; }

        #region Override DeviceInteractionBase

        /// <summary>
        /// InteractionReady
        /// </summary>
        protected override void InteractionReady()
        {
            //has to be the first
            UpdateDeviceMemory();

            // Two sets are raised from the same memory: the read-all data first, then the
            // parameter data with the type attribute update flag true.
            var mp = new DeviceDataItemsWater();
            // DevMemory is read here only after UpdateDeviceMemory, so both generators see the
            // same refreshed memory.
            var ga = new DataGeneratorWaterReadAll(DevMemory, ValuesMapMBus);
            ga.Fill(mp);

            var ev = new DataItemsSetREventArgs(mp);
            // The read-all set goes through InvokeOnDataReceived as an R set, while the parameter
            // set below uses InvokeEventOnDataReceived with W event args.
            InvokeOnDataReceived(ev);

            var mp2 = new DeviceDataItemsWater();
            var ga2 = new DataGeneratorWaterReadParamData(DevMemory, ValuesMapMBus, true);
            ga2.Fill(mp2);

            var ev2 = new DataItemsSetWEventArgs(mp2);
            InvokeEventOnDataReceived(ev2);
        }

        #endregion

        #region Override Interaction

        /// <summary>The work itself</summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            // The OEM plugin name is used only to tag the start and end debug lines.
            var oemPluginName = OemSettings.GetOemPluginName(DeviceId);
            _log.DebugFormat("DEV: {0}, Start ({1})", oemPluginName, this);

            // Clearing the values and the last telegram keeps results from an earlier run on this
            // instance out of this read.
            ValuesList.Clear();
            LastReceivedTelegram = null;
            Condition condition = null;
            SetAddrBroadcast();

            // Config01 stays as the result only if no branch below changes it.
            var exitCode = DefaultExitCondition.EExitCode.Config01;
            // Sleep(0) gives the rest of the current time slice to other ready threads before
            // communication starts.
            Thread.Sleep(0);

            // Byte counting starts before the open attempt, but the count is written only in the
            // finally block, which runs only when the connection was opened.
            TransferredBytesCounter.StartMeasureTransferedBytes();

            var communicationOpened = false;
            try
            {
                // An open failure sets exitCode; if ActionError returns true, the read is skipped
                // and that code is reported. Otherwise the exception is rethrown.
                OpenConnection();
                // This is set only after OpenConnection returns, so a swallowed open failure skips
                // both the read and the close.
                communicationOpened = true;
            }
            catch (TaldetecCommunicationBlockedException ex0)
            {
                exitCode = DefaultExitCondition.EExitCode.Error;
                _log.Debug(ex0);
                // Example: the connection is blocked and ActionError returns true; exitCode is
                // Error, communicationOpened stays false, and DoWork goes straight to the final
                // ExitCode assignment.
                if (!ActionError(Errors.CommunicationsError, ErrorEventArgs.ESeverity.UserError))
                {
                    ExitCode = exitCode;
                    throw;
                }
            }
            catch (TaldetecNoAnswerFromDeviceException ex0)
            {
                // No answer while opening maps to NoDeviceFound, whereas the same exception during
                // the read below maps to Error.
                exitCode = DefaultExitCondition.EExitCode.NoDeviceFound;
                _log.Debug(ex0);
                if (!ActionError(Errors.DeviceNoResponding, ErrorEventArgs.ESeverity.UserError))
                {
                    ExitCode = exitCode;
                    throw;
                }
            }
            catch (TaldetecCommunicationNotSetException ex0)
            {
                exitCode = DefaultExitCondition.EExitCode.Error;
                _log.Debug(ex0);
                if (!ActionError(Errors.CommunicationsError, ErrorEventArgs.ESeverity.UserError))
                {
                    ExitCode = exitCode;
                    throw;
                }
            }

            if (communicationOpened)
            {
                try
                {
                    try
                    {
                        // Authorization is always requested for a read-all.
                        condition = Read(true, ForwardOnIncompatible);
                        // DoBreakCheck runs only when data arrived; a BreakException it throws is
                        // caught below and ends as Break.
                        if (condition == MbusCondition.DefDataOk)
                        {
                            DoBreakCheck();
                        }
                        else if (condition != MbusCondition.DefNoData)
                        {
                            // Any condition other than data OK or no data is reported as no
                            // response, but processing continues to the answer check.
                            ActionError(Errors.DeviceNoResponding, ErrorEventArgs.ESeverity.UserError);
                        }

                        // Check ACK from server
                        DoAnswerCheck(condition, ref exitCode);
                    }
                    catch (BreakException ex) // Writing was stopped with break
                    {
                        // A break is not treated as an error: it is logged at debug level,
                        // ActionError is not called, and nothing is rethrown.
                        exitCode = DefaultExitCondition.EExitCode.Break;
                        _log.Debug(ex);
                    }
                    catch (TaldetecNoAnswerFromDeviceException ex)
                    {
                        exitCode = DefaultExitCondition.EExitCode.Error;
                        _log.Debug(ex);
                        if (!ActionError(Errors.DeviceNoResponding, ErrorEventArgs.ESeverity.UserError))
                        {
                            ExitCode = exitCode;
                            throw;
                        }
                    }
                    catch (TaldetecCommunicationNotSetException ex)
                    {
                        exitCode = DefaultExitCondition.EExitCode.Error;
                        _log.Debug(ex);
                        // This handler never rethrows, whatever ActionError returns.
                        ActionError(Errors.DeviceNoResponding, ErrorEventArgs.ESeverity.UserError);
                        exitCode = DefaultExitCondition.EExitCode.Error;
                    }
                    catch (NotSupportedDeviceException ex)
                    {
                        // An unsupported device is logged at info level, and ActionError decides
                        // whether the exception is rethrown.
                        exitCode = DefaultExitCondition.EExitCode.Error;
                        _log.Info(ex);
                        if (!ActionError(Errors.IncompatibleDevice, ErrorEventArgs.ESeverity.UserError))
                        {
                            ExitCode = exitCode;
                            throw;
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch is last, so it takes any exception not matched above; the
                        // exception itself is handed to ActionError and logged as an error.
                        exitCode = DefaultExitCondition.EExitCode.Error;
                        _log.Error(ex);
                        if (!ActionError(ex, ErrorEventArgs.ESeverity.UserError))
                        {
                            ExitCode = exitCode;
                            throw;
                        }
                    }
                }
                finally
                {
                    try
                    {
                        // The connection is closed on every path once it was opened, including
                        // rethrows, and close errors of this type are only logged.
                        CloseConnection();
                    }
                    catch (TaldetecCommunicationNotSetException ex1)
                    {
                        // Only this exception type is swallowed on close; any other close failure
                        // propagates from the finally block and replaces a pending exception.
                        _log.Debug(ex1);
                    }

                    // The label separates this measurement from the parameterizing read in the
                    // byte count output.
                    TransferredBytesCounter.OutputMeasureTransferedBytes("ReadAll");
                }
            }
            // This line is reached only when no exception escaped, because every rethrow path has
            // already set ExitCode itself.
            ExitCode = exitCode;
            _log.DebugFormat("DEV: {0}, ExitCode={1}", oemPluginName, ExitCode);
        }
        #endregion
    }
}
