/*
 * Resets a water device's write data to factory defaults without talking to the device. DoWork
 * runs the resets in a fixed order: cut-off date, leakage threshold, display loop, then the radio
 * settings. Each reset edits items in WriteData, which the IPrepareData caller must set before
 * DoWork runs. The radio step builds a device configuration from that same WriteData and hands it
 * to a radio defaults helper, together with a write convertor created once in the constructor.
 */
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Oem;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Transformers;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.WriteConvertors;

namespace Taldetec.Plugins.Device.water.Transformers
{
    /// <summary>
    /// DeviceWaterCreateDefaultSettings
    /// </summary>
    internal class DeviceWaterCreateDefaultSettings : DeviceWaterInteraction, IPrepareData
    {
        #region Fields

        /// <summary>
        /// Assigned only in ResetRadioSettings. Each call rebuilds the configuration and radio
        /// helper from the current WriteData.
        /// </summary>
        private DeviceConfigurationWater _devConfig;
        private DataConvertorWaterWriteDefaultSettings _dummyDataConvertor;
        private DefaultSettingsRadioStuff _stdParamRadioStuff;

        #endregion

        #region IPrepareData
        public DataItemsSet ReadData
        {
            private get;
            set;
        }

        /// <summary>
        /// Only IPrepareData callers can set this, and only this class can read it. Every reset
        /// method dereferences it, so a null value fails at the first Find.
        /// </summary>
        public DataItemsSet WriteData
        {
            private get;
            set;
        }
        #endregion

        #region Constructor

        /// <summary>
        /// DeviceWaterCreateDefaultSettings
        /// </summary>
        /// <param name="interaction_"></param>
        public DeviceWaterCreateDefaultSettings(InteractionData interaction_) :
            base(DefaultEAction.CreateDefaultSettingsWater, interaction_)
        {
            // Created with user name and password 0. It is only used as the convertor argument for
            // the radio defaults helper.
            _dummyDataConvertor = new DataConvertorWaterWriteDefaultSettings(
                DevMemory,
                ValuesMapMBus,
                0,
                0);
        }

        #endregion

        #region Override DeviceInteractionBase

        /// <summary>
        /// InteractionReady
        /// </summary><remarks>Does nothing, because this interaction is fully driven by DoWork().
        /// </remarks>
        protected override void InteractionReady()
        {
        }

        #endregion
        #region Override Interaction
        /// <summary>The work itself</summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            // Unlike other interactions, this one reads nothing from the device, so
            // InteractionReady stays empty and all of the work happens here.
            SetDefaultSettings();
        }

        #endregion

        #region Private Methods

        private void SetDefaultSettings()
        {
            // The order matters on failure. If the leakage or display loop item is missing, the
            // exception stops the sequence, and the resets already made stay in WriteData.
            ResetCutOffDate(WriteData);
            ResetLeakage();
            ResetDisplayLoop();
            ResetRadioSettings();
        }

        private void ResetRadioSettings()
        {
            // The configuration reads WriteData after the earlier resets, so it sees the values
            // they just wrote.
            _devConfig = new DeviceConfigurationWater(DevMemory, ValuesMapMBus, WriteData);
            _stdParamRadioStuff = new DefaultSettingsRadioStuff(_devConfig, _dummyDataConvertor);
            _stdParamRadioStuff.RadioStuffSetToDefault(false);
        }

        private void ResetLeakage()
        {
            // The `as` cast yields null both when the item is absent and when it has a different
            // type. Both cases throw.
            var dataItem = (WriteData.Find(EDataItem.LeakageDetection) as DataItemLeakageDetectionW);
            if (dataItem == null)
            {
                throw new System.ArgumentException("LeakageDetection");
            }
            // This is the same 24 that DataConvertorWaterWriteDefaultSettings passes to its
            // ResetLeakage as the hour threshold.
            dataItem.ItemValue = 24;
        }

        private void ResetDisplayLoop()
        {
            var dataItem = (WriteData.Find(EDataItem.WaterDisplayLoop) as DataItemWaterDisplayLoopW);
            if (dataItem == null)
            {
                throw new System.ArgumentException("WaterDisplayLoop");
            }

            // This is the same byte sequence that DataConvertorWaterWriteDefaultSettings writes to
            // the display loop RAM value, so the two paths stay in step.
            dataItem.ItemValue = new byte[] { 4, 4, 10, 0, 1, 1, 10, 10, 4, 4, 0 };
        }

        #endregion
    }
}
