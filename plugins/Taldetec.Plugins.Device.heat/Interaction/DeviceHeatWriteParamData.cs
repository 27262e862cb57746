/*
 * Writes parameterizing data to a heat device. DoWork rejects a missing or empty WriteData before
 * any connection is opened. Otherwise it builds a DataConvertorHeatWriteParamData from DevMemory,
 * ValuesMapMBus and WriteData, opens the connection, writes, checks the answer, closes the
 * connection and stores ExitCode. The write goes through a WriteManagerHeat that
 * CreateWriteManager loads with this object's read and write data, password calculator, device
 * memory and two new sorted writers; WriteSorted then runs with the converter. Each caught failure
 * goes to ActionError, and a false answer there stores the exit code and rethrows.
 */
namespace Taldetec.Plugins.Device.heat.Interaction
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using Taldetec.Api.Core;
    using Taldetec.Api.Exception;
    using Taldetec.Plugins.Device.Interaction;
    using Taldetec.Plugins.Device.heat.WriteConvertors;
    using Taldetec.Api.Logging;
    using Taldetec.Api.Oem;
    using Taldetec.Plugins.Device.Helpers;
    using Taldetec.Plugins.Device.Write;
    using Taldetec.Plugins.Device.heat.Write;
    using Taldetec.Protocol.Mbus.Exceptions;

    using DefaultExitCondition = Taldetec.Api.Threading.DefaultExitCondition;
    using Condition = Taldetec.Api.Threading.Condition;
    using EAction = Taldetec.Api.Threading.EAction;
    using MbusCondition = Taldetec.Api.Mbus.Interaction.MbusCondition;
    using WriteManager = Taldetec.Plugins.Device.heat.Write.WriteManagerHeat;

    /// <summary>
    /// Interaction with device - write parameterizing classes.
    /// </summary>
    public class DeviceHeatWriteParamData : DeviceHeatManagedWrite
    {
        /// <summary>
        /// Logger.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceHeatWriteParamData));

        /// <summary>
        /// Initializes a new instance of the DeviceHeatWriteParamData class.
        /// </summary>
        /// <param name="interactionData_">Object for access to all data connected with interaction.</param>
        public DeviceHeatWriteParamData(InteractionData interactionData_)
            : base(EAction.RTR_WriteParameterize, interactionData_)
        {
        }

        /// <summary>
        /// Method is called when Interaction is Ready.
        /// </summary>
        protected override void InteractionReady()
        {
        }

        /// <summary>
        /// Perform the work.
        /// </summary>
        /// <param name="sender_">Sender.</param>
        /// <param name="evArgs_">DoWorkEventArgs instance.</param>
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            // The plugin name is only used in the start and exit debug lines.
            string deviceType = OemSettings.GetOemPluginName(this.DeviceId);
            _log.DebugFormat("DEV: {0}, Start ({1})", deviceType, this);

            Condition condition = null;

            // Called before the argument check, so it happens even when the method returns early.
            this.SetAddrBroadcast();

            // A missing or empty write set is reported as Critical and ends with NotStarted before
            // any converter, byte counting or connection is set up.
            if (this.WriteData == null || this.WriteData.Count == 0)
            {
                this.ActionError(Errors.ArgumentsException, ErrorEventArgs.ESeverity.Critical);
                this.ExitCode = DefaultExitCondition.EExitCode.NotStarted;
                return;
            }

            // If ActionError absorbs an open failure, the failure code set in the catch becomes
            // the final ExitCode.
            DefaultExitCondition.EExitCode exitResult = DefaultExitCondition.EExitCode.NotSpecified;
            // Sleep(0) gives the rest of this thread's time slice to other ready threads before
            // the transfer starts.
            Thread.Sleep(0);

            // Get converter.
            DataConvertorHeatWriteParamData dataConvertor = new DataConvertorHeatWriteParamData(this.DevMemory, this.ValuesMapMBus, this.WriteData);

            // Init linked classes.
            this.TransferredBytesCounter.StartMeasureTransferedBytes();

            // Gates the write: when ActionError absorbs an open failure, execution falls through
            // with this still false and nothing is written.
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
                // the write maps to NotStarted.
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
                    // The converter is built before the open but is only used once the connection
                    // is open.
                    condition = this.Write(dataConvertor);

                    // Only DefDataOk triggers a break check; other conditions raise no ActionError
                    // here and are left to DoAnswerCheck.
                    if (condition == MbusCondition.DefDataOk)
                    {
                        this.DoBreakCheck();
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
                catch (TaldetecCommunicationNotSetException e6)
                {
                    exitResult = DefaultExitCondition.EExitCode.NotStarted;
                    _log.Debug(e6);
                    if (!this.ActionError(Errors.ActionNotStarted, ErrorEventArgs.ESeverity.Warning))
                    {
                        this.ExitCode = exitResult;
                        throw;
                    }
                }
                catch (Exception e7)
                {
                    exitResult = DefaultExitCondition.EExitCode.NotStarted;
                    _log.Error(e7);
                    // The catch-all reports the general ActionFailed error rather than the caught
                    // exception.
                    if (!this.ActionError(Errors.ActionFailed, ErrorEventArgs.ESeverity.Warning))
                    {
                        this.ExitCode = exitResult;
                        throw;
                    }
                }
                finally
                {
                    // Runs whether the write succeeded, was broken off or rethrows; of the errors
                    // from closing, only TaldetecCommunicationNotSetException is swallowed.
                    try
                    {
                        this.CloseConnection();
                    }
                    catch (TaldetecCommunicationNotSetException e2)
                    {
                        _log.Debug(e2);
                    }

                    // The byte count is output only when the open succeeded, because the counter
                    // output lives in this finally block.
                    this.TransferredBytesCounter.OutputMeasureTransferedBytes("WriteParam");
                }
            }

            this.ExitCode = exitResult;

            _log.DebugFormat("DEV: {0}, ExitCode={1}", deviceType, this.ExitCode);
        }

        /// <summary>
        /// Start write proccess.
        /// </summary>
        /// <param name="dataConvertor_">Converter instance.</param>
        /// <returns>Result condition.</returns>
        private Condition Write(DataConvertorHeatWriteParamData dataConvertor_)
        {
            // A new manager is created for every write, so it picks up the current ReadData,
            // WriteData and DevMemory at that moment.
            WriteManager heatWriteManager = this.CreateWriteManager();
            Condition retVal = heatWriteManager.WriteSorted(dataConvertor_);
            return retVal;
        }

        /// <summary>
        /// Create heat write manager.
        /// </summary>
        /// <returns>WriteManagerHeat instance.</returns>
        private WriteManager CreateWriteManager()
        {
            WriteManager retVal = new WriteManager(this, this);
            retVal.ReadData = this.ReadData;
            retVal.WriteData = this.WriteData;
            retVal.PwdCalculator = this.PwdCalculator;
            retVal.DevMemory = this.DevMemory;
            retVal.MBusWriterSorted = new MBusWriterSorted(this);
            // The RAM writer gets the same DevMemory that was assigned to the manager above, and
            // both writers are created new for each manager.
            retVal.RamWriterSorted = new RamWriterSorted(this.DevMemory, this);

            return retVal;
        }
    }
}
