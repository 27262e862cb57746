/*
 * Turns hex text, given as a plain string or as the Data of a DbString, into a byte array, and
 * turns values back into text through TypeConverterHelper. ConvertFrom sends both source kinds to
 * GetValue, which removes spaces and parses the hex through Convertor. ConvertTo tries the helper
 * first and falls back to the base converter only when nothing was produced. A
 * DataItemValue<byte[]> that is not Valid is shown by its own invalid-value text instead of the
 * helper's text. IsValid checks single typed characters against hex digits, 'X' and space.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.DataException;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Tools;


namespace Taldetec.Api.Data.Converters
{
    public class ByteArrayConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context_)
        {
            // No GetStandardValues override appears in this class, so no standard values are offered.
            return false;   // free text entry of hex digits
        }

        /// <summary>
        /// Because GetStandardValuesSupported returns false, there is no list for this flag to
        /// restrict.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context_)
        {
            return true;    // standard values are exclusive.
        }

        public override bool CanConvertTo(ITypeDescriptorContext context_, Type destType_)
        {   
            // The base keeps its own answers for the framework targets. DbString is added on top,
            // so DbString is reported convertible whatever the base says.
            bool canConvert = base.CanConvertTo(context_, destType_);
            if (destType_ == typeof(DbString))
            {
                canConvert = true;
            }
            return canConvert;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context_, Type sourceType_)
        {
            if (sourceType_ == typeof(string) || sourceType_ == typeof(DbString))
            {
                return true;
            }
            return base.CanConvertFrom(context_, sourceType_);
        }

        public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
        {
            object _result = null;
            // With a null value the helper is skipped and the result stays null, so the base
            // conversion at the end handles it.
            if (value_ != null)
            {
                _result = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
            }

            if(destType_ == typeof(string))
            {
                DataItemValue<byte[]> taldetecValue = value_ as DataItemValue<byte[]>;
                // The invalid-value text replaces the helper's output only for a string target,
                // only when the helper produced something, and only for DataItemValue<byte[]>
                // items.
                if (_result != null && taldetecValue != null)
                {
                    if (!taldetecValue.Valid)
                    {
                        _result = taldetecValue.GetInvalidValueRepresentation();
                    }
                }
            }


            // The base is reached when the value was null or the helper returned null. It turns a
            // null into an empty string for a string target and throws NotSupportedException for
            // targets it does not know.
            if (_result == null)
            {
                _result = base.ConvertTo(context_, culture_, value_, destType_);
            }
            return _result;
        }

        /// <summary>
        /// Any input that is not a string gives null. Spaces are removed before parsing, so "0A 1B"
        /// is parsed as "0A1B".
        /// </summary>
        protected virtual object GetValue(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
        {
            object _result = null;
            string _str = value_ as string;
            if (_str != null)
            {
                string _hexStr = Convertor.RemoveSpaces(_str);
                _result = Convertor.HexStringToBytes(_hexStr);
            }
            return _result;
        }

        #region ConvertFrom(Overloaded Root) Convert From-Value
        /// <summary>
        /// Validate and returns the Convertible values.
        /// </summary>
        /// <param name="context_">Represent the context through vertible values</param>
        /// <param name="culture_">Culture Information</param>
        /// <param name="value_">Keep values which is convert.</param>
        /// <returns>Valid values which is convertible</returns>
        public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
        {   
            // Only string and DbString sources are handled; any other source, including a byte[],
            // returns null without calling the base.
            object _result = null;
            if (value_ is string)
            {
                _result = GetValue(context_, culture_, value_ as string);
            }
            else if (value_ is DbString)
            {
                _result = GetValue(context_, culture_, ((DbString)value_).Data);
            }

            return _result;
        }
        #endregion ConvertFrom(Overloaded Root) Convert From-Value

        /// <summary>
        /// Values that are not characters keep the base answer. For a char, letters are compared
        /// after ToUpper, so 'a' and 'A' both pass; a space is allowed so that grouped hex such as
        /// "0A 1B" can be typed.
        /// </summary>
        public override bool IsValid(ITypeDescriptorContext context_, object value_)
        {
            bool isValid = base.IsValid(context_, value_);

            if (value_ is char)
            {
                char _char = (char)value_;
                isValid = Char.IsDigit(_char);
                if (!isValid)
                {
                    isValid = ((char.ToUpper(_char) == 'X') ||
                        (char.ToUpper(_char) == 'A') ||
                        (char.ToUpper(_char) == 'B') ||
                        (char.ToUpper(_char) == 'C') ||
                        (char.ToUpper(_char) == 'D') ||
                        (char.ToUpper(_char) == 'E') ||
                        (char.ToUpper(_char) == 'F') ||
                        (char.ToUpper(_char) == ' ') );
                }
            }
            return isValid;
        }
    }
}
