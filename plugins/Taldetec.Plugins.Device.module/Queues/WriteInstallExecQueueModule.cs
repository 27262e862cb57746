/*
 * Writes installation data to a module in a two-step queue: open the connection, then run
 * DeviceModuleWriteInstallation with the identification set. All setup happens in the constructor,
 * and every event of the write step is passed to this queue's notification wrapper.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Threading;

using Taldetec.Plugins.Device.Actions;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.Transformers;
using Taldetec.Protocol.Mbus;
using Taldetec.Protocol.Mbus.Interaction;

namespace Taldetec.Plugins.Device.module.Queues
{
    internal class WriteInstallExecQueueModule : DeviceExecQueue
    {
        #region ClassLifecycle

        public WriteInstallExecQueueModule(InteractionData interaction_, ExecCreateConnection execCreateConnection_, DeviceDataItemsModule identSet_)
            : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
            // The wrapper is created with the ReadDefSetting translation, as in
            // WriteDefSetExecQueueModule.
            base.ActionNotificationImplementation = new ActionNotification(interaction_.ActionNotification, Taldetec.Api.Threading.ActionNotification.ETranslateEvent.ReadDefSetting);
            base.ActionNotificationImplementation.DebugName = "WriteInstallExecQueueModule";

            InteractionData interaction = interaction_;
            // The write step reports to the wrapper built above instead of directly to the
            // caller's notification.
            interaction.ActionNotification = this.ActionNotificationImplementation;

            DeviceModuleWriteInstallation _execWriteInstallation  = new DeviceModuleWriteInstallation(interaction);
            _execWriteInstallation.IdentDataSet = identSet_;

            _execWriteInstallation.OnDataReceived   += new Taldetec.Api.Core.CommonHandlers.OnDataReadyHandler(execWriteInstall_OnDataReceived);

            this.AddExecStep(execCreateConnection_);
            this.AddExecStep(_execWriteInstallation);
        }
        #endregion

        #region Public interface
        #endregion

        #region Private/Protected interface

        #region ExecEvents

        /// <summary>
        /// Forwards every event of the write step unchanged, whether it reports success or failure,
        /// with the step as sender.
        /// </summary>
        private void execWriteInstall_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            this.ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }
        #endregion

        #endregion
    }
}
