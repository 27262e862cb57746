/*
 * Converts parameter-set data items into display text, database strings and export strings, and
 * parses hex text back into a byte array. ConvertTo picks a representation by destination type:
 * display text follows the item's validity and undefined state, DbString takes a string item's
 * text or a byte array's hex form, and ExportString writes the bytes in reverse order as
 * characters. ConvertFrom accepts plain strings or a DbString and sends both through GetValue,
 * which strips spaces and decodes hex. IsValid runs the property's value checker before deferring
 * to the framework base.
 */
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using System;
using System.ComponentModel;
using System.Globalization;

namespace Taldetec.Api.Data.Converters
{
    public class ParameterSetIdentStringConverter : System.ComponentModel.StringConverter
    {
        /// <summary>
        /// String, DbString and ExportString are accepted whatever the context; any other
        /// destination is decided by the base StringConverter.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context_, Type destinationType_)
        {
            if ((destinationType_ == typeof(string)) || (destinationType_ == typeof(DbString)) || (destinationType_ == typeof(ExportString)))
            {
                return true;
            }
            bool ReturnValue = base.CanConvertTo(context_, destinationType_);
            return ReturnValue;
        }

        /// <summary>
        /// Only string and DbString are accepted as sources, so ExportString can be written but not
        /// read back.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context_, System.Type sourceType_)
        {
            if ((sourceType_ == typeof(string)) || (sourceType_ == typeof(DbString)))
            {
                return true;
            }
            return base.CanConvertFrom(context_, sourceType_);
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destinationType_)
        {
            object ReturnValue = null;
            // A value that is not a DataItemValueBase skips every custom branch and reaches the
            // base fallback at the end.
            DataItemValueBase ditv = value_ as DataItemValueBase;
            if (ditv != null)
            {
                DataItemString dis = ditv as DataItemString;
                DataItemByteArray dba = ditv as DataItemByteArray;
                if (destinationType_ == typeof(string))
                {
                    // The invalid check comes first, so an item that is both invalid and undefined
                    // shows the invalid representation.
                    if (!ditv.Valid)
                    {
                        ReturnValue = ditv.GetInvalidValueRepresentation();
                    }
                    else if (ditv.Undefined)
                    {
                        ReturnValue = ditv.GetUndefinedValueRepresentation();
                    }
                    else
                    {
                        // Passing the culture's NumberFormat lets numeric parts follow that
                        // culture; with no culture the item's parameterless ToString is used.
                        if (culture_ != null)
                        {
                            ReturnValue = ditv.ToString(culture_.NumberFormat);
                        }
                        else
                        {
                            ReturnValue = ditv.ToString();
                        }
                    }
                }
                else if (destinationType_ == typeof(DbString))
                {
                    // Only string and byte-array items are handled here; any other item type
                    // leaves the result null and falls to the base conversion.
                    if (dis != null)
                    {
                        ReturnValue = (dis.ItemValue ?? string.Empty);
                    }
                    else if (dba != null)
                    {
                        byte[] itemValue = dba.ItemValue;
                        if (itemValue != null)
                        {
                            // The whole array is encoded, using its full length as the count.
                            ReturnValue = Convertor.BytesToHexString(itemValue, itemValue.Length, true);
                        }
                        // A null byte array is stored as an empty string instead of falling
                        // through to the base conversion.
                        if (ReturnValue == null)
                        {
                            ReturnValue = string.Empty;
                        }
                    }
                }
                else if (destinationType_ == typeof(ExportString))
                {

                    if (dis != null)
                    {
                        ReturnValue = (dis.ItemValue ?? string.Empty);
                    }
                    else if (dba != null)
                    {
                        string retVal = string.Empty;
                        byte[] itemValue = dba.ItemValue;
                        if (itemValue != null)
                        {
                            // Bytes are read last to first and each is cast straight to a char, so
                            // bytes 0x41, 0x42, 0x43 become "CBA".
                            for (int i = itemValue.Length - 1; i >= 0; i--)
                                retVal += ((char)itemValue[i]).ToString();
                        }
                        ReturnValue = retVal;
                    }
                }
            }
            // The base is used only when no branch produced a value, and only if it supports the
            // destination; otherwise null is returned instead of an exception.
            if ((ReturnValue == null) && (base.CanConvertTo(context_, destinationType_)))
            {
                ReturnValue = base.ConvertTo(context_, culture_, value_, destinationType_);
            }
            return ReturnValue;
        }

        /// <summary>
        /// Removing spaces first makes "0A 1B" decode the same as "0A1B"; any input that is not a
        /// string gives null.
        /// </summary>
        protected virtual object GetValue(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
        {
            object ReturnValue = null;
            string valueInString = value_ as string;
            if (valueInString != null)
            {
                valueInString = Convertor.RemoveSpaces(valueInString);

                ReturnValue = Convertor.HexStringToBytes(valueInString);
            }
            return ReturnValue;
        }
    

        /// <summary>
        /// A DbString is unwrapped through its Data; any other input type returns null instead of
        /// reaching the base conversion.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
        {
            object ReturnValue = null;
            string valueInString = value_ as string;
            DbString dbStr = value_ as DbString;
            if (valueInString != null)
            {
                ReturnValue = GetValue(context_, culture_, valueInString);
            }
            else if (dbStr != null)
            {
                ReturnValue = GetValue(context_, culture_, dbStr.Data);
            }
            return ReturnValue;
        }

        /// <summary>
        /// The checker runs only for string input when both a ValueCheckerAttribute and a property
        /// descriptor are found; the returned flag comes solely from base.IsValid.
        /// </summary>
        public override bool IsValid(ITypeDescriptorContext context_, object value_)
        {
            string valueTxt = value_ as string;
            if (valueTxt != null)
            {
                ValueCheckerAttribute myChecker = TypeConverterHelper.GetValueCheckerAttribute(context_);
                if (myChecker != null)
                {
                    if (context_.PropertyDescriptor != null)
                    {
                        TypeConverterHelper.DoDefaultCheck(myChecker, context_.PropertyDescriptor.DisplayName, valueTxt);
                    }
                }
            }
            bool retVal = base.IsValid(context_, value_); 
            return retVal;
        }

    }
}
