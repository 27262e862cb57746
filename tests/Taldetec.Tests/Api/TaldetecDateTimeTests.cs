/*
 * Covers TaldetecDateTime and TaldetecDateOnly. A date written by ToExString and parsed by
 * ToMbusDateTime must come back with the same parts and interval, and the special value must
 * survive the text as "$". A differing interval makes otherwise equal dates unequal, and the
 * date-only view keeps only date parts and date-level intervals.
 */
namespace Taldetec.Tests.Api
{
    using System;
    using Taldetec.Api.Data;
    using Xunit;

    /// <summary>
    /// Meter dates: parts and intervals travel through the text form the device database keeps,
    /// and the date-only view drops what a date cannot have.
    /// </summary>
    public class TaldetecDateTimeTests
    {
        [Fact]
        public void A_yearly_cutoff_date_keeps_its_interval_through_the_stored_text()
        {
            var cutoff = new TaldetecDateTime(new DateTime(2024, 12, 31), TaldetecDateTime.EPartsIncluded.DateOnly, TaldetecDateTime.EDateIntervals.EveryYear);

            // With both flags true the text carries the interval, here "2024-12-31 @y" for
            // EveryYear; parsing must restore DateOnly and EveryYear so Equals holds.
            string stored = cutoff.ToExString(true, true);
            TaldetecDateTime loaded = stored.ToMbusDateTime();

            Assert.Equal("2024-12-31 @y", stored);
            Assert.Equal(TaldetecDateTime.EPartsIncluded.DateOnly, loaded.PartsIncluded);
            Assert.Equal(TaldetecDateTime.EDateIntervals.EveryYear, loaded.DateIntervals);
            Assert.True(loaded.Equals(cutoff));
        }

        [Fact]
        public void The_special_value_is_stored_as_dollar_and_read_back_as_special()
        {
            TaldetecDateTime loaded = "$".ToMbusDateTime();

            Assert.True(loaded.IsSpecialValue);
            // Special and empty are separate states, so "$" is not read back as an absent date.
            Assert.False(loaded.IsEmpty);
            Assert.Equal("$", loaded.ToExString(true, true));
        }

        [Fact]
        public void A_fixed_date_and_the_same_date_every_year_are_different_values()
        {
            var fixedDate = new TaldetecDateOnly(2024, 12, 31);
            var yearly = new TaldetecDateTime(fixedDate) { DateIntervals = TaldetecDateTime.EDateIntervals.EveryYear };

            // Only DateIntervals differs between the two, yet Equals is false, so the interval
            // takes part in equality.
            Assert.False(yearly.Equals(fixedDate));
        }

        [Fact]
        public void The_date_only_view_drops_the_time_part_and_the_time_intervals()
        {
            var deviceTime = new TaldetecDateTime(new DateTime(2024, 5, 6, 7, 8, 9), TaldetecDateTime.EPartsIncluded.DateTime,
                TaldetecDateTime.EDateIntervals.EveryYear | TaldetecDateTime.EDateIntervals.EveryHour);

            // From 2024-05-06 07:08:09 with EveryYear|EveryHour, the view keeps 2024-05-06 and
            // EveryYear only, with both the included and expected parts set to DateOnly.
            var date = new TaldetecDateOnly(deviceTime);

            Assert.Equal(TaldetecDateTime.EPartsIncluded.DateOnly, date.PartsIncluded);
            Assert.Equal(TaldetecDateTime.EPartsIncluded.DateOnly, date.PartsExpected);
            Assert.Equal(TaldetecDateTime.EDateIntervals.EveryYear, date.DateIntervals);
            Assert.True(date.Equals(new TaldetecDateOnly(2024, 5, 6) { DateIntervals = TaldetecDateTime.EDateIntervals.EveryYear }));
        }
    }
}
