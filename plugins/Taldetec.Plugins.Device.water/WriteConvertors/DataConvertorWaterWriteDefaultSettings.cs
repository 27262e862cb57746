using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesIntegerTable11;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Transformers;

namespace Taldetec.Plugins.Device.water.WriteConvertors
{
    /// <summary>
    /// DataConvertorWaterWriteDefaultSettings
    /// </summary>
    internal class DataConvertorWaterWriteDefaultSettings : DataConvertorWaterWriteBase, IRadioOMS
    {
        #region Constructor

        /// <summary>
        /// DataConvertorWaterWriteDefaultSettings
        /// </summary>
        /// <param name="devMem_"></param>
        /// <param name="valuesMap_"></param>
        /// <param name="devUserName_"></param>
        /// <param name="devUserPwd_"></param>
        public DataConvertorWaterWriteDefaultSettings(
            DeviceMemory devMem_,
            MbusValuesMap valuesMap_,
            int devUserName_,
            int devUserPwd_) : base(devMem_, valuesMap_, null, devUserName_, devUserPwd_)
        {
        }

        #endregion
        #region Override DataConvertorWaterWriteBase

        /// <summary>
        /// Generate the radio settings and the write memory too.
        /// </summary>
        /// <param name="readItems_">The items that has been read from the device.</param>
        /// <param name="item_">Must be null, otherwise nothing is generated.</param>
        /// <param name="resultList_">The list were the results will we stored into.</param>
        /// <returns></returns>
        protected override MbusValue GenerateItems(DataItemsSet readItems_, DataItem item_, List<MbusValue> resultList_)
        {
            // Only the whole-configuration call (null item) generates defaults; a call for a
            // single item produces nothing.
            if (item_ != null)
            {
                return null;
            }

            // The base class's monitor list is swapped for the caller's result list so every
            // SetValue call below lands in resultList_; it is restored before returning, and an
            // exception from a step in between skips that restore.
            var oldMonitorList = MonitorList;
            MonitorList = resultList_;
            MbusValue mbusValue = null;

            SetDefCutOffDate();
            ResetLeakage(24);
            ResetDisplayLoop();

            // With radio but walk-by inactive, walk-by is cleared; with walk-by active, the
            // walk-by, RF config and transmit period are reset. A device without radio and without
            // walk-by gets no radio changes.
            if (Configuration.HasRadio && !Configuration.IsWalkByActive)
            {
                ClearWalkby();
            }
            else if (Configuration.IsWalkByActive)
            {
                // Only the walk-by branch returns a value; every other path returns null.
                mbusValue = SetDefWalkBy(Configuration.IsCMode);
                SetDefRfConfig(Configuration);
                SetDefAverageTransmitPeriode(Configuration.IsCMode, false);
            }

            MonitorList = oldMonitorList;
            return mbusValue;
        }

        #endregion
        #region Default data for water

        /// <summary>
        /// ResetDisplayLoop
        /// </summary>
        /// <returns></returns>
        private void ResetDisplayLoop()
        {
            // Eleven timeout bytes written as the display loop defaults; the same sequence is used
            // by DeviceWaterCreateDefaultSettings, so a change here should be made in both places.
            var displayLoopValue = new byte[] { 4, 4, 10, 0, 1, 1, 10, 10, 4, 4, 0 };
            var displayLoopByteSequence = new MbusValueRamBytesSequence(displayLoopValue, false);
            SetValue("R_au8_LCD_fsm_displayloop_timeouts", displayLoopByteSequence, false);
        }

        /// <summary>
        /// Reset leakage detection to 24h
        /// </summary>
        /// <param name="hourThreshold_"></param>
        /// <returns></returns>
        private void ResetLeakage(int hourThreshold_)
        {
            // Called with 24, giving a 24-hour leakage threshold.
            var leakageValue = new MbusValueRamInteger(hourThreshold_);
            SetValue(DevMemory.NameMapper.LeakageThreshold(true), leakageValue, false);
        }

        #endregion

        public bool IsOMSDevice()
        {
            return IsOmsDev;
        }
    }
}
