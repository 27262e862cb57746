/*
 * Extends the framework StringConverter so string properties can also be written as DbString or
 * ExportString and are checked against the property's ValueCheckerAttribute on input. ConvertTo
 * tries TypeConverterHelper first and falls back to the base. ConvertFrom trims text input and
 * checks it, or unwraps a DbString. IsValid applies the same check but returns the base's verdict.
 */
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.DataItems;
using System;
using System.ComponentModel;
using System.Globalization;

namespace Taldetec.Api.Data.Converters
{
    public class StringConverter : System.ComponentModel.StringConverter
    {
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context_, Type destType_)
        {
            bool ReturnValue = base.CanConvertTo(context_, destType_);
            // These two destinations are added on top of whatever the base supports, regardless of
            // context.
            if ((destType_ == typeof(DbString)) || (destType_ == typeof(ExportString)))
            {
                ReturnValue = true;
            }
            return ReturnValue;
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
        {
            object ReturnValue = null;
            // A null value skips the helper and goes straight to the base conversion.
            if (value_ != null)
            {
                ReturnValue = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
            }
            if (ReturnValue == null)
            {
                ReturnValue = base.ConvertTo(context_, culture_, value_, destType_);
            }
            return ReturnValue;
        }


        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context_, CultureInfo culture_, object value_)
        {
            object ReturnValue = null;
            string strValue = value_ as string;
            if (strValue != null)
            {
                string retTxt = strValue.Trim();
                // Without a context or property descriptor no check runs, but the trimmed text is
                // still returned.
                if ((context_ != null) && (context_.PropertyDescriptor != null))
                {
                    PropertyDescriptor propDesc = context_.PropertyDescriptor;
                    ValueCheckerAttribute myChecker = TypeConverterHelper.GetValueCheckerAttribute(context_);
                    if (myChecker != null)
                    {
                        TypeConverterHelper.DoDefaultCheck(myChecker, propDesc.DisplayName, retTxt);
                    }
                }
                // The trimmed text is what gets stored, so "  abc " becomes "abc" both for the
                // check and for the result.
                ReturnValue = retTxt;
            }
            else if (value_ is DbString)
            {
                // DbString data is returned untrimmed and unchecked; any other input type gives
                // null.
                ReturnValue = ((DbString)value_).Data;
            }
            return ReturnValue;
        }

        public override bool IsValid(System.ComponentModel.ITypeDescriptorContext context_, object value_)
        {
            // The check below does not change this result; it is run only for its own effect.
            bool returnValue = base.IsValid(context_, value_);
            string valueTxt = value_ as string;
            if (valueTxt != null)
            {
                ValueCheckerAttribute myChecker = TypeConverterHelper.GetValueCheckerAttribute(context_);
                if (myChecker != null)
                {
                    PropertyDescriptor propDesc = context_.PropertyDescriptor;
                    if ((propDesc != null))
                    {
                        TypeConverterHelper.DoDefaultCheck(myChecker, propDesc.DisplayName, valueTxt);
                    }
                }
            }
            return returnValue;
        }
    }

}
