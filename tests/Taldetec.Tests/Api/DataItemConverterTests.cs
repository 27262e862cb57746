/*
 * Checks how data items become text for the property grid and for the device database, and how
 * that text becomes values again. Converters are called directly with an English or German
 * culture, and with either string (for display) or DbString (for storage) as the target. Sets are
 * passed through TypeDescriptor to get one property descriptor per item, as the grid does. Test
 * items and sets supply single known values, so each converter sees one input at a time.
 */
namespace Taldetec.Tests.Api
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.Converters;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Data.PropertyGrid;
    using Taldetec.Api.Tools;
    using Taldetec.Plugins.Device.Data;
    using Xunit;

    /// <summary>
    /// How data items turn into text for the grid and for the device database, and back.
    /// </summary>
    public class DataItemConverterTests
    {
        /// <summary>
        /// English formats decimals with a point and German with a comma, so a result that matches
        /// under both shows that the conversion ignores culture.
        /// </summary>
        private static readonly CultureInfo English = new CultureInfo("en-US");
        private static readonly CultureInfo German = new CultureInfo("de-DE");

        /// <summary>
        /// Shows integers as hundredths with two decimal places (the base converter unchanged).
        /// </summary>
        private sealed class HundredthsConverter : DecimalPointFromIntegerConverterBase
        {
        }

        [Fact]
        public void Hundredths_of_an_hour_are_shown_as_hours_and_minutes()
        {
            var converter = new Hour100DecimalDurationFromIntegerConverter();

            // 250 hundredths of an hour is 2.50 h, and the 0.50 h becomes 30 minutes; 75 gives
            // 0.75 h, or 45 minutes.
            Assert.Equal("2 h, 30 min", converter.ConvertTo(null, English, new TestIntegerItem(null, EDataItem.UserData72DeviceSoftwareVersion, 250), typeof(string)));
            Assert.Equal("0 h, 45 min", converter.ConvertTo(null, English, new TestIntegerItem(null, EDataItem.UserData72DeviceSoftwareVersion, 75), typeof(string)));
        }

        [Fact]
        public void A_duration_is_stored_as_the_plain_integer_and_an_invalid_one_shown_as_invalid()
        {
            var converter = new Hour100DecimalDurationFromIntegerConverter();
            var invalid = new TestIntegerItem(null, EDataItem.UserData72DeviceSoftwareVersion, 250, false);

            // A DbString target gets the raw integer even under German culture; an item marked
            // invalid is shown in the grid by its own invalid text rather than as a duration.
            Assert.Equal("250", converter.ConvertTo(null, German, new TestIntegerItem(null, EDataItem.UserData72DeviceSoftwareVersion, 250), typeof(DbString)));
            Assert.Equal(invalid.GetInvalidValueRepresentation(), converter.ConvertTo(null, English, invalid, typeof(string)));
        }

        [Fact]
        public void An_integer_with_an_implied_decimal_point_is_shown_in_the_culture()
        {
            var converter = new HundredthsConverter();
            var item = new TestIntegerItem(null, EDataItem.UserData72DeviceSoftwareVersion, 1250);

            // 1250 divided by 100 is 12.50, shown with the culture's separator, while the stored
            // form keeps 1250.
            Assert.Equal("12.50", converter.ConvertTo(null, English, item, typeof(string)));
            Assert.Equal("12,50", converter.ConvertTo(null, German, item, typeof(string)));
            Assert.Equal("1250", converter.ConvertTo(null, German, item, typeof(DbString)));
        }

        [Fact]
        public void A_set_in_the_parameter_grid_shows_one_row_per_item_and_hides_the_internal_ones()
        {
            // Only the software version row is visible and read-only; the signature item still
            // gets a row but is hidden, so the count includes hidden items.
            var set = new TestDeviceSet();
            var version = new DataItemSoftwareVersionR(set, 13, true, null);
            set.Add(version);
            set.Add(new DataItemSignatureIR(set, 5, true, null));

            PropertyDescriptorCollection rows = TypeDescriptor.GetConverter(set).GetProperties(set);

            Assert.Equal(2, rows.Count);
            Assert.Same(version, rows[0].GetValue(set));
            Assert.True(rows[0].IsBrowsable);
            Assert.True(rows[0].IsReadOnly);
            Assert.False(rows[1].IsBrowsable);
        }

        [Fact]
        public void Text_entered_in_a_row_is_converted_and_marks_the_item_changed()
        {
            var set = new TestSet();
            var item = new TestIntegerItem(set, EDataItem.UserData72DeviceSoftwareVersion, 13);
            set.Add(item);
            // The set holds a single item, so the first row is that item's row.
            PropertyDescriptor row = TypeDescriptor.GetConverter(set).GetProperties(set)[0];

            row.SetValue(set, "14");

            // "14" is parsed into the item's integer, the item is flagged as modified, and the row
            // reports that it can be reset.
            Assert.Equal(14, item.ItemValue);
            Assert.True(item.Modified);
            Assert.True(row.CanResetValue(set));

            // text that is no number is refused, not taken as 0; stored text reads as before
            Assert.ThrowsAny<Exception>(() => row.SetValue(set, "abc"));
            Assert.ThrowsAny<Exception>(() => new Integer64Converter().ConvertFrom(new DescriptorContextPg(item, row), English, "abc"));
            Assert.Equal(14, item.ItemValue);
            // Stored text of just a dash reads as 0, unlike entered text such as "abc", which is
            // refused.
            Assert.Equal(0, new IntegerConverter().ConvertFrom(new DbString("-")));
        }

        [Fact]
        public void A_yearly_date_item_is_stored_culture_free_and_read_back()
        {
            var converter = new DataItemDateTimeConverter();
            var cutoff = new TaldetecDateTime(new DateTime(2024, 12, 31), TaldetecDateTime.EPartsIncluded.DateOnly, TaldetecDateTime.EDateIntervals.EveryYear);

            // Stored under German culture, the date still comes out as year-month-day with the
            // yearly interval kept as a suffix, so the text reads back into an equal value in any
            // culture.
            object stored = converter.ConvertTo(null, German, new TestDateItem(cutoff), typeof(DbString));
            var loaded = (TaldetecDateTime)converter.ConvertFrom(new DbString((string)stored));

            Assert.Equal("2024-12-31 @y", stored);
            Assert.True(loaded.Equals(cutoff));
        }

        [Fact]
        public void An_empty_date_item_is_stored_as_empty_text_and_read_back_as_empty()
        {
            var converter = new DataItemDateTimeConverter();

            Assert.Equal(string.Empty, converter.ConvertTo(null, English, new TestDateItem(TaldetecDateTime.GetEmpty()), typeof(DbString)));
            // An empty date gives empty text, and empty text gives back an empty date, so no
            // placeholder date is written.
            Assert.True(((TaldetecDateTime)converter.ConvertFrom(new DbString(string.Empty))).IsEmpty);
        }

        [Fact]
        public void An_entered_date_is_read_in_the_culture_and_wrong_text_is_refused()
        {
            var converter = new DataItemDateTimeConverter();

            // German text is read as day.month.year; adding a time switches the parts included
            // from date only to date and time, and a word that is no date raises FormatException.
            var date = (TaldetecDateTime)converter.ConvertFrom(null, German, "31.12.2024");
            var dateAndTime = (TaldetecDateTime)converter.ConvertFrom(null, German, "31.12.2024 13:45");

            Assert.Equal(TaldetecDateTime.EPartsIncluded.DateOnly, date.PartsIncluded);
            Assert.Equal(new DateTime(2024, 12, 31), date.ValueDateTime.DateTime);
            Assert.Equal(TaldetecDateTime.EPartsIncluded.DateTime, dateAndTime.PartsIncluded);
            Assert.Equal(45, dateAndTime.Minute);
            Assert.Throws<FormatException>(() => converter.ConvertFrom(null, German, "Silvester"));
        }

        [Fact]
        public void A_duration_whose_hundredths_are_not_exact_in_binary_shows_its_full_minutes()
        {
            var converter = new Hour100DecimalDurationFromIntegerConverter();

            // 290 hundredths is 2.90 h, or 174 minutes; worked out in doubles, the minute part may
            // come out just under 54, and the test expects 54, not 53.
            Assert.Equal("2 h, 54 min", converter.ConvertTo(null, English, new TestIntegerItem(null, EDataItem.UserData72DeviceSoftwareVersion, 290), typeof(string)));
        }

        [Fact]
        public void A_device_state_with_two_errors_shows_both_in_the_grid()
        {
            // alarm record: power low (04h) and permanent error (08h)
            var state = new DataItemDeviceStateR(null, 0x0C, true, null);

            Assert.Equal("Power low, Permanent error", TypeDescriptor.GetConverter(state).ConvertTo(null, English, state, typeof(string)));
        }

        [Flags]
        private enum TestFlags
        {
            None = 0,
            First = 1,
            Second = 2,
        }

        [Fact]
        public void A_flags_value_without_translation_shows_its_member_names()
        {
            // The members have no translation, so Translate falls back to the enum names joined by
            // " | ".
            Assert.Equal("First | Second", EnumTranslation.Translate(TestFlags.First | TestFlags.Second));
        }

        [Fact]
        public void A_double_is_stored_as_text_that_reads_back_also_when_large_or_not_a_number()
        {
            var converter = new DoubleValueConverter();

            // 3.0 is stored with a point and its trailing .0 even under German culture; 1E+20 and
            // NaN must come back equal to what was stored, NaN included.
            Assert.Equal("3.0", converter.ConvertTo(null, German, 3.0, typeof(DbString)));
            foreach (double value in new[] { 1E+20, double.NaN })
            {
                var stored = (string)converter.ConvertTo(null, German, value, typeof(DbString));
                Assert.Equal(value, (double)converter.ConvertFrom(new DbString(stored)));
            }
        }

        [Fact]
        public void A_read_set_is_shown_in_the_grid_again_and_again_without_slowing_down()
        {
            // After each command the mask puts the set back to single parameter mode and into the
            // grid; the grid finds each item's attributes by the item's hash, which looks up no text.
            var set = TestDeviceSet.Complete("QDS", Taldetec.Api.Data.EMedium.WaterMeter);
            var watch = System.Diagnostics.Stopwatch.StartNew();

            for (int i = 0; i < 100; i++)
            {
                set.SetSingleParamMode(false);
                TypeDescriptor.GetConverter(set).GetProperties(set);
            }

            // 100 rounds in at most 500 ms allow 5 ms per round on average.
            Assert.InRange(watch.ElapsedMilliseconds, 0, 500);
        }
    }
}
