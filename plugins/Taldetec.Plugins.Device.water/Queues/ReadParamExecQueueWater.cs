/*
 * Reads device parameters as a two-step queue: open the connection, then read. The base keeps the
 * caller's notification, while the interaction is rewired to a wrapper that translates events to
 * readParamCompleted. Each data set the read exec receives is passed on through that wrapper.
 */
using Taldetec.Api;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Threading;using Taldetec.Plugins.Device.water.Transformers;using Taldetec.Protocol.Mbus;using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Data;
using Taldetec.Api.Threading;


namespace Taldetec.Plugins.Device.water.Queues
{
    internal class ReadParamExecQueueWater : DeviceExecQueue
    {
        public ReadParamExecQueueWater(InteractionData interaction_, ExecCreateConnection execCreateConnection_)
            : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
            ActionNotificationImplementation = new ActionNotification(interaction_.ActionNotification, Api.Threading.ActionNotification.ETranslateEvent.readParamCompleted);
            ActionNotificationImplementation.DebugName = "ReadParamExecQueueWater";

            // link ActionNotification of the exec with the device one
            interaction_.DeviceMemory = null;
            // The swap happens before the read exec is built, so the exec takes the wrapper from
            // the interaction data rather than the caller's notification.
            interaction_.ActionNotification = ActionNotificationImplementation;

            var execRead = new DeviceWaterReadParamData(interaction_);
            execRead.OnDataReceived += execRead_OnDataReceived;
    
            // The connection step must come first, because the read exec needs an open link.
            AddExecStep(execCreateConnection_);
            AddExecStep(execRead);
        }

        private void execRead_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            // Without this relay, read results would reach neither the wrapper nor the caller.
            ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }
    }
}
