/*
 * Shows 16-bit integer data items as four-digit hexadecimal text and reads values back from text
 * or DbString through the MyIntConverter base. With a property context in finish-check mode, text
 * first passes the default check of an IntegerValueCheckerAttribute.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Api.Data.Converters
{
	public class HexInteger16Converter : MyIntConverter
	{

		public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
		{
			object ret = null;

			if (value_ != null)
			{
				ret = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
			}

			if (destType_ == typeof(string))
			{
				if (ret != null)
				{
					DataItemValueBase item = value_ as DataItemValueBase;
					if (item != null)
					{
						if (!item.Valid)
						{
							ret = item.GetInvalidValueRepresentation();
						}
						else
						{
							// The value is unboxed as int, narrowed to Int16 and printed with X4,
							// so 255 gives "00FF".
							ret = ((Int16)(int)item.Value).ToString("X4");
						}
					}
				}
			}

			if (ret == null)
			{
				ret = base.ConvertTo(context_, culture_, value_, destType_);
			}

			return ret;
		}

		public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
		{
			if (value_ == null)
			{
				return null;
			}

			object ret = null;

			string stringVal = value_ as string;
			if (stringVal != null)
			{
				stringVal = stringVal.Trim();

				if ((context_ != null) && (context_.PropertyDescriptor != null))
				{
					PropertyDescriptor pD = context_.PropertyDescriptor;
					bool enforceFinish = pD.GetFinishCheckMode();

					// The default check runs on the trimmed text before GetValue converts the
					// value.
					if (enforceFinish)
					{
						IntegerValueCheckerAttribute intValueChecker =
							(IntegerValueCheckerAttribute)TypeConverterHelper.GetValueCheckerAttribute(context_);
						TypeConverterHelper.DoDefaultCheck(intValueChecker, pD.DisplayName, stringVal);
					}

					ret = GetValue(context_, culture_, value_);
				}
				else
				{
					// Without a context only decimal text is accepted: "100" gives 100, while "7F"
					// yields null.
					Int16 val;
					bool bsuccess = Int16.TryParse(stringVal, out val);
					if (bsuccess)
					{
						ret = Convert.ToInt16(stringVal);
					}
				}
			}
			else
			{
				DbString dbString = value_ as DbString;
				if (dbString != null)
				{
					ret = GetValue(context_, culture_, dbString.Data);
				}
			}

			return ret;
		}
	}
}
