/*
 * Writes default walk-by and RF settings into the input configuration set of a radio device
 * configuration through LowLevelRadioStuff. RadioStuffSetToDefault clears the walk-by values for a
 * radio device with walk-by off. With walk-by on, it writes default walk-by values, RF
 * configuration and average transmit periods, choosing the C-mode or non-C-mode values. With no
 * radio and walk-by off, nothing is written.
 */
using System;
using Taldetec.Data;
using Taldetec.Plugins.Device.Data;

// ReSharper disable CheckNamespace
namespace Taldetec.Plugins.Device.Transformers
// ReSharper restore CheckNamespace
{
    public class DefaultSettingsRadioStuff
    {
        readonly DeviceConfigurationRadio   _devConfig;
        readonly IRadioOMS                  _dummyDataConvertor;

        LowLevelRadioStuff  _lowLevelRadioStuff;

        /// <summary>
        /// A null configuration throws ArgumentNullException. The low-level helper is built on the
        /// configuration's InputConfigSet, with no wish set and no DataStorage.
        /// </summary>
        public DefaultSettingsRadioStuff(DeviceConfigurationRadio devConfig_, IRadioOMS dummyDataConvertor_)
        {
            if (devConfig_ is null)
                throw new ArgumentNullException(nameof(devConfig_));

            _devConfig          = devConfig_;
            _dummyDataConvertor = dummyDataConvertor_;
            var                    s = devConfig_.InputConfigSet;

            _lowLevelRadioStuff = new LowLevelRadioStuff(s, null, null);
        }

        #region methods
        public void RadioStuffSetToDefault(bool setOmsTransmitPeriod_)
        {
            if (_devConfig.HasRadio && !_devConfig.IsWalkByActive)
                ClearWalkby();
            else if (_devConfig.IsWalkByActive)
            {
                SetDefaultWalkBy(_devConfig.IsCMode);
                SetDefaultRfConfig();
                SetDefAverageTransmitPeriode(_devConfig.IsCMode, setOmsTransmitPeriod_);
            }
        }

        #region private Helper method
        void ClearWalkby()
        {
            _lowLevelRadioStuff.SetWbDayCount(0, false);
            _lowLevelRadioStuff.SetWbDelayDays(0);
            _lowLevelRadioStuff.SetWbDaysPerSeason(0);
            _lowLevelRadioStuff.SetWbSeasonsLeft(0, false);
        }

        /// <summary>
        /// Defaults: no delay days, start/stop hour 8, days per season 255 in C mode or 48
        /// otherwise, 12 seasons left and day count 2.
        /// </summary>
        void SetDefaultWalkBy(bool isCMode_)
        {
            _lowLevelRadioStuff.SetWbDelayDays(0);
            _lowLevelRadioStuff.SetWbStartStopHour(8);
            if (isCMode_)
                _lowLevelRadioStuff.SetWbDaysPerSeason(255);
            else
                _lowLevelRadioStuff.SetWbDaysPerSeason(48);
            _lowLevelRadioStuff.SetWbSeasonsLeft(12, true);
            _lowLevelRadioStuff.SetWbDayCount(2, false);
        }

        /// <summary>
        /// Does nothing unless the configuration reports a valid RF configuration. Non-C mode gets
        /// Saturday and Sunday as transmission-free days; C mode gets none.
        /// </summary>
        void SetDefaultRfConfig()
        {
            if (_devConfig.IsRFConfigValid)
            {
                _lowLevelRadioStuff.SetWbYearly();
                _lowLevelRadioStuff.ResetAllTransmissionFreeDays();
                if (!_devConfig.IsCMode)
                    _lowLevelRadioStuff.SetTransmissionFreeDays(Taldetec.Data.DataItemRFNoWalkByDaysVirtual.ENoDay.SaturdayAndSunday);
                if (_dummyDataConvertor.IsOMSDevice() && !_devConfig.IsRadioSystemWalkByOnly)
                    SetDefaultRadioSystem();
            }
        }

        /// <summary>
        /// Sets bit 0 and clears bit 1 of the current radio system bits, leaving the other bits as
        /// read: 0x6 becomes 0x5.
        /// </summary>
        void SetDefaultRadioSystem()
        {
            var radioSys_ = 0;
            _lowLevelRadioStuff.GetBitsRfRadioSys(ref radioSys_);
            radioSys_ |= 0x1;
            radioSys_ &= ~0x2;
            _lowLevelRadioStuff.SetBitsRfRadioSys(radioSys_);
        }

        /// <summary>
        /// C mode writes a walk-by average period of 7 and, on request, an OMS transmit period of
        /// 450. Non-C mode writes 8, and only when the OMS walk-by average period item exists.
        /// </summary>
        void SetDefAverageTransmitPeriode(bool isCMode_, bool setOmsTransmitPeriod_)
        {
            if (isCMode_)
            {
                if (setOmsTransmitPeriod_)
                    _lowLevelRadioStuff.SetOmsTransmitPeriod(450);
                _lowLevelRadioStuff.SetOmsWbAverageTransmitPeriod(7);
            }
            else if (_lowLevelRadioStuff.ExistsDataItem(Taldetec.Api.Data.DataItems.EDataItem.OmsWalkByAverageTransmitPeriod))
                _lowLevelRadioStuff.SetWbAverageTransmitPeriod(8);
        }
        #endregion

        #endregion // methods
    } // class
} // namespace
