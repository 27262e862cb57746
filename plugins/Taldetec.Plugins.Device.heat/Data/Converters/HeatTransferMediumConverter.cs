/*
 * Converts integer data items holding a heat transfer medium code to and from text. For display
 * strings the code becomes a medium name; for DbString storage it stays a plain invariant-culture
 * number. Conversion from either text type produces an int. Anything these overrides leave as null
 * falls through to IntegerConverter.
 */
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;
using System;
using System.ComponentModel;
using System.Globalization;

namespace Taldetec.Plugins.Device.heat.Data.Converters
{
  public class HeatTransferMediumConverter : IntegerConverter
  {
    public override bool CanConvertFrom(ITypeDescriptorContext context_, Type sourceType_)
    {
      if (sourceType_ == typeof(string))
      {
        return true;
      }
      if (sourceType_ == typeof(DbString))
      {
        return true;
      }
      return base.CanConvertFrom(context_, sourceType_);
    }

    public override bool CanConvertTo(ITypeDescriptorContext context_, Type destType_)
    {
      if (destType_ == typeof(DbString))
      {
        return true;
      }
      return base.CanConvertTo(context_, destType_);
    }

    /// <summary>
    /// A generic conversion is tried first, then a DataItemInteger overrides it. An invalid item,
    /// or an undefined value shown as a string, becomes the invalid-value representation. Only a
    /// result that is still null goes to the base converter.
    /// </summary>
    public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
    {
      object converted = null;
      if (value_ != null)
      {
        converted = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
      }

      var cvtInteger = value_ as DataItemInteger;
      if (cvtInteger != null)
      {
        if (cvtInteger.Valid)
        {
          if (destType_ == typeof(string))
          {
            if (cvtInteger.Undefined)
            {
              converted = cvtInteger.GetInvalidValueRepresentation();
            }
            else
            {
              converted = GetHeatTransferMediumName(cvtInteger.ItemValue);
            }
          }
          else if (destType_ == typeof(DbString))
          {
            // Example: code 65 is stored as "65", not as its medium name.
            converted = cvtInteger.ItemValue.ToString(CultureInfo.InvariantCulture);
          }
        }
        else
        {
          converted = cvtInteger.GetInvalidValueRepresentation();
        }
      }

      if (converted == null)
      {
        converted = base.ConvertTo(context_, culture_, value_, destType_);
      }
      return converted;
    }

    /// <summary>
    /// A string is converted only when the context has a property descriptor; otherwise null is
    /// returned. DbString text is parsed with int.Parse, so non-numeric content throws.
    /// </summary>
    public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
    {
      object result = null;

      var str = value_ as string;
      if (str != null)
      {
        var trimmedStr = str.Trim(); // remove pre/post spaces

        if (context_ != null && context_.PropertyDescriptor != null)
        {
          result = GetValue(context_, culture_, trimmedStr);
        }
      }
      else
      {
        var dbString = value_ as DbString;
        if (dbString != null)
        {
          if (dbString.Data == null)
          {
            throw new ArgumentNullException("value_", "dbString.Data");
          }
          var trimmedStr = dbString.Data.Trim();
          result = int.Parse(trimmedStr);
        }
      }

      return result;
    }

    /// <summary>
    /// Codes are character codes. '0' (48) and 'Z' (90) both give the localized water name, 'A' to
    /// 'G' give fixed product names, and any other code gives CommonTexts.Unknown.
    /// </summary>
    public string GetHeatTransferMediumName(int code_)
    {
      string mediumName = CommonTexts.Unknown;

      switch (code_)
      {
        case 48: // '0'
        case 90: // 'Z'
          mediumName = MultiLangBase<ml>.ml_string(9003, "Water");
          break;
        case 65: // 'A'
          mediumName = "Glythermin P44";
          break;
        case 66: // 'B'
          mediumName = "Tyfocor L";
          break;
        case 67: // 'C'
          mediumName = "Tyfocor N";
          break;
        case 68: // 'D'
          mediumName = "Antifrogen L";
          break;
        case 69: // 'E'
          mediumName = "Antifrogen N";
          break;
        case 70: // 'F'
          mediumName = "Dowcal 20";
          break;
        case 71: // 'G'
          mediumName = "Gelbin DC 924 L";
          break;
      }

      return mediumName;
    }
  }
}
