/*
 * Produces a full read-all data set for a water device from memory already held, without sending a
 * device read. The constructor copies the caller's InteractionData but replaces the two string
 * fields with empty strings and the last field with null. DoWork checks that the device is allowed
 * and then calls InteractionReady directly. That step fills a fresh item set from DevMemory and
 * ValuesMapMBus and raises the data-received event. Any failure is logged, sets the Error exit
 * code and is rethrown.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.ReadConvertors;
using Taldetec.Protocol.Mbus.Interaction;

namespace Taldetec.Plugins.Device.water.Transformers
{
    using Exception = System.Exception;

    /// <summary>DeviceWaterProduceReadAllData</summary>
    public class DeviceWaterProduceReadAllData : DeviceWaterInteraction
    {
        #region Fields

        // ReSharper disable once InconsistentNaming
        private static readonly ILogger _log =
            LoggerFactory.Inst.GetLogger(typeof(DeviceWaterProduceReadAllData));

        #endregion

        #region Constructor

        /// <summary>DeviceWaterProduceReadAllData</summary>
        /// <param name="interaction_"></param>
        public DeviceWaterProduceReadAllData(InteractionData interaction_)
            : base(DefaultEAction.ProduceReadAllWater, new InteractionData(
                interaction_.DeviceId,
                interaction_.DeviceMemory,
                interaction_.DeviceSession,
                interaction_.StateData,
                interaction_.Protocol,
                interaction_.ActionNotification,
                string.Empty,
                string.Empty,
                null))
        {
        }

        #endregion

        #region Override DeviceInteractionBase

        /// <summary>InteractionReady</summary>
        protected override void InteractionReady()
        {
            // A new set is made on every call, so repeated runs never share or accumulate items.
            var mp = new DeviceDataItemsWater();
            var ga = new DataGeneratorWaterReadAll(DevMemory, ValuesMapMBus);
            // The generator works from the cached device memory and value map, not from a fresh
            // read.
            ga.Fill(mp);

            // Subscribers get the filled set through the base class's data-received event.
            DataReadyEventArgs ev = new DataItemsSetREventArgs(mp);
            InvokeOnDataReceived(ev);
        }

        #endregion

        #region Override Interaction

        /// <summary>The work itself</summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            try
            {
                // When the device is not allowed, nothing is produced and ExitCode keeps whatever
                // value it already had.
                if (IsAllowedDevice())
                {
                    // produce the data, no read from device
                    InteractionReady();

                    // Ok is set only after the event handlers have returned without throwing.
                    ExitCode = DefaultExitCondition.EExitCode.Ok;
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                ExitCode = DefaultExitCondition.EExitCode.Error;
                // The exception is rethrown after logging, so the caller still sees the failure,
                // but ExitCode is already Error.
                throw;
            }
        }

        #endregion
    }
}
