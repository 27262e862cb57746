/*
 * Turns written radio data items into stored walk-by, RF and transmit-period values for a device.
 * DoGenerate picks a case from the item Id. Transmit periods are stored directly in _dataStorage.
 * Channel-config bits are re-generated through their owner item. Walk-by delay, seasons-left and
 * day-count items go through private helpers that look at the monthly or yearly mode and at the
 * shared WalkByLocks flags. A delay write sets LockWbDelay and is skipped while that flag is set,
 * and day-count writes are skipped once LockWbDayCountAll is set, so the order in which items
 * arrive decides which value is stored.
 */
using System.Collections.Generic;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Data;
using Taldetec.Protocol.Mbus;
using Taldetec.Plugins.Device.Data;
using DataItemRFConfiguration = Taldetec.Plugins.Device.Data.DataItemRFConfiguration;
using Taldetec.Plugins.Device.Radio;

namespace Taldetec.Plugins.Device.WriteGenerator
{
    /// <summary>
    /// Write generator whose walk-by writes are guarded by WalkByLocks and adjusted for the monthly
    /// or yearly walk-by mode before they reach the data storage.
    /// </summary>
    public class RadioGenerator : RadioGeneratorBase
    {
        public RadioGenerator(DataStorage dataStorage_, IRadioStuff radioStuffAccess_)
            :base(dataStorage_, radioStuffAccess_)
        {
        }

        /// <summary>
        /// Returns false only for an Id that no case handles, or when the owner of a channel-config
        /// bit fails to generate. mbusValue_ is set only by the walk-by hours, RF configuration,
        /// transmit-period and channel-config cases; the other cases leave it as passed in.
        /// </summary>
        protected override bool DoGenerate(DataItemsSet deviceItems_, DataItem dataItemIn_, List<MbusValue> resultList_, ref MbusValue mbusValue_)
        {
            // Starts as true so that recognised ids which write nothing still count as handled.
            bool success = true;

            switch (dataItemIn_.Id)
            {
                // Accepted with no write, so this Id is not reported as unknown.
                case EDataItem.WalkbyUnknownW:
                    break;

                case EDataItem.WalkbyHoursW:
                    DataItemWalkbyHoursW diHoursW = dataItemIn_ as DataItemWalkbyHoursW;
                    mbusValue_ = CommonRadio.UpdateWalkByHours(diHoursW, _dataStorage);
                    break;

                case EDataItem.WalkbyUnknownSettableW:
                    break;

                case EDataItem.DataItemWalkByDelayDaysW:
                    // The delay is treated as monthly when the monthly bit is set or a
                    // yearly-to-monthly switch is detected.
                    bool isMonthlyMode = CheckIfMonthlyMode(dataItemIn_, deviceItems_);
                    // The MbusValue built by the helper is not copied into mbusValue_, so this
                    // case leaves it unchanged.
                    WriteWalkByDelayDays(dataItemIn_ as DataItemWalkbyDelayDaysW, isMonthlyMode);
                    break;

                case EDataItem.WalkbySCLeftChannels:
                case EDataItem.NumWalkbySCLeftChannels1:
                case EDataItem.NumWalkbySCLeftChannels2:
                case EDataItem.NumWalkbySCLeftChannels3:
                    bool isSwitchedFromYearlyToMonthly = false;
                    bool isSwitchedFromMonthlyToYearly = false;
                    // Both switch directions are checked against the item's parent collection;
                    // either one raises a low seasons-left value to 12 in WriteWalkbySeasonsLeft.
                    isSwitchedFromYearlyToMonthly = CommonRadio.HasSwitchedFromYearlyToMonthly(deviceItems_, dataItemIn_.Parent);
                    isSwitchedFromMonthlyToYearly = CommonRadio.HasSwitchedFromMonthlyToYearly(deviceItems_, dataItemIn_.Parent);
                    WriteWalkbySeasonsLeft(dataItemIn_ as DataItemWalkbySaisonsLeftBase, isSwitchedFromYearlyToMonthly, isSwitchedFromMonthlyToYearly);
                    break;

                case EDataItem.WalkbySCDaysChannels:
                case EDataItem.NumWalkbySCDaysChannels1:
                case EDataItem.NumWalkbySCDaysChannels2:
                case EDataItem.NumWalkbySCDaysChannels3:
                    WriteWalkbyDayCount(dataItemIn_ as DataItemWalkbyDayCountBase);
                    break;

                case EDataItem.WalkbyChannel0ConfigW:
                case EDataItem.WalkbyChannel1ConfigW:
                case EDataItem.WalkbyChannel2ConfigW:
                case EDataItem.WalkbyChannel3ConfigW:
                case EDataItem.WalkbyChannel4ConfigW:
                case EDataItem.WalkbyChannel5ConfigW:
                case EDataItem.WalkbyChannel6ConfigW:
                case EDataItem.WalkbyChannel7ConfigW:
                case EDataItem.WalkbyChannel8ConfigW:
                case EDataItem.WalkbyChannel9ConfigW:
                case EDataItem.WalkbyChannelAConfigW:
                case EDataItem.WalkbyChannelBConfigW:
                case EDataItem.WalkbyChannelCConfigW:
                case EDataItem.WalkbyChannelDConfigW:
                case EDataItem.WalkbyChannelMonthModeConfigW:
                case EDataItem.WalkbyChannelYearModeConfigW:
                case EDataItem.WalkbyChannelMonthModeStatusConfigW:
                    // The explicit cast throws if the parent collection is not a DataItemsSet.
                    DataItemsSet parentSet = (DataItemsSet)dataItemIn_.Parent;
                    Utils.CheckBitConsistents(dataItemIn_, parentSet);

                    // A single config bit is not written alone; the value is re-generated from the
                    // item that owns the bit, after bit consistency has been checked in the parent
                    // set.
                    DataItemValueBase owner = ((DataItemValueBase)dataItemIn_).Owner;
                    if (owner != null)
                    {
                        // Recursive call back into the generator. If there is no owner, success
                        // stays true and nothing is written.
                        success = GenerateFromItem(deviceItems_, owner, resultList_, out mbusValue_);
                    }
                    break;

                case EDataItem.RfConfigurationW:
                    // A new RfConfigurationGenerator is created on each call, but it shares this
                    // instance's WalkByLocks, so locks it sets stay visible here.
                    RfConfigurationGenerator rfGen = new RfConfigurationGenerator(_dataStorage, WalkByLocks, _radioStuffAccess);
                    mbusValue_ = rfGen.Generate(dataItemIn_, deviceItems_);
                    break;

                case EDataItem.DataItemOmsTransmitPeriodeW:
                case EDataItem.DataItemOmsTransmitPeriodeW2:
                case EDataItem.DataItemOmsTransmitPeriodeW3:
                    // If the cast yields null, nothing is stored and the case still reports
                    // success.
                    Data.DataItemOmsTransmitPeriodeBase diOmsTransmitPeriodeW = dataItemIn_ as DataItemOmsTransmitPeriodeBase;
                    if (diOmsTransmitPeriodeW != null)
                    {
                        int omsTransmitPeriodeW = diOmsTransmitPeriodeW.ItemValue;
                        // The same MbusValue object is stored and also returned through
                        // mbusValue_.
                        mbusValue_ = new MbusValueRamInteger(omsTransmitPeriodeW);
                        _dataStorage.SetOmsTransmitPeriode(mbusValue_);
                    }
                    break;

                case EDataItem.DataItemOmsWbAverageTransmitPeriodIW:
                    DataItemOmsWbAverageTransmitPeriodIW diOmsWbAverageTransmitPeriodIW = dataItemIn_ as DataItemOmsWbAverageTransmitPeriodIW;
                    if (diOmsWbAverageTransmitPeriodIW != null)
                    {
                        int omsWbAverageTransmitPeriodIW = diOmsWbAverageTransmitPeriodIW.ItemValue;
                        mbusValue_ = new MbusValueRamInteger(omsWbAverageTransmitPeriodIW);
                        _dataStorage.SetOmsWbAverageTransmitPeriod(mbusValue_);
                    }
                    break;

                case EDataItem.DataItemWbAverageTransmitPeriodIW:
                    DataItemWbAverageTransmitPeriodIW diWbAverageTransmitPeriodIW = dataItemIn_ as DataItemWbAverageTransmitPeriodIW;
                    if (diWbAverageTransmitPeriodIW != null)
                    {
                        int wbAverageTransmitPeriodIW = diWbAverageTransmitPeriodIW.ItemValue;
                        mbusValue_ = new MbusValueRamInteger(wbAverageTransmitPeriodIW);
                        _dataStorage.SetWbAverageTransmitPeriod(mbusValue_);
                    }
                    break;

                // Accepted with no write.
                case EDataItem.WbAverageResultKmh:
                    break;

                // Unknown Id: report that this generator did not handle the item.
                default:
                    success = false;
                    break;
            }
            return success;
        }

        /// <summary>
        /// Combines the bit-based mode check with switch detection. For example, the monthly bit is
        /// clear but a yearly-to-monthly switch is found, so the result is true.
        /// </summary>
        private bool CheckIfMonthlyMode(DataItem dataItemIn_, DataItemsSet deviceItems_)
        {
            bool isSwitchedFromYearlyToMonthly = CommonRadio.HasSwitchedFromYearlyToMonthly(deviceItems_, dataItemIn_.Parent);
            bool isMonthly = WillBeMonthlyMode(deviceItems_, dataItemIn_);
            bool result = isMonthly || isSwitchedFromYearlyToMonthly;
            return result;
        }

        /// <summary>
        /// True only when a monthly walk-by bit item is found and its IsSet is true; a missing bit
        /// counts as yearly.
        /// </summary>
        private bool WillBeMonthlyMode(DataItemsSet deviceItems_, DataItem dataItemIn_)
        {
            DataItemRFConfiguration.DataItemBitRFMonthlyWalkByMode monthlyWalkByMode = null;

            DataItemCollection parent = dataItemIn_.Parent;
            if (parent != null)
            {
                // The item's own parent collection is searched first, so a bit in the same set
                // overrides one elsewhere on the device.
                monthlyWalkByMode = parent.GetMonthlyWalkBy() as DataItemRFConfiguration.DataItemBitRFMonthlyWalkByMode;
            }

            if (monthlyWalkByMode == null)
            {
                // Falls back to the whole device item set when the parent has no such bit or the
                // found item is not of the expected bit type.
                monthlyWalkByMode = deviceItems_.GetMonthlyWalkBy() as DataItemRFConfiguration.DataItemBitRFMonthlyWalkByMode;
            }

            bool isMonthly = false;
            if (monthlyWalkByMode != null && monthlyWalkByMode.IsSet)
            {
                isMonthly = true;
            }
            return isMonthly;
        }

        /// <summary>
        /// Returns null without writing when the item is null or the delay lock is already set.
        /// Otherwise it stores the value and sets the lock, so only the first delay item processed
        /// is written.
        /// </summary>
        private MbusValue WriteWalkByDelayDays(DataItemWalkbyDelayDaysW diWbDelayDays_, bool monthlyMode_)
        {
            if(diWbDelayDays_ == null || WalkByLocks.LockWbDelay)
            {
                return null;
            }

            MbusValue mv = null;
            int val = diWbDelayDays_.ItemValue;

            // In monthly mode the value is scaled by 12 and capped at 192. For example, 10 becomes
            // 120, and 20 would become 240, so it is stored as 192.
            if (monthlyMode_)
            {
                val *= 12;

                if (val > 192)
                {
                    val = 192;
                }
            }

            mv = new MbusValueRamInteger(val);
            _dataStorage.SetWalkbyDelayDays(mv);
            // Set only after a successful store, so the null and locked early-return paths leave
            // the lock as it was.
            WalkByLocks.LockWbDelay = true;
            return mv;
        }

        /// <summary>
        /// Returns the result of SetWalkbySaisonsLeft, or false when the item is null or no write
        /// was needed.
        /// </summary>
        private bool WriteWalkbySeasonsLeft(DataItemWalkbySaisonsLeftBase diLeft_, bool isSwitchY2M_, bool isSwitchM2Y_)
        {
            if (diLeft_ == null)
            {
                return false;
            }

            int val = diLeft_.ItemValue;

            // After a mode switch in either direction, a value below 12 is raised to 12. For
            // example, 5 becomes 12 and 15 stays 15.
            if (isSwitchM2Y_ || isSwitchY2M_)
            {
                if (val < 12)
                {
                    val = 12;
                    // The raised value is also written back into the data item, not only into
                    // storage.
                    diLeft_.ItemValue = val;
                }
            }

            // -1 is kept when the storage reports no per-channel seasons, and for any Id the inner
            // switch does not map to channel 0 to 3.
            int chanNum = -1;
            ushort numWalkbySaisons = _dataStorage.GetNumWalkbySaisonsLeft();
            if (numWalkbySaisons > 0)
            {
                switch ( diLeft_.Id )
                {
                    case EDataItem.WalkbySCLeftChannels:
                        chanNum = 0;
                        break;

                    case EDataItem.NumWalkbySCLeftChannels1:
                        chanNum = 1;
                        break;

                    case EDataItem.NumWalkbySCLeftChannels2:
                        chanNum = 2;
                        break;

                    case EDataItem.NumWalkbySCLeftChannels3:
                        chanNum = 3;
                        break;
                }
            }

            bool read = false;
            MbusValue existMv = _dataStorage.GetWalkbySaisonsLeft(chanNum);
            // Writes when no valid stored value exists or when the new value is larger. For
            // example, stored 10 with new 8 is skipped, and stored 5 with new 8 is written, so
            // this path never lowers a valid stored count.
            if (!(existMv != null && existMv.Valid && existMv.DataValue != null) || (int)(existMv.DataValue) < val)
            {
                read = _dataStorage.SetWalkbySaisonsLeft(val, chanNum);
            }
            return read;
        }

        /// <summary>
        /// Returns false when the item is null or all day-count writes are locked. Otherwise it
        /// returns the result of SetWalkbyDayCount, or false if the stored value already matches.
        /// </summary>
        private bool WriteWalkbyDayCount(DataItemWalkbyDayCountBase diCount_)
        {
            if(diCount_ == null || WalkByLocks.LockWbDayCountAll)
            {
                return false;
            }

            int chanNum = -1;

            ushort numWalkbyDayCounts = _dataStorage.GetNumWalkbyDayCounts();
            // GetNumWalkbyDayCounts returns a ushort, so this means zero. The all-channels lock is
            // set, yet this call still writes once with channel -1.
            if (numWalkbyDayCounts <= 0)
            {
                WalkByLocks.LockWbDayCountAll = true;
            }
            else
            {
                switch (diCount_.Id)
                {
                    case EDataItem.WalkbySCDaysChannels:
                        chanNum = 0;
                        // The per-channel lock flags set here are not read in this method; only
                        // LockWbDayCountAll stops a write.
                        WalkByLocks.LockWbDayCount = true;
                        break;

                    case EDataItem.NumWalkbySCDaysChannels1:
                        chanNum = 1;
                        WalkByLocks.LockWbDayCount1 = true;
                        // With at most two day-count entries, channels 2 and 3 are locked as soon
                        // as channel 1 is written. For example, a count of 2 sets LockWbDayCount1,
                        // 2 and 3.
                        if (numWalkbyDayCounts <= 2)
                        {
                            WalkByLocks.LockWbDayCount2 = true;
                            WalkByLocks.LockWbDayCount3 = true;
                        }
                        break;

                    case EDataItem.NumWalkbySCDaysChannels2:
                        chanNum = 2;
                        WalkByLocks.LockWbDayCount2 = true;
                        // With at most three entries, channel 3 is locked when channel 2 is
                        // written.
                        if (numWalkbyDayCounts <= 3)
                        {
                            WalkByLocks.LockWbDayCount3 = true;
                        }
                        break;

                    case EDataItem.NumWalkbySCDaysChannels3:
                        chanNum = 3;
                        WalkByLocks.LockWbDayCount3 = true;
                        break;
                }
            }

            int val = diCount_.ItemValue;
            bool read = false;
            MbusValue existMv = _dataStorage.GetWalkbyDayCount(chanNum);
            // Unlike seasons-left, any difference triggers a write, so the stored value can go
            // down as well as up. An equal valid value skips the write.
            if (!(existMv != null && existMv.Valid && existMv.DataValue != null && (int)(existMv.DataValue) == val))
            {
                read = _dataStorage.SetWalkbyDayCount(val, chanNum);
            }
            return read;
        }
    }
}
