/*
 * Adjusts walk-by delay days and day counts when the monthly walk-by bit flips between the device
 * values and the wished values. Update first works out the switch direction through CommonRadio.
 * It then rescales delay days by 12, unless the wish set holds a day count that must be written.
 * When asked to convert, and the day-count locks are not all set, it rescales every stored day
 * count by 12 within fixed bounds. Each change it writes sets the matching lock in the shared
 * WalkbyLocks, so a later Update with the same locks leaves those values alone.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Transformers;

// ReSharper disable CheckNamespace
namespace Taldetec.Plugins.Device.Radio
// ReSharper restore CheckNamespace
{
    public class WalkbyUpdater
    {
        readonly DataStorage    _dataStorage;
        WalkbyLocks             _walkbyLocks;
        private readonly ILogger            _log = LoggerFactory.Inst.GetLogger(typeof(WalkbyUpdater));
        readonly IRadioStuff    _radioStuffAccess;

        public WalkbyUpdater(DataStorage dataStorage_, WalkbyLocks walkbyLocks_, IRadioStuff radioStuffAccess_)
        {
            _dataStorage       = dataStorage_;
            _walkbyLocks       = walkbyLocks_;
            _radioStuffAccess  = radioStuffAccess_;
        }


        /// <summary>
        /// mustConvertDayCount_ only gates the day-count step; the delay-day step runs regardless
        /// of it.
        /// </summary>
        public void Update(DataItemsSet deviceItems_, DataItem dataItemIn_, bool mustConvertDayCount_)
        {
            var hasSwitchedFromMonthlyToYearly = CommonRadio.HasSwitchedFromMonthlyToYearly(deviceItems_, dataItemIn_.Parent);
            var hasSwitchedFromYearlyToMonthly = CommonRadio.HasSwitchedFromYearlyToMonthly(deviceItems_, dataItemIn_.Parent);
            _log.DebugFormat("MonthlyWalkByMode M2Y {0}, Y2M {1}", hasSwitchedFromMonthlyToYearly, hasSwitchedFromYearlyToMonthly);

            var dataItemsSetIn = dataItemIn_.Parent as DataItemsSet;
            DataItemInteger diWbDayCount = null;
            if (dataItemsSetIn != null)
                diWbDayCount = dataItemsSetIn.Find(EDataItem.WalkByDayCount) as DataItemInteger;

            // Built from the device values, the wish set (null when the parent is not a
            // DataItemsSet) and DataStorage. It does the reads and writes for both steps below.
            var lowLevelRadioStuff = new LowLevelRadioStuff(deviceItems_, dataItemsSetIn, _dataStorage);
            
            // update walk by delay days after change
            if (diWbDayCount == null || !diWbDayCount.MustBeWritten())
                UpdateWalkByDelayDaysAfterChangeOfMonthly(lowLevelRadioStuff, hasSwitchedFromYearlyToMonthly, hasSwitchedFromMonthlyToYearly);

            // update walk by day count after change
            if(!_walkbyLocks.LockWbDayCountAll)
                if (mustConvertDayCount_)
                    if (hasSwitchedFromYearlyToMonthly || hasSwitchedFromMonthlyToYearly)
                    {
                        // With count 0, startIdx stays -1 and the loop below runs once with index
                        // -1. With count 3, it visits indexes 0, 1 and 2.
                        var wbDayCount = -1;
                        var startIdx   = -1;
                        var count      = lowLevelRadioStuff.GetNumWbDayCounts();
                        if (count > 0)
                            startIdx = 0;

                        for (var idx = startIdx; idx < count; ++idx)
                        {
                            wbDayCount = -1;
                            // Indexes whose value cannot be read, or reads as negative, are
                            // skipped and left unchanged.
                            if (!lowLevelRadioStuff.GetWbDayCount(ref wbDayCount, idx))
                                continue;


                            if (wbDayCount < 0)
                                continue;

                            var newWbDayCount = wbDayCount;
                            if (hasSwitchedFromYearlyToMonthly)
                            {
                                // Yearly to monthly multiplies by 12 and clamps the result to
                                // 24..48: 1 becomes 24, 3 becomes 36 and 5 becomes 48.
                                newWbDayCount *= 12;
                                newWbDayCount = Math.Max(newWbDayCount, 2 * 12);
                                newWbDayCount = Math.Min(newWbDayCount, 2 * 24);
                            }
                            else
                            {
                                // Monthly to yearly divides by 12, rounds halves up and clamps the
                                // result to 2..48: 30 becomes 3, 12 becomes 2 and 600 becomes 48.
                                newWbDayCount = (int)Math.Round(newWbDayCount / 12d, MidpointRounding.AwayFromZero);
                                newWbDayCount = Math.Max(newWbDayCount, 2); // 2...48
                                newWbDayCount = Math.Min(newWbDayCount, 48); // 2...48
                            }
                            // Only a changed value is written, and any write locks all four day
                            // counts. The remaining indexes of this loop are still converted, but
                            // later Update calls skip the step.
                            if (newWbDayCount != wbDayCount)
                            {
                                lowLevelRadioStuff.SetWbDayCount(newWbDayCount, false, idx);
                                _walkbyLocks.LockWbDayCountAll = true;
                            }
                        } // for
                    } // if mustConvertDayCount_
        } // Update


        /// <summary>
        /// Reads the current delay days through IRadioStuff and does nothing when the value is
        /// missing or invalid, or when LockWbDelay is set. Yearly to monthly multiplies by 12.
        /// Monthly to yearly divides by 12 and rounds halves up, so 30 becomes 3.
        /// </summary>
        void UpdateWalkByDelayDaysAfterChangeOfMonthly(LowLevelRadioStuff lowLevelRadioStuff_, bool monthlyWbY2M_, bool monthlyWbM2Y_)
        {
            var mbusDelayDays = _radioStuffAccess.GetWalkbyDelayDaysFromConfiguration(out var result);
            if (mbusDelayDays != null && mbusDelayDays.Valid && !_walkbyLocks.LockWbDelay)
            {
                var currentDelaysDays = (int)mbusDelayDays.DataValue;
                var newDelayDays      = currentDelaysDays;

                if (monthlyWbY2M_)
                    newDelayDays *= 12;
                else if (monthlyWbM2Y_)
                    newDelayDays = (int)Math.Round(newDelayDays / 12d, MidpointRounding.AwayFromZero);

                // The cap also applies with no switch, so a stored value above 192 is rewritten as
                // 192 and the delay lock is set.
                if (newDelayDays > CommonRadio.MaxDelayDaysY)
                    newDelayDays = CommonRadio.MaxDelayDaysY;

                if (newDelayDays != currentDelaysDays)
                {
                    lowLevelRadioStuff_.SetWbDelayDays(newDelayDays);
                    _walkbyLocks.LockWbDelay = true;
                }
            }
        } // UpdateWalkByDelayDaysAfterChangeOfMonthly
    } // class
} // namespace
