/*
 * Reads parameterizing data from a heat device and passes it to listeners as a data-item set.
 * DoWork opens the connection, reads with the ForwardOnIncompatible flag, checks the answer,
 * closes the connection and stores ExitCode. InteractionReady refreshes device memory, has
 * DataGeneratorHeatReadParamData fill a DeviceDataItemsHeat from DevMemory and ValuesMapMBus, and
 * raises the data-received event. Both public flags are only read during those steps, so they must
 * be set before the work starts.
 */
namespace Taldetec.Plugins.Device.heat.Interaction
{
    using System;
    using System.ComponentModel;
    using System.Threading;

    using Taldetec.Api.Core;
    using Taldetec.Api.Data;
    using Taldetec.Api.Exception;
    using Taldetec.Api.Threading;
    using Taldetec.Api.Logging;
    using Taldetec.Api.Oem;
    using Taldetec.Api.Mbus.Interaction;
    using Taldetec.MbusCodec;
    using Taldetec.Plugins.Device.Exceptions;
    using Taldetec.Plugins.Device.Interaction;
    using Taldetec.Plugins.Device.heat.Data;
    using Taldetec.Plugins.Device.heat.ReadConvertors;
    using Taldetec.Protocol.Mbus.Exceptions;

    using DefaultExitCondition = Taldetec.Api.Threading.DefaultExitCondition;
    using DataItemsSet = Taldetec.Api.Data.DataItems.DataItemsSetWEventArgs;

    /// <summary>
    /// Interaction with device - read parameterizing classes.
    /// </summary>
    public class DeviceHeatReadParamData : DeviceHeatManagedRead
    {
        /// <summary>
        /// Logger.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceHeatReadParamData));

        /// <summary>
        /// Type attributes can be updated from heat or cold.
        /// </summary>
        public bool UpdateTypeAttributesFlag
        {
            // Write-only from outside; it is read only in InteractionReady, where it is handed to
            // the data generator.
            private get; set;
        }

        /// <summary>
        /// Set this flag if it is necessary to forward on incomplite readings.
        /// </summary>
        public bool ForwardOnIncompatible
        {
            // Write-only from outside; DoWork passes it as the second argument of Read.
            private get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the DeviceHeatReadParamData class.
        /// </summary>
        /// <param name="interactionData_">Object for access to all data connected with interaction.</param>
        public DeviceHeatReadParamData(InteractionData interactionData_)
            : base(EAction.RTR_ReadParameterize, interactionData_)
        {
            // Both flags start false, so they only take effect when a caller sets them.
            this.ForwardOnIncompatible = false;
            this.UpdateTypeAttributesFlag = false;
        }

        /// <summary>
        /// Method is called when Interaction is Ready.
        /// </summary>
        protected override void InteractionReady()
        {
            // devices memory should be prepared in any case. no matter it is handmade or Mbus.
            this.UpdateDeviceMemory();

            // A new container on every call, so items from an earlier interaction are not mixed
            // in.
            DeviceDataItemsHeat parametrizing = new DeviceDataItemsHeat();

            // The generator works on the memory refreshed just above, so UpdateDeviceMemory has to
            // run first.
            DataGeneratorHeatReadParamData generator = new DataGeneratorHeatReadParamData(this.DevMemory, this.ValuesMapMBus, this.UpdateTypeAttributesFlag);
            generator.Fill(parametrizing);

            DataItemsSet dataItemsSetWEventArgs = new DataItemsSet(parametrizing);
            this.InvokeEventOnDataReceived(dataItemsSetWEventArgs);
        }

        /// <summary>
        /// Perform the work.
        /// </summary>
        /// <param name="sender_">Sender.</param>
        /// <param name="evArgs_">The DoWorkEventArgs inctance.</param>
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            // The plugin name is only used in the start and exit debug lines.
            string deviceType = OemSettings.GetOemPluginName(this.DeviceId);
            _log.DebugFormat("DEV: {0}, Start ({1})", deviceType, this);
            // Cleared at the start of every run so no values from a previous run remain.
            this.ValuesList.Clear();

            // Last Received Telegram.
            this.LastReceivedTelegram = null;

            // Stays null when opening fails, because the read is then skipped.
            Condition condition = null;

            this.SetAddrBroadcast();

            // If ActionError absorbs an open failure, the failure code set in the catch becomes
            // the final ExitCode.
            DefaultExitCondition.EExitCode exitResult = DefaultExitCondition.EExitCode.NotSpecified;
            // Sleep(0) gives the rest of this thread's time slice to other ready threads before
            // the transfer starts.
            Thread.Sleep(0);
            // Counting starts before the open, but the result is only output in the finally block,
            // which is reached only after a successful open.
            this.TransferredBytesCounter.StartMeasureTransferedBytes();

            // Gates the read: when ActionError absorbs an open failure, execution falls through
            // with this still false and nothing is read.
            bool openSucceded = false;
            try
            {
                this.OpenConnection();
                openSucceded = true;
            }
            catch (TaldetecCommunicationBlockedException e1)
            {
                exitResult = DefaultExitCondition.EExitCode.NotStarted;
                _log.Debug(e1);
                // A false answer from ActionError means the error is not absorbed; ExitCode is
                // stored first so it is set even though the exception propagates.
                if (!this.ActionError(Errors.ActionNotStarted, ErrorEventArgs.ESeverity.Warning))
                {
                    this.ExitCode = exitResult;
                    throw;
                }
            }
            catch (TaldetecNoAnswerFromDeviceException e2)
            {
                // A missing answer while opening maps to Error, while the same exception during
                // the read maps to NotStarted.
                exitResult = DefaultExitCondition.EExitCode.Error;
                _log.Debug(e2);
                if (!this.ActionError(Errors.NoAnswerFromDevice, ErrorEventArgs.ESeverity.Warning))
                {
                    this.ExitCode = exitResult;
                    throw;
                }
            }
            catch (TaldetecCommunicationNotSetException e3)
            {
                exitResult = DefaultExitCondition.EExitCode.NotStarted;
                _log.Debug(e3);
                if (!this.ActionError(Errors.ActionNotStarted, ErrorEventArgs.ESeverity.Warning))
                {
                    this.ExitCode = exitResult;
                    throw;
                }
            }

            if (openSucceded)
            {
                try
                {
                    condition = this.Read(true, this.ForwardOnIncompatible);

                    // DefDataOk leads to a break check, DefNoData reports nothing, and any other
                    // condition reports NoAnswerFromDevice; in all three cases DoAnswerCheck still
                    // runs.
                    if (condition == MbusCondition.DefDataOk)
                    {
                        this.DoBreakCheck();
                    }
                    else if (condition != MbusCondition.DefNoData)
                    {
                        this.ActionError(Errors.NoAnswerFromDevice, ErrorEventArgs.ESeverity.Warning);
                    }

                    // exitResult is passed by reference so DoAnswerCheck can set the code from the
                    // condition.
                    this.DoAnswerCheck(condition, ref exitResult);
                }
                catch (BreakException e4)
                {
                    // A break is recorded as Break and is never passed to ActionError.
                    exitResult = DefaultExitCondition.EExitCode.Break;
                    _log.Debug(e4);
                }
                catch (TaldetecNoAnswerFromDeviceException e5)
                {
                    exitResult = DefaultExitCondition.EExitCode.NotStarted;
                    _log.Debug(e5);
                    if (!this.ActionError(Errors.NoAnswerFromDevice, ErrorEventArgs.ESeverity.Warning))
                    {
                        this.ExitCode = exitResult;
                        throw;
                    }
                }
                catch (TaldetecCommunicationNotSetException e4)
                {
                    exitResult = DefaultExitCondition.EExitCode.NotStarted;
                    _log.Debug(e4);
                    if (!this.ActionError(Errors.ActionNotStarted, ErrorEventArgs.ESeverity.Warning))
                    {
                        this.ExitCode = exitResult;
                        throw;
                    }
                }
                catch (NotSupportedDeviceException e6)
                {
                    exitResult = DefaultExitCondition.EExitCode.NotStarted;
                    // An unsupported device is logged at Info level, unlike the Debug or Error
                    // level of the other handlers.
                    _log.Info(e6);
                    if (!this.ActionError(Errors.DeviceNotSupported, ErrorEventArgs.ESeverity.Warning))
                    {
                        this.ExitCode = exitResult;
                        throw;
                    }
                }
                catch (Exception e7)
                {
                    // The catch-all passes the exception itself to ActionError instead of an
                    // Errors constant.
                    exitResult = DefaultExitCondition.EExitCode.NotStarted;
                    _log.Error(e7);
                    if (!this.ActionError(e7, ErrorEventArgs.ESeverity.Warning))
                    {
                        this.ExitCode = exitResult;
                        throw;
                    }
                }
                finally
                {
                    // Runs whether the read succeeded, was broken off or rethrows; of the errors
                    // from closing, only TaldetecCommunicationNotSetException is swallowed.
                    try
                    {
                        this.CloseConnection();
                    }
                    catch (TaldetecCommunicationNotSetException e2)
                    {
                        _log.Debug(e2);
                    }

                    this.TransferredBytesCounter.OutputMeasureTransferedBytes("ReadParameterizing");
                }
            }

            this.ExitCode = exitResult;

            _log.DebugFormat("DEV: {0}, ExitCode={1}", deviceType, this.ExitCode);
        }
    }
}
