/*
 * Default-settings write action: it uses the shared write flow with its own convertor, turns on
 * the device date check, reads all RAM once the date check has passed, and publishes parameter
 * data when the interaction is ready.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.ReadConvertors;
using Taldetec.Plugins.Device.caloric.WriteConvertors;
using Taldetec.Plugins.Device.Interaction;

namespace Taldetec.Plugins.Device.caloric.Transformers
{
    internal class DeviceCaloricWriteDefaultSettings : DeviceCaloricWriteBase
    {
        public DeviceCaloricWriteDefaultSettings(InteractionData interaction_) : base(EAction.DeviceDefaultSettings, interaction_)
        {
            DoCheckDeviceDate = true;
        }

        /// <summary>
        /// Overrides the base method, which does nothing, so parameter data from DevMemory is
        /// raised as DataItemsSetWpEventArgs through InvokeEventOnDataReceived.
        /// </summary>
        protected override void InteractionReady()
        {
            //work with parameters that are for reading only
            DeviceDataItemsCaloric dsData = new DeviceDataItemsCaloric();
            DataGeneratorCaloricReadParamData dataGenerator = new DataGeneratorCaloricReadParamData(DevMemory, ValuesMapMBus, true);
            dataGenerator.Fill(dsData);

            DataReadyEventArgs args = new DataItemsSetWpEventArgs(dsData);
            InvokeEventOnDataReceived(args);
        }

        protected override DataConvertorCaloricWriteBase GetDataConvertor(int devUserName_, int devUserPassword_)
        {
            return new DataConvertorCaloricWriteDefaultSettings(DevMemory, ValuesMapMBus, devUserName_, devUserPassword_);
        }

        /// <summary>
        /// Any condition other than DefDataOk passes through untouched, so SelectAllRam(true) runs
        /// only on a successful path and its result decides whether writing continues.
        /// </summary>
        protected override Condition ReadAdditionalData(Condition answerIn_)
        {
            Condition answerIn = answerIn_;
            if (answerIn == MbusCondition.DefDataOk)
            {//Reading the current day values SE102 (not documented)
                answerIn = SelectAllRam(true);
            }
            return answerIn;
        }
    }
}
