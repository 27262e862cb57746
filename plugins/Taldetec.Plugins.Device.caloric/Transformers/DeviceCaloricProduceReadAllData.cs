/*
 * Read interaction for caloric devices. Run on a worker, it builds a full caloric data item set
 * from the device memory image and the M-Bus value map and raises it as a data-received event.
 * Work happens only when IsAllowedDevice returns true, which sets ExitCode to Ok; otherwise
 * ExitCode is left as it was. Exceptions are logged, set ExitCode to Error and are rethrown.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Logging;
using static Taldetec.Api.Threading.DefaultExitCondition;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.ReadConvertors;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Protocol.Mbus;
using Taldetec.Api.Threading;

namespace Taldetec.Plugins.Device.caloric.Transformers
{
    using Exception = System.Exception;
    public class DeviceCaloricProduceReadAllData : DeviceCaloricInteraction
    {
        #region Fields
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceCaloricProduceReadAllData));
        #endregion

        #region Init
        /// <summary>
        /// Registers this interaction with the base as a Read action.
        /// </summary>
        public DeviceCaloricProduceReadAllData(InteractionData interaction_) : base(EAction.Read, interaction_) {}
        #endregion

        #region Functions

        protected override void InteractionReady()
        {
            var items = new DeviceDataItemsCaloric();

            // DevMemory and ValuesMapMBus come from the base interaction and must already be
            // loaded when this runs.
            var generator = new DataGeneratorCaloricReadAll(DevMemory, ValuesMapMBus);
            generator.Fill(items);

            var eventArgs = new Api.Data.DataItems.DataItemsSetREventArgs(items);
            InvokeOnDataReceived(eventArgs);
        }

        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            try
            {
                // For a device that is not allowed, no event is raised and no exit code is
                // written.
                if (IsAllowedDevice())
                {
                    InteractionReady();
                    ExitCode = EExitCode.Ok;
                }
            }
            catch (Exception e)
            {
                _log.Error(e);

                ExitCode = EExitCode.Error;

                // Rethrowing keeps the original stack trace, so the caller of DoWork still sees
                // the failure after it is logged.
                throw;
            }
        }
        #endregion
    }
}
