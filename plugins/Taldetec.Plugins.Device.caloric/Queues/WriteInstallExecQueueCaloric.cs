/*
 * Builds a queue that opens the connection and then writes installation data for the device given
 * by the identification set. The constructor wraps the caller's notifier, points the interaction
 * at that wrapper and only then creates the write step, so the step reports through the wrapper.
 * Data the step receives is handed back to the wrapper rather than kept. Steps are added in the
 * order connection, then write.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Exceptions;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.Transformers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Threading;
using DeviceMemoryCaloric = Taldetec.Plugins.Device.caloric.Memory.DeviceMemoryCaloric;
using DeviceMemoryS = Taldetec.Plugins.Device.Memory.DeviceMemoryS<Taldetec.Plugins.Device.caloric.Memory.DeviceMemoryCaloric>;


namespace Taldetec.Plugins.Device.caloric.Queues
{
    /// <summary> Write Install execution queue. </summary>
    internal class WriteInstallExecQueueCaloric
        : Taldetec.Protocol.Mbus.DeviceExecQueue
    {
        // ------------------------------------------------------------------------
        // Constructors & Destructors
        // ------------------------------------------------------------------------
        #region Constructors & Destructors

        public WriteInstallExecQueueCaloric(
            InteractionData        interaction_, 
            ExecCreateConnection   execCreateConnection_, 
            DeviceDataItemsCaloric identSet_)
            : base(interaction_.StateData,
            (Taldetec.Protocol.Mbus.MbusProtocolAsync)interaction_.Protocol,
            interaction_.ActionNotification)
        {
            // Events from the installation write are translated as WriteParam.
            ActionNotificationImplementation = new ActionNotification(
                interaction_.ActionNotification, Api.Threading.ActionNotification.ETranslateEvent.WriteParam);

            // The name only labels this queue's notifier.
            ActionNotificationImplementation.DebugName = "WriteInstallExecQueueCaloric";


            // If InteractionData is a class, this assignment also changes the caller's interaction
            // object.
            var dataInteraction = interaction_;
            // This has to happen before the write step is created, or the step would report
            // straight to the caller's notifier and skip the WriteParam translation.
            dataInteraction.ActionNotification = ActionNotificationImplementation;


            // Writing installation data
            var execWriteInstall = new DeviceCaloricWriteInstallation(dataInteraction)
            {
                IdentDataSet = identSet_,
            };

            // Subscribing in the constructor means the handler is in place before the queue runs
            // any step.
            execWriteInstall.OnDataReceived += execWriteInstall_OnDataReceived;


            // Adding execution steps

            AddExecStep(execCreateConnection_);
            // There is no read-back or verification; the queue only connects and writes.
            AddExecStep(execWriteInstall);
        }

        #endregion


        // ------------------------------------------------------------------------
        // Event Handlers
        // ------------------------------------------------------------------------
        #region Event Handlers
        private void execWriteInstall_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            // All data from the installation write is forwarded without filtering.
            ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }
        #endregion
    }
}
