/*
 * Runs the read-all action for a caloric device over M-Bus and publishes the result as two data
 * sets. DoWork opens the connection, reads with Read(true, true), turns the resulting condition or
 * any caught exception into an exit code, and closes the connection in a finally block whenever it
 * was opened. InteractionReady turns DevMemory and ValuesMapMBus into the data sets and raises
 * them. Errors go through ActionError: a false return makes the caught exception propagate after
 * ExitCode is set, while a true return lets DoWork finish with that error's exit code.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Oem;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.ReadConvertors;
using Taldetec.Plugins.Device.Exceptions;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Protocol.Mbus.Exceptions;
using System;

namespace Taldetec.Plugins.Device.caloric.Transformers
{
    using Exception = System.Exception;
    public class DeviceCaloricReadAllData : DeviceCaloricManagedRead
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceCaloricReadAllData));

        /// <summary>
        /// Rebuilds the interaction data from the caller's, keeping device id, session, state,
        /// protocol, notification and credentials but passing null in the second and last
        /// positions, and tags the action as EAction.DeviceReadAll.
        /// </summary>
        public DeviceCaloricReadAllData(InteractionData interaction_) : base(Api.Threading.EAction.DeviceReadAll, new InteractionData(interaction_.DeviceId, null, interaction_.DeviceSession, interaction_.StateData, interaction_.Protocol, interaction_.ActionNotification, interaction_.UserName, interaction_.UserPassword, null))
        {
        }

        protected override void InteractionReady()
        {
            // UpdateDeviceMemory runs before either generator, so both read DevMemory after the
            // update.
            UpdateDeviceMemory();

            //работаем с параметрами только для чтения
            DeviceDataItemsCaloric dsData = new DeviceDataItemsCaloric();
            // The first set is filled by DataGeneratorCaloricReadAll and raised through
            // InvokeOnDataReceived wrapped in DataItemsSetREventArgs.
            DataGeneratorCaloricReadAll dataGenerator = new DataGeneratorCaloricReadAll(DevMemory, ValuesMapMBus);
            dataGenerator.Fill(dsData);

            DataItemsSetREventArgs args = new DataItemsSetREventArgs(dsData);
            InvokeOnDataReceived(args);

            //работаем с параметрами только для чтения
            DeviceDataItemsCaloric dsData2 = new DeviceDataItemsCaloric();
            // The second set comes from DataGeneratorCaloricReadParamData with its flag set to
            // true and goes through the other event path, InvokeEventOnDataReceived, as
            // DataItemsSetWEventArgs.
            DataGeneratorCaloricReadParamData dataGenerator2 = new DataGeneratorCaloricReadParamData(DevMemory, ValuesMapMBus, true);
            dataGenerator2.Fill(dsData2);

            DataItemsSetWEventArgs args2 = new DataItemsSetWEventArgs(dsData2);
            InvokeEventOnDataReceived(args2);
        }

        /// <summary>
        /// Principal routine ReadAll
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        public override void DoWork(object sender_, System.ComponentModel.DoWorkEventArgs evArgs_)
        {
            string oemPlugin = OemSettings.GetOemPluginName(DeviceId);
            _log.DebugFormat("DEV: {0}, Start ({1})", oemPlugin, this);

            // Clearing the values and the last telegram keeps results from an earlier run on this
            // instance out of the new one.
            ValuesList.Clear();
            LastReceivedTelegram = null;

            //standard
            Api.Threading.Condition resultCondition = null;

            SetAddrBroadcast();
            // exitCode starts as Exception and keeps that value unless a catch block or
            // DoAnswerCheck replaces it.
            Api.Threading.DefaultExitCondition.EExitCode exitCode = Api.Threading.DefaultExitCondition.EExitCode.Exception;

            // Sleep(0) gives up the rest of the thread's time slice before byte measuring starts.
            System.Threading.Thread.Sleep(0);
            TransferredBytesCounter.StartMeasureTransferedBytes();

            bool isOpen = false;
            try
            {
                // Only these three connection exceptions are handled; any other exception from
                // OpenConnection leaves DoWork before this method sets ExitCode.
                OpenConnection();
                isOpen = true;
            }
            catch (TaldetecCommunicationBlockedException e1)
            {
                exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                _log.Debug(e1);
                // When ActionError returns false, ExitCode is recorded first and the exception is
                // then rethrown; a true return continues with isOpen still false.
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
                // A missing communication setting is reported as CommunicationBlocked, the same
                // error that a blocked channel gets.
                if (ActionError(DeviceInteractionBase.Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                {
                    ExitCode = (Api.Threading.DefaultExitCondition.EExitCode)exitCode;
                    throw;
                }
            }

            // If opening failed but the error was absorbed, no read is attempted and the exit code
            // from the catch block stands.
            if (isOpen)
            {
                try
                {
                    // DefDataOk triggers a break check, DefNoData is accepted without a report,
                    // and any other condition is reported as NoDeviceAnswer; DoAnswerCheck then
                    // maps the condition onto exitCode in every case.
                    resultCondition = Read(true, true);
                    if (resultCondition == MbusCondition.DefDataOk)
                    {
                        DoBreakCheck();
                    }
                    else if (resultCondition != MbusCondition.DefNoData)
                    {
                        ActionError(DeviceInteractionBase.Errors.NoDeviceAnswer, Api.Core.ErrorEventArgs.ESeverity.Fatal);
                    }
                    DoAnswerCheck(resultCondition, ref exitCode);
                }
                catch (BreakException e)
                {
                    // A break ends the read with BreakSignal and is not passed to ActionError.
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
                    // Unlike the other handlers, this one never rethrows, whatever ActionError
                    // returns.
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                    _log.Debug(e);
                    ActionError(DeviceInteractionBase.Errors.NoDeviceAnswer, Api.Core.ErrorEventArgs.ESeverity.Fatal);
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                }
                catch (NotSupportedDeviceException e)
                {
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                    _log.Info(e);
                    if (ActionError(DeviceInteractionBase.Errors.DeviceNotSupported, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                    {
                        ExitCode = exitCode;
                        throw;
                    }
                }
                catch (Exception e)
                {
                    // Any other exception is passed itself to ActionError and logged at error
                    // level.
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                    _log.Error(e);
                    if (ActionError(e, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                    {
                        ExitCode = exitCode;
                        throw;
                    }
                }
                finally
                {
                    try
                    {
                        // A CommunicationNotSetException thrown while closing is only logged, so
                        // it does not replace the outcome already recorded in exitCode.
                        CloseConnection();
                    }
                    catch (TaldetecCommunicationNotSetException e)
                    {
                        _log.Debug(e);
                    }

                    // The byte count is output only when the connection opened, although measuring
                    // started before the open attempt.
                    TransferredBytesCounter.OutputMeasureTransferedBytes("ReadAll");
                }
            }
            ExitCode = exitCode;
            _log.DebugFormat("DEV: {0}, ExitCode={1}", oemPlugin, ExitCode);
        }
    }
}
