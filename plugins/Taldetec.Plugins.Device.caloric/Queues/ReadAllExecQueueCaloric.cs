/*
 * Builds a two-step execution queue for a full caloric read: the given connection step comes
 * first, then a read step. Each data set that the read step reports is passed on through a
 * notification wrapper that translates events as reading data.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.caloric.Transformers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Protocol.Mbus;

namespace Taldetec.Plugins.Device.caloric.Queues
{
    internal class ReadAllExecQueueCaloric : DeviceExecQueue
    {
        /// <summary>
        /// The protocol in the interaction must be an MbusProtocolAsync, otherwise the cast in the
        /// base call throws InvalidCastException.
        /// </summary>
        public ReadAllExecQueueCaloric(InteractionData interaction_, ExecCreateConnection execCreateConnection_)
            : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
            ActionNotificationImplementation = new ActionNotification(interaction_.ActionNotification, Api.Threading.ActionNotification.ETranslateEvent.ReadingData);
            ActionNotificationImplementation.DebugName = "ReadAllExecQueueCaloric";

            InteractionData deviceInteraction = interaction_;
            // The read step is built from this interaction, so it reports progress through the
            // wrapper rather than through the caller's notification.
            deviceInteraction.ActionNotification = ActionNotificationImplementation; 

            DeviceCaloricReadAllData execReadData = new DeviceCaloricReadAllData(deviceInteraction);
            // The user data 72 values map is carried over to the read step.
            execReadData.MbusValuesUserData72 = interaction_.MbusValuesUserData72;
            execReadData.OnDataReceived += execRead_OnDataReceived;

            AddExecStep(execCreateConnection_);
            AddExecStep(execReadData);
        }

        private void execRead_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }
    }
}
