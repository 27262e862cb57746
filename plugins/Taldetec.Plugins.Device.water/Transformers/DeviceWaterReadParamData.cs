/*
 * Reads the parameterizing data of a water meter over an M-Bus connection and raises it as a
 * single W data set. The constructor passes the incoming interaction to the base unchanged, unlike
 * the read-all, which drops device memory. DoWork takes the same steps: reset state, open, Read
 * with the configured authorization and forwarding flags, check the answer, close, and copy the
 * local exit code to ExitCode. The three properties are read during DoWork and InteractionReady,
 * so they take effect only if set before those run.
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

    /// <summary>
    /// Same flow as DeviceWaterReadAllData, but authorization, forwarding on incompatible devices
    /// and the type attribute flag are configurable, and only parameter data is raised.
    /// </summary>
    public class DeviceWaterReadParamData : DeviceWaterManagedRead
    {
        #region Properties
        /// <summary>
        /// Used to call DataGeneratorWaterReadParamData::Fill.
        /// </summary>
        public bool UpdateTypeAttributesFlag { private get; set; }

        /// <summary>
        /// This is passed as the first argument of Read; setting it false makes the read run
        /// without authorization.
        /// </summary>
        public bool UseAuthorization { private get; set; }
        /// <summary>
        /// This is passed as the second argument of Read; a caller can set it true so the read
        /// continues on an incompatible device, as the read-all does.
        /// </summary>
        public bool ForwardOnIncompatible { private get; set; }

        #endregion
        #region Constructor

        /// <summary>DeviceWaterReadParamData</summary>
        /// <param name="interaction_"></param>
        public DeviceWaterReadParamData(InteractionData interaction_)
            : base(DefaultEAction.ReadParameterizingWater, interaction_)
        {
            // Defaults: stop on an incompatible device, use authorization, and don't update type
            // attributes.
            ForwardOnIncompatible = false;
            UseAuthorization = true;
            UpdateTypeAttributesFlag = false;
        }

        #endregion

        #region Override DeviceInteractionBase
        /// <summary>InteractionReady</summary>
        protected override void InteractionReady()
        {
            //has to be the first
            UpdateDeviceMemory();

            var mp = new DeviceDataItemsWater();
            // UpdateDeviceMemory above must run first so that the generator fills from refreshed
            // memory; the caller's flag is passed straight to the generator.
            var ga = new DataGeneratorWaterReadParamData(DevMemory, ValuesMapMBus, UpdateTypeAttributesFlag);
            ga.Fill(mp);

            var ev = new DataItemsSetWEventArgs(mp);
            // Only the W parameter set is raised; no read-all R set is produced here.
            InvokeEventOnDataReceived(ev);
        }

        #endregion

        #region Override Interaction

        // ReSharper disable once InconsistentNaming
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceWaterReadParamData));

        /// <summary>The work itself</summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            // The plugin name is used only for the start and end debug lines.
            var oemPluginName = OemSettings.GetOemPluginName(DeviceId);
            _log.DebugFormat("DEV: {0}, Start ({1})", oemPluginName, this);

            // This drops the values and the last telegram of any earlier run on this instance.
            ValuesList.Clear();
            LastReceivedTelegram = null;
            Condition condition = null;
            SetAddrBroadcast();

            // Config01 remains the result only if neither DoAnswerCheck, through its ref argument,
            // nor a catch below changes it.
            var exitCode = DefaultExitCondition.EExitCode.Config01;
            // This gives up the rest of the time slice before the connection is opened.
            Thread.Sleep(0);

            // Counting starts here, but the count is written only from the finally block, so a
            // failed open produces no output.
            TransferredBytesCounter.StartMeasureTransferedBytes();

            var communicationOpened = false;
            try
            {
                OpenConnection();
                // This is reached only when OpenConnection returns; a swallowed open failure
                // leaves it false and skips both reading and closing.
                communicationOpened = true;
            }
            catch (TaldetecCommunicationBlockedException ex0)
            {
                exitCode = DefaultExitCondition.EExitCode.Error;
                _log.Debug(ex0);
                // When ActionError returns true, the failure is swallowed and DoWork ends with
                // exitCode Error; when it returns false, ExitCode is set first so the rethrown
                // exception still leaves a result.
                if (!ActionError(Errors.CommunicationsError, ErrorEventArgs.ESeverity.UserError))
                {
                    ExitCode = exitCode;
                    throw;
                }
            }
            catch (TaldetecNoAnswerFromDeviceException ex0)
            {
                // No answer while opening gives NoDeviceFound; no answer during the read gives
                // Error.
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
                        // Authorization follows the UseAuthorization property, unlike the
                        // read-all, which always uses it.
                        condition = Read(UseAuthorization, ForwardOnIncompatible);
                        // Only a data-OK condition leads to a break check; DefNoData skips both
                        // the check and the error report.
                        if (condition == MbusCondition.DefDataOk)
                        {
                            DoBreakCheck();
                        }
                        else if (condition != MbusCondition.DefNoData)
                        {
                            // Any other condition is reported but still passed to DoAnswerCheck,
                            // which may set exitCode.
                            ActionError(Errors.DeviceNoResponding, ErrorEventArgs.ESeverity.UserError);
                        }

                        // Check ACK from server
                        DoAnswerCheck(condition, ref exitCode);
                    }
                    catch (BreakException ex) // Writing was stopped with break
                    {
                        // A break ends without ActionError or a rethrow, so ExitCode becomes Break
                        // at the end.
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
                        // Here this failure is reported as CommunicationsError, while the read-all
                        // reports it as DeviceNoResponding.
                        exitCode = DefaultExitCondition.EExitCode.Error;
                        _log.Debug(ex);
                        // Unlike the read-all, this failure can be rethrown when ActionError
                        // returns false.
                        if (!ActionError(Errors.CommunicationsError, ErrorEventArgs.ESeverity.UserError))
                        {
                            ExitCode = exitCode;
                            throw;
                        }
                    }
                    catch (NotSupportedDeviceException ex)
                    {
                        // An unsupported device is logged at info level and handed to ActionError
                        // as IncompatibleDevice.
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
                        // This catch-all is placed last; ActionError receives the exception object
                        // rather than an error code.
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
                        // This runs on every path after a successful open, including rethrows from
                        // the catches above.
                        CloseConnection();
                    }
                    catch (TaldetecCommunicationNotSetException ex1)
                    {
                        // Only this exception type is swallowed; any other close failure
                        // propagates out of the finally block.
                        _log.Debug(ex1);
                    }

                    // The byte count is reported whether the read succeeded or failed.
                    TransferredBytesCounter.OutputMeasureTransferedBytes("ReadParameterizing");
                }
            }

            // This is reached only when no exception escaped, because the rethrow paths set
            // ExitCode before throwing.
            ExitCode = exitCode;
            _log.DebugFormat("DEV: {0}, ExitCode={1}", oemPluginName, ExitCode);
        }

        #endregion
    }
}
