namespace Taldetec.Api.Data.Converters
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Converter of date and time items (DataItemDateTime). Display text follows the culture;
    /// database and export text is the culture free form of Convertor ("2024-12-31 13:45",
    /// "2024-12-31 @y" for every year, "$" for the meter's special value, "" when empty), which
    /// gives the value back.
    /// </summary>
    public class DataItemDateTimeConverter : TypeConverter
    {
        #region methods

        public override bool CanConvertTo(ITypeDescriptorContext context_, Type destType_)
        {
            if (destType_ == typeof(string) || destType_ == typeof(DbString) || destType_ == typeof(ExportString))
            {
                return true;
            }

            return base.CanConvertTo(context_, destType_);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context_, Type srcType_)
        {
            if (srcType_ == typeof(string) || srcType_ == typeof(DbString) || srcType_ == typeof(ExportString))
            {
                return true;
            }

            return base.CanConvertFrom(context_, srcType_);
        }

        /// <summary>
        /// Converts a date item, a TaldetecDateTime or a DateTime to display text (string) or to
        /// database or export text.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
        {
            bool toStore = destType_ == typeof(DbString) || destType_ == typeof(ExportString);
            if (destType_ != typeof(string) && !toStore)
            {
                return base.ConvertTo(context_, culture_, value_, destType_);
            }

            DataItemDateTime item = value_ as DataItemDateTime;
            if (item != null)
            {
                if (!toStore)
                {
                    return TypeConverterHelper.ConvertTo(item, culture_, false, destType_);
                }

                return item.Undefined ? string.Empty : item.ItemValue.ToExString(true, true);
            }

            TaldetecDateTime dateTime = value_ as TaldetecDateTime;
            if (value_ is DateTime)
            {
                dateTime = new TaldetecDateTime((DateTime)value_);
            }

            if (dateTime != null)
            {
                return toStore ? dateTime.ToExString(true, true) : dateTime.ToString();
            }

            if (value_ == null)
            {
                return string.Empty;
            }

            return base.ConvertTo(context_, culture_, value_, destType_);
        }

        /// <summary>
        /// Gives the TaldetecDateTime of database or export text, or of a date (and time) entered
        /// in the culture.
        /// </summary>
        /// <exception cref="FormatException">The entered text is no date.</exception>
        public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
        {
            CommonDataString stored = value_ as CommonDataString;
            if (stored != null)
            {
                return stored.Data.ToMbusDateTime();
            }

            string text = value_ as string;
            if (text == null)
            {
                return base.ConvertFrom(context_, culture_, value_);
            }

            if (string.IsNullOrWhiteSpace(text))
            {
                return TaldetecDateTime.GetEmpty();
            }

            DateTime dateTime;
            if (!DateTime.TryParse(text.Trim(), culture_ ?? CultureInfo.CurrentCulture, DateTimeStyles.None, out dateTime))
            {
                throw new FormatException(string.Format("'{0}' is no date.", text));
            }

            TaldetecDateTime.EPartsIncluded parts = text.IndexOf(':') >= 0
                ? TaldetecDateTime.EPartsIncluded.DateTime
                : TaldetecDateTime.EPartsIncluded.DateOnly;
            return new TaldetecDateTime(dateTime, parts);
        }

        #endregion
    }
}
