/*
 * Carries out the installation action on a caloric meter. DoWork opens the connection, then calls
 * this class's Write, which hands all telegram sending to a WriteManagerCaloric built fresh for
 * each run. The resulting condition then goes through the break and answer checks. Failures while
 * opening or writing are mapped to exit codes and error reports, and the connection is closed in a
 * finally block. GenerateData builds a convertor from a newly read identification using the
 * credentials from CalcAuthorization.
 */
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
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

namespace Taldetec.Plugins.Device.caloric.Transformers
{
    using Exception = System.Exception;
    /// <summary>
    /// Installation does not use the base write sequence: it overrides DoWork and sends
    /// installation telegrams through a write manager, skipping the IdentDataSet checks done in the
    /// base.
    /// </summary>
    internal class DeviceCaloricWriteInstallation : DeviceCaloricWriteBase
    {
        /// <summary>
        /// A separate logger, so that entries are tagged with this type rather than the base type.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceCaloricWriteInstallation));

        /// <summary>
        /// The action is fixed to DeviceInstallationOfDevice. The base constructor copies the
        /// interaction data with two slots nulled and leaves IdentDataSet null.
        /// </summary>
        public DeviceCaloricWriteInstallation(InteractionData interaction_) : base(EAction.DeviceInstallationOfDevice, interaction_)
        {
        }

        /// <summary>
        /// The convertor receives the device memory, the M-Bus value map and the credentials
        /// already derived by the caller. Within this class it is reached through GenerateData.
        /// </summary>
        protected override DataConvertorCaloricWriteBase GetDataConvertor(int devUserName_, int devUserPassword_)
        {
            return new DataConvertorCaloricWriteInstallation(DevMemory, ValuesMapMBus, devUserName_, devUserPassword_);
        }

        /// <summary>
        /// doWork entry point principal task WRITE
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        public override void DoWork(object sender_, System.ComponentModel.DoWorkEventArgs evArgs_)
        {
            // The OEM plugin name is only used to tag the start and end log lines.
            string oemPlugin = OemSettings.GetOemPluginName(DeviceId);
            _log.DebugFormat("DEV: {0}, Start ({1})", oemPlugin, this);

            // Values and the last telegram are cleared so that nothing from an earlier run leaks
            // into this one.
            ValuesList.Clear();
            LastReceivedTelegram = null;

            //standard
            Condition condition = null;
            // Same connection handling as the base write, but the byte count is logged under its
            // own label.
            SetAddrBroadcast();
            // Stays Exception unless one of the handlers below replaces it. DoAnswerCheck receives
            // it by ref on the normal path.
            Api.Threading.DefaultExitCondition.EExitCode exitCode = Api.Threading.DefaultExitCondition.EExitCode.Exception;

            System.Threading.Thread.Sleep(0);
            // Counting starts before the connection opens. The total is only written out in the
            // finally block, which runs only when opening succeeded.
            TransferredBytesCounter.StartMeasureTransferedBytes();

            // Set only after OpenConnection returns. A caught failure leaves it false, so Write
            // and CloseConnection are both skipped.
            bool isOpen = false;

            #region openConn

            try
            {
                OpenConnection();
                isOpen = true;
            }
            catch (TaldetecCommunicationBlockedException e1)
            {
                exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                _log.Debug(e1);
                // When ActionError returns false, ExitCode is stored before rethrowing, because
                // the assignment at the end of DoWork will not be reached.
                if (ActionError(DeviceInteractionBase.Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                {
                    ExitCode = exitCode;
                    throw;
                }
            }
            catch (TaldetecNoAnswerFromDeviceException e2)
            {
                // While opening, a missing answer maps to NoDeviceAnswer. The same exception
                // during Write maps to ConnectionError.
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
                // A connection that is not set is reported under the CommunicationBlocked error,
                // the same as a blocked one.
                exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                _log.Debug(e3);
                if (ActionError(DeviceInteractionBase.Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                {
                    ExitCode = (Api.Threading.DefaultExitCondition.EExitCode)exitCode;
                    throw;
                }
            }
            #endregion
            
            if (isOpen)
            {
                try
                {
                    // This calls the private Write of this class, not the one in the base.
                    condition = this.Write();
                    // The break check only runs after an OK condition. Any other condition goes
                    // straight to DoAnswerCheck.
                    if (condition == MbusCondition.DefDataOk)
                    {
                        DoBreakCheck();
                    }
                    DoAnswerCheck(condition, ref exitCode);
                }
                catch (BreakException e)
                {
                    // A break is only logged: no ActionError is raised and nothing is rethrown.
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.BreakSignal;
                    _log.Debug(e);
                }
                catch (TaldetecNoAnswerFromDeviceException e)
                {
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                    _log.Debug(e);
                    // Unlike the base, a missing answer and a blocked connection here both rethrow
                    // when ActionError returns false.
                    if (ActionError(DeviceInteractionBase.Errors.NoDeviceAnswer, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                    {
                        ExitCode = exitCode;
                        throw;
                    }
                }
                catch (TaldetecCommunicationNotSetException e)
                {
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                    _log.Debug(e);
                    if (ActionError(DeviceInteractionBase.Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                    {
                        ExitCode = exitCode;
                        throw;
                    }
                }
                catch (Exception e)
                {
                    // Any other failure gives a ConnectionError exit code but is reported as
                    // WriteError.
                    exitCode = Api.Threading.DefaultExitCondition.EExitCode.ConnectionError;
                    _log.Error(e);
                    if (ActionError(DeviceInteractionBase.Errors.WriteError, Api.Core.ErrorEventArgs.ESeverity.Fatal) == false)
                    {
                        ExitCode = (Api.Threading.DefaultExitCondition.EExitCode)exitCode;
                        throw;
                    }
                }
                finally
                {
                    // Only a not-set communication is swallowed while closing. Any other exception
                    // from CloseConnection leaves the finally block.
                    try
                    {
                        CloseConnection();
                    }
                    catch (TaldetecCommunicationNotSetException e)
                    {
                        _log.Debug(e);
                    }

                    // The label keeps this byte count apart from the "Write" count of the base
                    // action.
                    TransferredBytesCounter.OutputMeasureTransferedBytes("SendInstallationTelegrams");
                }
            }
            // Reached after success or after every error that ActionError accepted. On those paths
            // this is the only place ExitCode is set.
            ExitCode = exitCode;
            _log.DebugFormat("DEV: {0}, ExitCode={1}", oemPlugin, ExitCode);
        }

        /// <summary>
        /// The manager's result is returned unchanged, so DoWork's answer check judges the whole
        /// installation sequence by it.
        /// </summary>
        private Condition Write()
        {
            // All telegram sequencing is left to the write manager.
            WriteManagerCaloric writeMan = CreateWriteManager();
            Condition result = writeMan.SendInstallationTelegrams();
            return result;
        }
        private WriteManagerCaloric CreateWriteManager()
        {
            WriteManagerCaloric writeMan = new WriteManagerCaloric(this, this);
            // The manager gets fresh, empty read and write data sets on every run.
            writeMan.ReadData = new DeviceDataItemsCaloric();
            writeMan.WriteData = new DeviceDataItemsCaloric();
            // The manager works with this action's password calculator and device memory instead
            // of its own.
            writeMan.PwdCalculator = PwdCalculator;
            writeMan.DevMemory = DevMemory;
            writeMan.MBusWriterSorted = new MBusWriterSorted(this);
            // Authorization is switched off on the sorted writer, the same as in the base write.
            writeMan.MBusWriterSorted.UseAuthorization = false;
            return writeMan;
        }
        /// <summary>
        /// Used during installation to build convertor data from a freshly read identification
        /// compared against IdentDataSet, which may still be null here because no check guards it.
        /// </summary>
        protected override DataConvertorCaloricWriteBase GenerateData()
        {
            // A fresh identification is filled from what the device reported, through
            // IdentificationReady.
            DeviceDataItemsCaloric newIdentData = new DeviceDataItemsCaloric();
            IdentificationReady(newIdentData);

            int devUserName;
            int devUserPassword;

            // The credentials must be derived first, because GetDataConvertor takes them as
            // arguments.
            CalcAuthorization(out devUserName, out devUserPassword);
            DataConvertorCaloricWriteBase dataConvertor = GetDataConvertor(devUserName, devUserPassword);
            // GenerateFrom is given both the new identification and IdentDataSet, in that order,
            // matching the base write.
            dataConvertor.GenerateFrom(newIdentData, IdentDataSet);
            return dataConvertor;
        }
    }
}
