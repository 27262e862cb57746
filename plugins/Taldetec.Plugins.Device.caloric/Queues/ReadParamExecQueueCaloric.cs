/*
 * Builds a two-step execution queue for a caloric parameter read: the given connection step comes
 * first, then a parameter read step. Data that step reports is passed on through a notification
 * wrapper that translates events as reading data.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.caloric.Transformers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Protocol.Mbus;

namespace Taldetec.Plugins.Device.caloric.Queues
{
    internal class ReadParamExecQueueCaloric : DeviceExecQueue
    {
        public ReadParamExecQueueCaloric(InteractionData interaction_, ExecCreateConnection execCreateConnection_)
            : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
            ActionNotificationImplementation = new ActionNotification(interaction_.ActionNotification, Api.Threading.ActionNotification.ETranslateEvent.ReadingData);
            ActionNotificationImplementation.DebugName = "ReadParamExecQueueCaloric";

            InteractionData deviceInteraction = interaction_;
            // Device memory is set to null before the parameter read step is built from this
            // interaction, so that step gets none of the caller's memory.
            deviceInteraction.DeviceMemory = null;
            deviceInteraction.ActionNotification = ActionNotificationImplementation;

            // Unlike the full read queue, no user data 72 values map is handed to this step.
            DeviceCaloricReadParamData execReadParamData = new DeviceCaloricReadParamData(deviceInteraction);
            execReadParamData.OnDataReceived += execRead_OnDataReceived;
            
            AddExecStep(execCreateConnection_);
            AddExecStep(execReadParamData);
        }

        private void execRead_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }
    }
}
