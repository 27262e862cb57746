/*
 * Formats values as export text and switches the current thread to a fixed export culture and
 * back. SetExportCulture saves the thread's original cultures in thread-local slots, then installs
 * comma decimals, no group separator, the EUR currency symbol and two-digit-year dates.
 * ResetExportCulture restores the saved pair, so the two calls bracket export work on one thread.
 * The Format and GetValue helpers turn null input into the caller's unknown marker and invalid or
 * empty input into the invalid marker.
 */
using System;
using System.Globalization;
using System.Threading;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;


namespace Taldetec.Api.Export.BusinessObjects.Common
{
    public static class DataFormatFunctions
    {
        static private ThreadLocal<CultureInfo> _tlsUiCultureInfo = new ThreadLocal<CultureInfo>(() => null);
        static private ThreadLocal<CultureInfo> _tlsCultureInfo = new ThreadLocal<CultureInfo>(() => null);


        public static System.Globalization.CultureInfo SetExportCulture()
        {
            // Originals are saved only while a slot is empty, so a second Set before Reset does
            // not overwrite them with the export culture; Reset leaves the slots filled, so later
            // Set calls on this thread reuse the first saved pair.
            if(!_tlsUiCultureInfo.IsValueCreated || (_tlsUiCultureInfo.Value == null) || !_tlsCultureInfo.IsValueCreated || (_tlsCultureInfo.Value == null)) {
                _tlsUiCultureInfo.Value = System.Threading.Thread.CurrentThread.CurrentUICulture;
                _tlsCultureInfo.Value = System.Threading.Thread.CurrentThread.CurrentCulture;
            }

            // A new NumberFormatInfo starts from invariant settings, so only separators and symbol
            // change: 1234.5 with "N2" becomes "1234,50".
            var numberFormatInfo = new System.Globalization.NumberFormatInfo();
            numberFormatInfo.NumberDecimalSeparator = ",";
            numberFormatInfo.NumberGroupSeparator = "";

            numberFormatInfo.CurrencyDecimalSeparator = numberFormatInfo.NumberDecimalSeparator;
            numberFormatInfo.CurrencyGroupSeparator = numberFormatInfo.NumberGroupSeparator;
            numberFormatInfo.CurrencySymbol = "EUR";

            var tempCultureInfo = new System.Globalization.CultureInfo("de-DE");

            var dateFormatInfo = (System.Globalization.DateTimeFormatInfo)tempCultureInfo.DateTimeFormat.Clone();
            dateFormatInfo.ShortDatePattern = @"dd'.'MM'.'yy";
            dateFormatInfo.LongDatePattern = dateFormatInfo.ShortDatePattern;
            dateFormatInfo.ShortTimePattern = @"HH':'mm':'ss";
            dateFormatInfo.LongTimePattern = dateFormatInfo.ShortTimePattern;

            // Built from the saved UI culture's LCID, so settings other than numbers and dates
            // follow the original UI culture.
            var cultureInfo = new System.Globalization.CultureInfo(_tlsUiCultureInfo.Value.LCID);
            cultureInfo.NumberFormat = numberFormatInfo;
            cultureInfo.DateTimeFormat = dateFormatInfo;

            System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;

            return CultureInfo.CurrentUICulture;
        }

        /// <summary>
        /// When only the UI culture was saved it is used for both; when neither was saved the
        /// thread stays unchanged and its current UI culture is returned.
        /// </summary>
        public static System.Globalization.CultureInfo ResetExportCulture()
        {
            System.Globalization.CultureInfo curCulture_ = null;
            System.Globalization.CultureInfo curUiCulture_ = null;

            if(_tlsUiCultureInfo.IsValueCreated && (_tlsUiCultureInfo.Value != null)) {
                curUiCulture_ = _tlsUiCultureInfo.Value;
            }

            if(_tlsCultureInfo.IsValueCreated && (_tlsCultureInfo.Value != null)) {
                curCulture_ = _tlsCultureInfo.Value;
            }

            if(curCulture_ == null) {
                curCulture_ = curUiCulture_;
            }

            if(curUiCulture_ != null) {
                System.Threading.Thread.CurrentThread.CurrentUICulture = curUiCulture_;
            }

            if(curCulture_ != null) {
                System.Threading.Thread.CurrentThread.CurrentCulture = curCulture_;
            }

            return System.Threading.Thread.CurrentThread.CurrentUICulture;
        }
               


        /// <summary>
        /// Any interval combination other than the three cases below also gives invalidValue_.
        /// </summary>
        static public string FormatDate(TaldetecDateTime dateTime_, string invalidValue_, string unknownValue_)
        {
            if(dateTime_ == null) {
                return unknownValue_;
            }

            if(!dateTime_.Valid || dateTime_.IsEmpty) {
                return invalidValue_;
            }         

            string finalValue = invalidValue_;            
            switch(dateTime_.DateIntervals) {
                case TaldetecDateTime.EDateIntervals.NoIntervals:
                    // Quoted dots stay literal under any culture; day 5, month 3 gives "05.03."
                    // plus the two-digit year.
                    finalValue = dateTime_.ValueDateTime.ToString("dd'.'MM'.'yy");
                    break;

                // Date repeating every month and year keeps only the day, so day 7 gives
                // "07.--.--".
                case TaldetecDateTime.EDateIntervals.EveryYear | TaldetecDateTime.EDateIntervals.EveryMonth:
                    finalValue = dateTime_.Day.ToString("00")+".--.--";
                    break;

                case TaldetecDateTime.EDateIntervals.EveryYear:
                    // Day and month are shown and the year repeats, for example "05.03.--".
                    finalValue = dateTime_.Day.ToString("00")+"."+dateTime_.Month.ToString("00")+".--";
                    break;
            }                      

            return finalValue;
        }
      
        /// <summary>
        /// Same null and validity rules as FormatDate; the date part is dropped.
        /// </summary>
        static public string FormatTime(TaldetecDateTime time_, string invalidValue_, string unknownValue_)
        {
            if(time_ == null) {
                return unknownValue_;
            }
            if(!time_.Valid || time_.IsEmpty) {
                return invalidValue_;
            }

            string finalValue = invalidValue_;

            finalValue = time_.ValueDateTime.ToString("HH':'mm':'ss");

            return finalValue;
        }
        /// <summary>
        /// Blank input gives an empty string; otherwise " m³ " becomes "m3", "°C" becomes "grdC"
        /// and "% Batt" becomes "%".
        /// </summary>
        static public string FormatUnit(string currentUnit_)
        {
            if(String.IsNullOrWhiteSpace(currentUnit_)) {
                return String.Empty;
            }

            string retUnit_ = currentUnit_.Trim();
            retUnit_ = retUnit_.Replace('²', '2').Replace('³', '3').Replace(@"°C", @"grdC").Replace(@"°F", @"grdF").Replace(@"% Batt", @"%");

            return retUnit_;
        }


        /// <summary>
        /// A valid item uses itemValue_ unless it is null or empty, in which case the item's own
        /// ToString result is returned.
        /// </summary>
        static public string GetValue(DataItemValueBase dataItemValue_, string itemValue_, string invalidValue_, string unknownValue_)
        {
            if(dataItemValue_ == null) {
                return unknownValue_;
            }

            if(!dataItemValue_.Valid) {
                return invalidValue_;
            }

            if(String.IsNullOrEmpty(itemValue_)) {
                return dataItemValue_.ToString();
            }

            return itemValue_;
        }
    }
}
