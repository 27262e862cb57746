/*
 * Checks the BCD coding of integers and the reading back of meter values from stored text. Values
 * are coded with and without sign coding and then decoded again, and a formatted reading is parsed
 * back, while an unparsable value must leave its reading invalid.
 */
namespace Taldetec.Tests.Api
{
    using System;
    using Taldetec.Api.Data;
    using Xunit;

    /// <summary>
    /// The BCD coding of values written to a device, and meter readings read back from their
    /// stored text.
    /// </summary>
    public class ConvertorTests
    {
        [Fact]
        public void A_negative_value_without_sign_coding_gives_the_bcd_error_and_with_it_reads_back()
        {
            // Each decimal digit takes one hex nibble, so 1234 becomes 0x1234.
            Assert.Equal(0x1234u, Convertor.Int16ToBcd4(1234));
            Assert.Equal(Convertor.UINT16_BCD_ERROR, Convertor.Int16ToBcd4(-5));
            Assert.Equal(Convertor.UINT32_BCD_ERROR, Convertor.Int32ToBcd8(-5));
            Assert.Equal(Convertor.UINT64_BCD_ERROR, Convertor.Int64ToBcd12(-5));

            // Each negative leaves a digit free (-123 in 4 digits, -1234567 in 8), yet 12345678
            // fills all 8 and still reads back with sign coding on.
            Assert.Equal(-123, Convertor.Bcd4ToInt16(Convertor.Int16ToBcd4(-123, true)));
            Assert.Equal(-5, Convertor.Bcd8ToInt32(Convertor.Int32ToBcd8(-5, true)));
            Assert.Equal(-1234567, Convertor.Bcd8ToInt32(Convertor.Int32ToBcd8(-1234567, true)));
            Assert.Equal(-12345678901, Convertor.Bcd12ToInt64(Convertor.Int64ToBcd12(-12345678901, true)));
            Assert.Equal(12345678, Convertor.Bcd8ToInt32(Convertor.Int32ToBcd8(12345678, true)));
        }

        [Fact]
        public void A_stored_negative_reading_is_read_back_valid_and_a_reading_with_an_unreadable_value_stays_invalid()
        {
            MeterValue negative = (-12.5).ToExString(1, Metric.EMetricPrefix.None, 0, 0).ToMeterValue();
            MeterValueMonth unreadable = ("1.2.3 &" + new DateTime(2024, 3, 5).ToExString(true, false)).ToMeterValueMonth();

            Assert.True(negative.Valid);
            Assert.Equal(-12.5, negative.Value);
            Assert.False(unreadable.Valid);
        }
    }
}
