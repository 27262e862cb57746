/*
 * Works out the RF configuration integer to write when the radio system changes from walk-by to
 * AMR. It compares the radio system loaded from the device items with the wished one. If
 * walk-by-only mode is being cleared, it zeroes the walk-by sub-items, masks the configuration,
 * clears the stored walk-by data and sets the walk-by write lock. If the long header setting
 * changes, it updates that bit and recomputes the walk-by delay days and hours through
 * LowLevelRadioStuff.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data;
using Taldetec.Plugins.Device.Data;
using DataItemRFConfiguration = Taldetec.Plugins.Device.Data.DataItemRFConfiguration;
using Taldetec.Plugins.Device.Transformers;


namespace Taldetec.Plugins.Device.Radio
{
    public class WalkybyToAmrSwitcher
    {
        private readonly DataStorage _dataStorage;
        private WalkbyLocks _walkbyLocks;

        public WalkybyToAmrSwitcher(DataStorage dataStorage_, WalkbyLocks walkbyLocks_)
        {
            _dataStorage = dataStorage_;
            _walkbyLocks = walkbyLocks_;
        }

        public int SwitchWalkBy2Amr(DataItemsSet wishItems_, DataItemsSet deviceItems_, 
            DataItemRFConfiguration.DataItemRFConfigurationIW rfCfgWillBe_, DataItemRFConfiguration.DataItemBitRFMonthlyWalkByMode rfMonthlyWbWillBe_)
        {
            // This is the default result, returned unchanged when neither the clear check nor the
            // long-header check applies.
            int newRfCfg = rfCfgWillBe_.ItemValue;
            DataItemRFConfiguration.DataItemBitsRFRadioSystem wbRfRadioSystemWillBe = rfCfgWillBe_.Find(EDataItem.RFRadioSystem) as DataItemRFConfiguration.DataItemBitsRFRadioSystem;
            DataItemContainerInteger loadedRfCfg = deviceItems_.GetRFConfiguration();
            DataItemRFConfiguration.DataItemBitsRFRadioSystem wbRfRadioSystemInitial = null;
            if (loadedRfCfg != null)
            {
                wbRfRadioSystemInitial = loadedRfCfg.Find(EDataItem.RFRadioSystem) as DataItemRFConfiguration.DataItemBitsRFRadioSystem;
            }

            DataItemRFConfiguration.DataItemBitsRFRadioSystem.ERadioSystem radioSytemWillBe = DataItemRFConfiguration.DataItemBitsRFRadioSystem.ERadioSystem.None;
            DataItemRFConfiguration.DataItemBitsRFRadioSystem.ERadioSystem radioSytemInitial = DataItemRFConfiguration.DataItemBitsRFRadioSystem.ERadioSystem.None;
            // Both radio systems are read only when both items are present; otherwise both stay
            // None for the checks below.
            if (wbRfRadioSystemWillBe != null && wbRfRadioSystemInitial != null)
            {
                // The initial system comes from InitValue, the value as loaded, while the wished
                // system comes from Value.
                radioSytemInitial = (DataItemRFConfiguration.DataItemBitsRFRadioSystem.ERadioSystem)wbRfRadioSystemInitial.InitValue;
                radioSytemWillBe = (DataItemRFConfiguration.DataItemBitsRFRadioSystem.ERadioSystem)wbRfRadioSystemWillBe.Value;
            }

            DataItemRFNoWalkByDaysVirtual noWbDaysWillBe = rfCfgWillBe_.Find(EDataItem.RFNoWalkByDaysVirtual) as DataItemRFNoWalkByDaysVirtual;
            DataItemRFConfiguration.DataItemBitRFLongHeader rfLongHeaderWillBe = rfCfgWillBe_.Find(EDataItem.RFLongHeader) as DataItemRFConfiguration.DataItemBitRFLongHeader;
            bool longHeaderEnabled = (radioSytemWillBe & DataItemRFConfiguration.DataItemBitsRFRadioSystem.ERadioSystem.LongHeader)
                == DataItemRFConfiguration.DataItemBitsRFRadioSystem.ERadioSystem.LongHeader;

            if (DataItemRFConfiguration.DataItemRFConfigurationBase.WillClrWalkByOnlyMode((int)radioSytemInitial, (int)radioSytemWillBe))
            {
                // The sub-items are reset only when all three exist, but the masked configuration
                // below is computed either way.
                if ((rfMonthlyWbWillBe_ != null) && (noWbDaysWillBe != null) && (rfLongHeaderWillBe != null))
                {
                    rfMonthlyWbWillBe_.Value = 0;
                    noWbDaysWillBe.Value = 0;
                    rfLongHeaderWillBe.Value = longHeaderEnabled ? 1 : 0;
                    // CreateValue rebuilds the container integer from its bits, so the next line's
                    // ItemValue includes the zeroed fields.
                    rfCfgWillBe_.CreateValue();
                }

                // Keeps only the low three bits. For example, an ItemValue of 45 (101101b) & 7
                // gives 5. LongHeader is then added back if it is enabled, and _WalkBy is cleared.
                newRfCfg = rfCfgWillBe_.ItemValue & 7;
                if (longHeaderEnabled)
                {
                    newRfCfg |= (int)DataItemRFConfiguration.DataItemBitsRFRadioSystem.ERadioSystem.LongHeader;
                }

                newRfCfg &= (int)~DataItemRFConfiguration.DataItemBitsRFRadioSystem.ERadioSystem._WalkBy;
                _dataStorage.ClearWalkby();
                _walkbyLocks.SetWalkByWriteLock(true);
            }
                
            if (DataItemRFConfiguration.DataItemRFConfigurationBase.WillChgLongHeader((int)radioSytemInitial, (int)radioSytemWillBe))
            {
                if (rfLongHeaderWillBe != null)
                {
                    int longHeader = longHeaderEnabled ? 1 : 0;
                    // Delay days and hours are recomputed only when the long header bit actually
                    // changes.
                    if ((int)rfLongHeaderWillBe.Value != longHeader)
                    {
                        rfLongHeaderWillBe.Value = longHeader;
                        rfCfgWillBe_.CreateValue();

                        if (rfMonthlyWbWillBe_ != null)
                        {
                            // Any nonzero value counts as monthly.
                            bool monthly = (((int)rfMonthlyWbWillBe_.Value) != 0);
                            UpdateWalkbyDelayDays(wishItems_, deviceItems_, monthly);
                        }
                        UpdateWalkbyHours(wishItems_, deviceItems_);
                    }
                }
            }
            return newRfCfg;
        }

        /// <summary>
        /// Uses the wished WalkByDelayDays first and falls back to the read WalkByDelayDays or
        /// WalkByDelayMonths. It returns false when neither is found.
        /// </summary>
        private bool UpdateWalkbyDelayDays(DataItemsSet wishItems_, DataItemsSet readItems_, bool monthly_)
        {
            DataItemInteger wb = null;
            if (wishItems_ != null)
            {
                wb = wishItems_.Find(EDataItem.WalkByDelayDays) as DataItemInteger;
            }

            if ((wb == null) && (readItems_ != null))
            {
                wb = readItems_.FindAnyOf(EDataItem.WalkByDelayDays, EDataItem.WalkByDelayMonths) as DataItemInteger;
            }

            if (wb != null)
            {
                int delayDays = wb.ItemValue;
                if (monthly_)
                {
                    // In monthly mode the value is multiplied by 12, so 3 becomes 36.
                    delayDays = delayDays * 12;
                }

                LowLevelRadioStuff llrs = new LowLevelRadioStuff(readItems_, wishItems_, _dataStorage);
                llrs.SetWbDelayDays(delayDays);
                return true;
            }

            return false;
        }

        private void UpdateWalkbyHours(DataItemsSet wishItems_, DataItemsSet readItems_)
        {
            Taldetec.Data.DataItemWalkbyHoursW wb = null;
            if (wishItems_ != null)
            {
                wb = wishItems_.Find(EDataItem.WalkbyHours) as Taldetec.Data.DataItemWalkbyHoursW;
            }

            if ((wb == null) && (readItems_ != null))
            {
                // The same fallback as for the delay days, but only WalkbyHours is searched. An
                // item of another class casts to null, and then nothing is set.
                wb = readItems_.Find(EDataItem.WalkbyHours) as Taldetec.Data.DataItemWalkbyHoursW;
            }

            if (wb != null)
            {
                LowLevelRadioStuff llrs = new LowLevelRadioStuff(readItems_, wishItems_, _dataStorage);
                llrs.SetWbStartStopHour(wb.ItemValue);
            }
        }
    }
}
