/*
 * Builds the RF configuration value to write to a device from the wished RF configuration item and
 * the values read from the device. Generate records the C-mode flag and determines days per
 * season. When the radio system is present and days per season is known, it resets or converts the
 * walk-by day count and delay days through WalkbyUpdater. It then asks WalkybyToAmrSwitcher for
 * the final configuration, writes that through LowLevelRadioStuff and reads the result back from
 * DataStorage. The shared WalkbyLocks instance is passed to the updater and the switcher, so locks
 * set during one call remain set for later calls.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;
using Taldetec.Plugins.Device.Transformers;

// ReSharper disable CheckNamespace
namespace Taldetec.Plugins.Device.Radio
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Creates and fills RF configuration from DataItem
    /// Updates relevant walkby parameter (delay days and walkby count)
    /// </summary>
    public class RfConfigurationGenerator
    {
        #region member
        readonly DataStorage    _dataStorage;
        /// <summary>
        /// Shared with every WalkbyUpdater and WalkybyToAmrSwitcher created here, so lock changes
        /// made by either are seen across calls.
        /// </summary>
        WalkbyLocks             _walkbyLocks;
        readonly IRadioStuff    _radioStuffAccess;
        #endregion // member

        #region ctor
        public RfConfigurationGenerator(DataStorage dataStorage_, WalkbyLocks walkbyLocks_, IRadioStuff radioStuffAccess_)
        {
            _dataStorage       = dataStorage_;
            _walkbyLocks       = walkbyLocks_;
            _radioStuffAccess  = radioStuffAccess_;
        }
        #endregion // ctor

        public MbusValue Generate(DataItem dataItemIn_, DataItemsSet deviceItems_)
        {
            MbusValue rfConfigValue = null;

            // Taken before the type check. It is null when the parent is not a DataItemsSet, and
            // is then passed on as null.
            var dataItemsSetIn = dataItemIn_.Parent as DataItemsSet;
            // Any item other than a DataItemRFConfigurationIW yields null, and DataStorage is left
            // untouched.
            if (!(dataItemIn_ is DataItemRFConfigurationIW diRfConfigValueIn))
                return null;

            // change c-mode  --> will be taken from wish information

            _dataStorage.UpdateCModeFlag(diRfConfigValueIn.ItemValue);

            var lowLevelRadioStuff = new LowLevelRadioStuff(deviceItems_, dataItemsSetIn, _dataStorage);

            // -1 marks no value. A non-positive result from the low-level read falls back to the
            // walk-by days per season stored in DataStorage. If that is also missing or invalid,
            // the whole day-count and delay handling below is skipped.
            var currentDaysPerSeason = -1;
            lowLevelRadioStuff.GetWbDaysPerSeason(ref currentDaysPerSeason);
            if (currentDaysPerSeason <= 0)
            {
                var mbusDaysPerSeason = _dataStorage.GetWalkbyDaysPerSaison();
                if (mbusDaysPerSeason != null && mbusDaysPerSeason.Valid)
                    currentDaysPerSeason = (int)mbusDaysPerSeason.DataValue;
            }

            // Looked up before CreateValue resets the configuration item, so the monthly/yearly
            // choice below uses the item found at this point.
            var rfMonthlyWbWillBe = diRfConfigValueIn.Find(EDataItem.RfMonthly) as DataItemBitRFMonthlyWalkByMode;
            diRfConfigValueIn.CreateValue(); // could have been overwritten: reset
            if (currentDaysPerSeason > 0)
            {
                if (diRfConfigValueIn.Find(EDataItem.RfRadioSystem) is DataItemBitsRFRadioSystem radSys
                  && rfMonthlyWbWillBe != null
                  && radSys.HasRadio)
                {
                    var doUpdateWalkbyDelayDaysAfterChangeOfMonthly = true;
                    // On a radio mode change the day count is set to a fresh start value instead
                    // of being converted: 24, or 2 when the wish is yearly. The updater is then
                    // told not to convert the day count, but it still adjusts delay days. A switch
                    // from non-C mode to C mode also sets days per season to 255.
                    if (CommonRadio.CheckIfRadioModeHasChanged(deviceItems_, dataItemIn_)) // converting of walkby day count
                    {
                        var initialDayCount = 24;
                        if (rfMonthlyWbWillBe.IsYearly)
                            initialDayCount = 2;
                        lowLevelRadioStuff.SetWbDayCount(initialDayCount, false);
                        doUpdateWalkbyDelayDaysAfterChangeOfMonthly = false;
                        if (CommonRadio.CheckIfRadioModeHasChangedS2C(deviceItems_, dataItemIn_))
                            lowLevelRadioStuff.SetWbDaysPerSeason(255);
                    }
                    UpdateWalkbyDelayDaysAndCountAfterChangeOfMonthly(deviceItems_, dataItemIn_, doUpdateWalkbyDelayDaysAfterChangeOfMonthly);
                }
            }

            // Found again after the updates, so the switcher receives the item as it is now rather
            // than the one fetched before CreateValue.
            var rfMonthlyWbWillBeReloaded = diRfConfigValueIn.Find(EDataItem.RfMonthly) as DataItemBitRFMonthlyWalkByMode;

            // switch to amr ?
            var rfConfigValue2Amr = SwitchWalkBy2Amr(dataItemsSetIn,  deviceItems_, diRfConfigValueIn, rfMonthlyWbWillBeReloaded);

            lowLevelRadioStuff.SetRfConfigValue(rfConfigValue2Amr);

            // Returns DataStorage's RF configuration after SetRfConfigValue, not the int produced
            // by the switcher.
            rfConfigValue = _dataStorage.GetRfConfig();
            return rfConfigValue;
        } // method
        

        #region private helper method

        /// <summary>
        /// Creates a new WalkbyUpdater on each call; state carried between calls lives in
        /// DataStorage and the shared WalkbyLocks.
        /// </summary>
        void UpdateWalkbyDelayDaysAndCountAfterChangeOfMonthly(DataItemsSet deviceItems_, DataItem dataItemIn_, bool mustConvertDayCount_)
        {
            var walkbyUpdater = new WalkbyUpdater(_dataStorage, _walkbyLocks, _radioStuffAccess);
            walkbyUpdater.Update(deviceItems_, dataItemIn_, mustConvertDayCount_);
        } // method


        /// <summary>
        /// Returns the int configuration produced by WalkybyToAmrSwitcher, which Generate then
        /// writes.
        /// </summary>
        int SwitchWalkBy2Amr(DataItemsSet wishItems_, DataItemsSet deviceItems_, DataItemRFConfigurationIW rfCfgWillBe_, DataItemBitRFMonthlyWalkByMode rfMonthlyWbWillBe_)
        {
            var walkbySwitcher = new WalkybyToAmrSwitcher(_dataStorage, _walkbyLocks);
            var rfConfigValue2Amr = walkbySwitcher.SwitchWalkBy2Amr(wishItems_, deviceItems_, rfCfgWillBe_, rfMonthlyWbWillBe_);
            return rfConfigValue2Amr;
        }
        #endregion // private helper method
    } // class
} // namespace
