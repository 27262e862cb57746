/*
 * Converts 64-bit integers between long and the text types string, DbString and ExportString, as
 * well as int, decimal and DataItem values, adding range checks and display formatting.
 * ConvertFrom reduces every accepted source to a long. A plain string has '%' removed and is
 * trimmed; with a property descriptor it goes through GetValue, which parses it with the base
 * Int64Converter and runs min/max checks when the property's finish-check mode is on; without a
 * descriptor a failed parse gives null. ConvertTo lets TypeConverterHelper produce the result,
 * then replaces the text of undefined or invalid items or zero-fills it. IsValid checks typed
 * characters, or whole values against the property's ValueCheckerAttribute.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Tools;
using Taldetec.Api.Extensions;


namespace Taldetec.Api.Data.Converters
{
    public class Integer64Converter : Int64Converter
    {
        /// <summary>
        /// The three text types, long and decimal are always reported convertible; any other target
        /// is left to the Int64Converter base.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context_, Type destType_)
        {
            if (   destType_ == typeof(string) 
                || destType_ == typeof(DbString) 
                || destType_ == typeof(ExportString)
                )
            {
                return true;
            }
            else if (destType_ == typeof(long))
            {
                return true;
            }
            else if(destType_ == typeof(decimal))
            {
                return true;
            }

            return base.CanConvertTo(context_, destType_);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context_, Type srcType_)
        {
            // Accepts the same text types as CanConvertTo, plus int, long and decimal as sources.
            if (   srcType_ == typeof(string) 
                || srcType_ == typeof(DbString) 
                || srcType_ == typeof(ExportString)
                )
            {
                return true;
            }
            else if (srcType_ == typeof(int))
            {
                return true;
            }
            else if (srcType_ == typeof(long))
            {
                return true;
            }
            else if (srcType_ == typeof(decimal))
            {
                return true;
            }
            return base.CanConvertFrom(context_, srcType_);
        }

        public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object objValue_, Type destType_)
        {
            object _result = null;
            // The helper runs first for any non-null value; the branches below only adjust or
            // replace its output.
            if (objValue_ != null)
            {
                _result = TypeConverterHelper.ConvertTo(objValue_, culture_, destType_);
            }

            if (   destType_ == typeof(string) 
                || destType_ == typeof(DbString) 
                || destType_ == typeof(ExportString)
                )
            {
                // Formatting applies only when the helper produced text and the value is a
                // DataItemValueBase; plain longs keep the helper text unchanged.
                if (_result != null && objValue_ is DataItemValueBase)
                {
                    FormatValueAttribute _fmtA;
                    // Without a context the format attribute is read from the value itself,
                    // otherwise from the context, typically the bound property.
                    if (context_ == null)
                    {
                        _fmtA = TypeConverterHelper.GetFormatValueAttribute(objValue_);
                    }
                    else
                    {
                        _fmtA = TypeConverterHelper.GetFormatValueAttribute(context_);
                    }

                    DataItemValueBase _taldetecValue = (DataItemValueBase)objValue_;
                    // The undefined and invalid test comes first, so such items always show their
                    // invalid-value text and are never zero-filled.
                    if (_taldetecValue.Undefined || !_taldetecValue.Valid)
                    {
                        _result = _taldetecValue.GetInvalidValueRepresentation();
                    }
                    else if (_fmtA != null && _fmtA.ZeroFill)
                    {
                        // Zero fill applies only to valid, defined values whose attribute sets
                        // ZeroFill; the width passed is SummaryPlaces.
                        _result = Utils.FillWithLeadingNull((string)_result, _fmtA.SummaryPlaces);
                    }
                }
            }
            else if (destType_ == typeof(DataItemInteger) || destType_ == typeof(decimal))
            {
                // For both a DataItemInteger target and a decimal target the result becomes a
                // decimal, overwriting the helper's result. An item's Value is converted directly.
                DataItemValueBase _taldetecValue = objValue_ as DataItemValueBase;
                if (_taldetecValue != null)
                {
                    _result = Convert.ToDecimal(_taldetecValue.Value);
                }
                else
                {
                    // Values that are neither items nor long or int keep whatever the helper
                    // returned.
                    if (objValue_ is long || objValue_ is int)
                    {
                        _result = Convert.ToDecimal(objValue_);
                    }
                }
            }


            // Reached when the helper gave null and no branch above set a result; the base
            // conversion may throw for unsupported targets.
            if (_result == null)
            {
                _result = base.ConvertTo(context_, culture_, objValue_, destType_);
            }
            return _result;
        }

        /// <summary>
        /// Always returns a boxed long. A null input, blank text, or text that fails to parse
        /// without a property descriptor all give 0. A DbString or ExportString is read through its
        /// Data; only text is trimmed, and '%' is not removed here.
        /// </summary>
        protected virtual object GetValue(ITypeDescriptorContext context_, CultureInfo culture_, object objValue_)
        {
            long _result = 0L;
            if (objValue_ != null)
            {
                // A parse error is swallowed only without a property descriptor (stored text), so
                // such text gives 0; text entered in a row is refused by the error.
                try
                {
                    object _value = null;
                    DbString _dbString = objValue_ as DbString;
                    ExportString _dbExportString = objValue_ as ExportString;
                    string _strValue = objValue_ as string;

                    string _valueToCheck = null;

                    if (_dbString != null)
                    {
                        _valueToCheck = _dbString.Data;
                    }
                    else if (_dbExportString != null)
                    {
                        _valueToCheck = _dbExportString.Data;
                    }
                    else if (_strValue != null)
                    {
                        _valueToCheck = _strValue;
                    }

                    if (_valueToCheck != null)
                    {
                        // Blank text leaves _value null, so the result stays 0. Text such as "  42
                        // " is trimmed to "42" before the base parses it, giving 42.
                        if (!String.IsNullOrWhiteSpace(_valueToCheck))
                        {
                            _valueToCheck = _valueToCheck.Trim();
                            _value = base.ConvertFrom(context_, culture_, _valueToCheck);
                        }
                    }
                    else
                    {
                        // Non-text inputs reach the base parser unchanged, and the base decides
                        // whether it accepts them.
                        _value = base.ConvertFrom(context_, culture_, objValue_);
                    }

                    if (_value != null)
                    {
                        // The Int64Converter base returns a boxed long, which this unboxing relies
                        // on.
                        _result = (long)_value;
                    }
                }
                catch when (context_ == null || context_.PropertyDescriptor == null)
                {
                }
            }

            bool _doFinishCheck;
            PropertyDescriptor _propDescr = null;
            // The range check needs a property descriptor and a finish-check mode that is on. The
            // return value of DoInt64MinMaxCheck is not used here.
            if (context_ != null && (_propDescr = context_.PropertyDescriptor) != null)
            {
                _doFinishCheck = TypeConverterHelper.GetFinishCheckMode(_propDescr);
            }
            else
            {
                _doFinishCheck = false;
            }

            if (_doFinishCheck)
            {
                IntegerValueCheckerAttribute _longRange = TypeConverterHelper.GetValueCheckerAttribute(context_)
                                                                                                as IntegerValueCheckerAttribute;
                if (_longRange != null)
                {
                    TypeConverterHelper.DoInt64MinMaxCheck(_longRange, _propDescr.DisplayName, _result);
                }
            }
            return _result;
        }

        /// <summary>
        /// Returns a boxed long, or null for a null input, for text that fails to parse without a
        /// descriptor, and for unmatched types.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object objValue_)
        {
            if (objValue_ == null)
            {
                return null;
            }

            object _result = null;
            string _str = objValue_ as System.String;
            DbString _dbString = objValue_ as DbString;
            ExportString _exportString = objValue_ as ExportString;
            DataItemValueBase _taldetecValue = objValue_ as DataItemValueBase;

            if (_str != null)
            {
                // '%' is removed anywhere in the text, so "25 %" becomes "25" and converts to 25.
                _str = _str.Replace("%", string.Empty);
                _str = _str.Trim();
                // With a descriptor the cleaned text first goes through DoDefaultCheck and is then
                // parsed in GetValue. Parse errors are not swallowed there when a descriptor is
                // present.
                if (context_ != null && context_.PropertyDescriptor != null)
                {
                    PropertyDescriptor _propDescr = context_.PropertyDescriptor;
                    bool _doFinishCheck = TypeConverterHelper.GetFinishCheckMode(_propDescr); 
                    if (_doFinishCheck)
                    {
                        // check the data
                        IntegerValueCheckerAttribute _longRange = TypeConverterHelper.GetValueCheckerAttribute(context_)
                                                                                                        as IntegerValueCheckerAttribute;
                        TypeConverterHelper.DoDefaultCheck(_longRange, _propDescr.DisplayName, _str);
                    }
                    _result = GetValue(context_, culture_, _str);
                }
                else
                {
                    // Without a descriptor, TryParse guards the conversion, so bad text returns
                    // null here instead of the 0 that GetValue would give.
                    long _tmp;
                    bool _success = Int64.TryParse(_str, out _tmp);
                    if (_success)
                    {
                        _result = Convert.ToInt64(_str);
                    }
                }
            }
            else if (_dbString != null)
            {
                // DbString and ExportString data skip the '%' removal. With no descriptor, "12%"
                // fails to parse in GetValue and comes back as 0.
                _result = GetValue(context_, culture_, _dbString.Data);
            }
            else if (_exportString != null)
            {
                _result = GetValue(context_, culture_, _exportString.Data);
            }
            else if (objValue_ is long)
            {
                _result = objValue_;
            }
            else if (objValue_ is int)
            {
                _result = (long)(int)objValue_;
            }
            else if (objValue_ is decimal)
            {
                // Convert.ToInt64 rounds a decimal to the nearest integer, with halves going to
                // the even neighbour, so 2.5 gives 2 and 3.5 gives 4. Values outside the long
                // range throw OverflowException.
                _result = Convert.ToInt64(objValue_);
            }
            else if (_taldetecValue != null)
            {
                // DataItemInteger is tested before the generic DataItemValue<long>. Double items
                // are rounded the same way as decimals; any other item type leaves the result
                // null.
                DataItemInteger _taldetecIntV = _taldetecValue as DataItemInteger;
                DataItemValue<long> _taldetecL64V = _taldetecValue as DataItemValue<long>;
                if (_taldetecIntV != null)
                {
                    _result = _taldetecIntV.ItemValue;
                }
                else if (_taldetecL64V != null)
                {
                    _result = _taldetecL64V.ItemValue;
                }
                else
                {
                    DataItemDouble _taldetecDblV = _taldetecValue as DataItemDouble;
                    DataItemValue<double> _taldetecD64V = _taldetecValue as DataItemValue<double>;
                    if (_taldetecDblV != null)
                    {
                        _result = Convert.ToInt64(_taldetecDblV.ItemValue);
                    }
                    else if (_taldetecD64V != null)
                    {
                        _result = Convert.ToInt64(_taldetecD64V.ItemValue);
                    }
                }
            }


            return _result;
        }

        #region IsValid(Overloaded Root) - Validate the Integer Characters and condition.

        /// <summary>
        /// The result starts as true, so a null value, or a value with no ValueCheckerAttribute,
        /// counts as valid.
        /// </summary>
        public override bool IsValid(ITypeDescriptorContext context_, object objValue_)
        {
            bool _ret = true; // the return value.

            if (objValue_ is char)
            {
                // Digits, hex letters and 'X' are accepted; unlike the byte-array converter, a
                // space is not.
                char _char = (char)objValue_;
                _ret = char.IsDigit(_char);
                if (!_ret)
                {
                    _ret = ((char.ToUpper(_char) == 'X') ||
                        (char.ToUpper(_char) == 'A') ||
                        (char.ToUpper(_char) == 'B') ||
                        (char.ToUpper(_char) == 'C') ||
                        (char.ToUpper(_char) == 'D') ||
                        (char.ToUpper(_char) == 'E') ||
                        (char.ToUpper(_char) == 'F'));
                }
            }
            else if (objValue_ != null)
            {
                // Types not listed below, for example int, reach the checks with _val 0 and _str
                // empty.
                long _val = 0;
                string _str = string.Empty;
                string _strValue = objValue_ as string;
                if (_strValue != null)
                {
                    // Parsing goes through GetValue with a null culture. With a descriptor a parse
                    // error propagates to the caller; without one the text counts as 0.
                    _val = (long)GetValue(context_, null, _strValue);
                    _str = _strValue;
                }
                else if (objValue_ is long)
                {
                    _val = (long)objValue_;
                    _str = _val.ToString(CultureInfo.InvariantCulture);
                }
                else if (objValue_ is decimal)
                {
                    _val = Decimal.ToInt64((decimal)objValue_);
                    _str = _val.ToString(CultureInfo.InvariantCulture);
                }
                else if (objValue_ is DataItemInteger)
                {
                    _val = ((DataItemInteger)objValue_).ItemValue;
                    _str = objValue_.ToString();
                }

                ValueCheckerAttribute _valueChecker = TypeConverterHelper.GetValueCheckerAttribute(context_);
                if (_valueChecker != null)
                {
                    PropertyDescriptor _propDescr = context_.PropertyDescriptor;
                    if (_propDescr != null)
                    {
                        string _colName = _propDescr.DisplayName;
                        
                        // The text check runs before the min/max check, and only the min/max
                        // result decides the return value.
                        TypeConverterHelper.DoDefaultCheck(_valueChecker, _colName, _str);

                        _ret = TypeConverterHelper.DoInt64MinMaxCheck(_valueChecker, _colName, _val);
                    }
                }
            }

            return _ret;
        }

        /// <summary>
        /// Writes ret_ only when the value is a char; otherwise the caller's value is left as it
        /// was. Accepted are digits, 'E' in either case, and the first character of the current
        /// thread's decimal separator, or '.' when that separator is empty.
        /// </summary>
        protected void IsCharValid(object value_, ref bool ret_)
        {
            if (value_ is char)
            {
                char _char = (char)value_;
                char _sepSymbol = '.';  // the thousends separator
                ret_ = char.IsDigit(_char);

                string NumberDecimalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (NumberDecimalSeparator.Length > 0)
                {
                    _sepSymbol = NumberDecimalSeparator[0];
                }

                if (!ret_)
                {
                    ret_ = ((char.ToUpper(_char) == 'E') || (_char == _sepSymbol));
                }
            }

        }
        #endregion IsValid(Overloaded Root) - Validate the Integer Characters and condition.
   }
}
