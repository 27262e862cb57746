/*
 * Converts between enum values and their text, DbString, bool, integer and TranslatedEnumValue
 * forms. The enum type may be given directly or wrapped in a type that exposes one through
 * IDataEnum. RealEnumType resolves the actual enum type and BaseIntType its integer storage type.
 * ConvertFrom tries several lookups in turn and finally parses a raw integer; with a descriptor
 * context, the current property value can decide the target enum type. GetStandardValues builds
 * the translated, filtered and sorted choices for an editor and caches them in Values, while
 * IsValid checks that a value exists in the resolved enum.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Data.PropertyGrid;

namespace Taldetec.Api.Data.Converters
{
	public class EnumerationConverter : EnumConverter
	{
		/// <summary>
		/// Possible that instance of enum type is reserved so it will be returned where type is needed
		/// </summary>
		private Object EnumInst { get; set; }


		/// <summary>
		/// If EnumType is not an enum, one instance of it is created (non-public constructors
		/// included). When that instance implements IDataEnum, its EnumType is returned; otherwise
		/// EnumType is returned as is.
		/// </summary>
		public virtual Type RealEnumType
		{
			get
			{
				Type enumType = EnumType;
				if (!enumType.IsEnum)
				{
					if (EnumInst == null)
					{
						// A failed creation leaves EnumInst null, so creation is attempted again
						// on the next read.
						try
						{
							EnumInst = Activator.CreateInstance(
							enumType, BindingFlags.Instance | BindingFlags.CreateInstance | BindingFlags.Public | BindingFlags.NonPublic,
							null, null, null);
						}
						catch
						{
							EnumInst = null;
						}
					}
					var dataEnum = EnumInst as IDataEnum;
					if (dataEnum != null)
					{
						enumType = dataEnum.EnumType;
					}
				}

				return enumType;
			}
		}

		/// <summary>
		/// Falls back to int unless the underlying type is one of the eight integer types listed,
		/// so the string parsing in ConvertFrom always finds a matching branch.
		/// </summary>
		public virtual Type BaseIntType
		{
			get
			{
				Type baseIntType = typeof(int);

				if (RealEnumType != null)
				{
					baseIntType = RealEnumType.GetBaseType();
				}
				else if (EnumType != null)
				{
					baseIntType = EnumType.GetBaseType();
				}

				if (baseIntType != typeof(sbyte) &&
					baseIntType != typeof(byte) &&
					baseIntType != typeof(short) &&
					baseIntType != typeof(ushort) &&
					baseIntType != typeof(int) &&
					baseIntType != typeof(uint) &&
					baseIntType != typeof(long) &&
					baseIntType != typeof(ulong))
				{
					baseIntType = typeof(int);
				}

				return baseIntType;
			}
		}
		/// <summary>
		/// Set once GetStandardValues has filled Values; only then is the cached collection reused
		/// rather than rebuilt.
		/// </summary>
		private bool _areValuesCreatedByMe = false;


		public EnumerationConverter(Type type_)
			: base(type_)
		{
			EnumInst = null;
			_areValuesCreatedByMe = false;
		}

		public override bool CanConvertTo(ITypeDescriptorContext context_, Type destType_)
		{
			if (destType_ == typeof(DbString))
			{
				return true;
			}

			if (destType_.IsIntType())
			{
				return true;
			}
			return base.CanConvertTo(context_, destType_);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context_, Type srcType_)
		{
			if ((srcType_ == typeof(string)) || (srcType_ == typeof(DbString)))
			{
				return true;
			}
			else if (srcType_ == typeof(bool))
			{
				return true;
			}
			else if (srcType_.IsIntType())
			{
				return true;
			}
			else if (srcType_ == typeof(TranslatedEnumValue))
			{
				return true;
			}
			else if (srcType_.BaseType == typeof(System.Enum))
			{
				return true;
			}

			return base.CanConvertFrom(context_, srcType_);
		}

		public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object objVal_)
		{
			string inputString = objVal_ as string;
			if (inputString != null)
			{
				inputString = inputString.Trim();
				// Empty or whitespace-only text skips all lookups and yields the enum's default
				// value.
				if (!String.IsNullOrEmpty(inputString))
				{
					// try to convert by enum string representation
					Enum enumVal;
					// Lookups run in order: the enum's string representation, then the member
					// name, then a plain number in the underlying integer type.
					if (inputString.GetEnumValue(out enumVal, RealEnumType, (Enum)RealEnumType.GetDefault(), false))
					{
						return enumVal;
					}
					// try  to convert again by searching enumeration value name
					if (inputString.GetEnumValueByName(out enumVal, RealEnumType))
					{
						return enumVal;
					}
					// try to convert back from integer
					if (BaseIntType == typeof(sbyte))
					{
						sbyte int8val;
						sbyte.TryParse(inputString, NumberStyles.Any, culture_, out int8val);
						return int8val;
					}
					if (BaseIntType == typeof(byte))
					{
						byte uint8val;
						byte.TryParse(inputString, NumberStyles.Any, culture_, out uint8val);
						return uint8val;
					}
					if (BaseIntType == typeof(short))
					{
						short int16val;
						short.TryParse(inputString, NumberStyles.Any, culture_, out int16val);
						return int16val;
					}
					if (BaseIntType == typeof(ushort))
					{
						ushort uint16val;
						ushort.TryParse(inputString, NumberStyles.Any, culture_, out uint16val);
						return uint16val;
					}
					if (BaseIntType == typeof(int))
					{
						int int32val;
						int.TryParse(inputString, NumberStyles.Any, culture_, out int32val);
						return int32val;
					}
					if (BaseIntType == typeof(uint))
					{
						UInt32 uint32val;
						UInt32.TryParse(inputString, NumberStyles.Any, culture_, out uint32val);
						return uint32val;
					}
					if (BaseIntType == typeof(long))
					{
						Int64 int64val;
						Int64.TryParse(inputString, NumberStyles.Any, culture_, out int64val);
						return int64val;
					}
					if (BaseIntType == typeof(ulong))
					{
						UInt64 uint64val;
						UInt64.TryParse(inputString, NumberStyles.Any, culture_, out uint64val);
						return uint64val;
					}
				}
				// unspecified enum value
				return RealEnumType.GetDefault();
			}

			DbString inputDbString = objVal_ as DbString;
			if (inputDbString != null)
			{
				if (!String.IsNullOrEmpty(inputDbString.Data))
				{
					inputString = inputDbString.Data.Trim();
					// Stored text is re-parsed with en-US number formatting instead of culture_.
					CultureInfo culture = new CultureInfo("en-US");
					return ConvertFrom(context_, culture, inputString);
				}

				return RealEnumType.GetDefault();
			}

			if (objVal_ is bool)
			{
				// true becomes 1 and false 0. When the property value is not an IDataEnum, the
				// integer branch below maps the number.
				objVal_ = (bool)objVal_ ? 1 : 0;
				// Without a property context no property value is consulted; the integer branch
				// below then maps the number onto the converter's own enum type.
				if (context_ != null && context_.PropertyDescriptor != null)
				{
					Object propValue = context_.PropertyDescriptor.GetValue(context_.Instance);
					var enumInterface = propValue as IDataEnum;
					if (enumInterface != null)
					{
						Enum outVal;
						objVal_.GetEnumValue(out outVal, enumInterface.EnumType, enumInterface.EnumDefaultValue, true);
						return outVal;
					}
				}
			}

			// With a context, the target type comes from the current property value: a
			// DataItemEnum's EnumValue, or the value itself if it is an enum. The fallback default
			// comes from IDataEnum when available, else from that enum type. If no type is found,
			// the number falls through to the checks below.
			if (objVal_ != null && objVal_.IsIntType())
			{
				object realType = null;
				Enum enumDefVal = null;
				if (context_ != null && context_.PropertyDescriptor != null)
				{
					Object propValue = context_.PropertyDescriptor.GetValue(context_.Instance);
					var enumInterface = propValue as IDataEnum;
					var dataItemIntEnum = propValue as DataItemEnum;
					if (dataItemIntEnum != null)
					{
						realType = dataItemIntEnum.EnumValue;
					}
					else if (propValue.IsEnumType())
					{
						realType = propValue;
					}

					if (enumInterface != null)
					{
						enumDefVal = enumInterface.EnumDefaultValue;
					}
					else if (realType != null)
					{
						enumDefVal = realType.GetType().GetDefault() as Enum;
					}

					if (realType != null)
					{
						Enum outVal;
						objVal_.GetEnumValue(out outVal, realType.GetType(), enumDefVal, true);
						return outVal;
					}
				}
				else if (RealEnumType.IsEnum)
				{
					// Without a context, the number is mapped onto RealEnumType only when that
					// type really is an enum.
					Enum outVal;
					objVal_.GetEnumValue(out outVal, RealEnumType, (Enum)RealEnumType.GetDefault(), true);
					return outVal;
				}
			}

			if (objVal_ is TranslatedEnumValue)
			{
				return objVal_;
			}

			return base.ConvertFrom(context_, culture_, objVal_);
		}

		public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object objVal_, Type destType_)
		{
			object ret = null;

			if (objVal_ != null)
			{
				// For data items converted to text, undefined is checked before invalid. For
				// DbString, an invalid item yields 0, and base.ConvertTo runs only when nothing
				// produced a result.
				ret = TypeConverterHelper.ConvertTo(objVal_, culture_, destType_);
			}

			if (ret != null)
			{
				var item = objVal_ as DataItemValueBase;

				if (item != null)
				{
					if (destType_ == typeof(string))
					{
						if (item.Undefined)
						{
							ret = item.GetUndefinedValueRepresentation();
						}
						else if (!item.Valid)
						{
							ret = item.GetInvalidValueRepresentation();
						}
					}
					else if (destType_ == typeof(DbString))
					{
						if (!item.Valid)
						{
							// 0 is always allowed value andshould always be present in enumeration
							return 0;
						}
					}
				}
			}

			if (ret == null)
			{
				ret = base.ConvertTo(context_, culture_, objVal_, destType_);
			}

			return ret;
		}

		/// <summary>
		/// Builds the choices from the data item behind a DescriptorContextPg. Its IDataEnum type
		/// supplies all members, and a non-empty include list replaces them. The exclude interface
		/// removes members and restores its default if none remain, and IDataEnumTranslate or
		/// EnumTranslator supplies the text.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context_)
		{
			if ((Values != null) && (Values.Count > 0))
			{
				// A collection built here is reused on later calls whatever context_ is passed,
				// while one set elsewhere is rebuilt.
				if (_areValuesCreatedByMe)
				{
					return Values;
				}
			}

			DataItemValueBase valueItem = null;
			DescriptorContextPg gpContext = context_ as DescriptorContextPg;
			if (gpContext != null)
			{
				valueItem = gpContext.DataItemValue;
			}
			IDataEnum enumContainer = valueItem as IDataEnum;

			var enumInclude = valueItem as IDataEnumConverterInclude;
			var enumExclude = valueItem as IDataEnumConverterExclude;
			IDataEnumTranslate enumTranslate = valueItem as IDataEnumTranslate;

			Type reflectedType = TypeDescriptor.GetReflectionType(EnumType);
			if (reflectedType == null)
			{
				reflectedType = EnumType;
			}

			List<Enum> enumValues = null;
			Type enumType = null;
			if (enumContainer != null)
			{
				enumType = enumContainer.EnumType;
				if ((enumType != null) && (enumType.IsEnum))
				{
					enumValues = enumType.GetValues();
				}
			}
			// Without a usable IDataEnum type, the public static methods of the reflected type are
			// searched for one taking a single parameter whose type passes the checks below.
			if (enumType == null)
			{
				var methodInfos = reflectedType.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
				foreach (MethodInfo mInfo in methodInfos)
				{
					ParameterInfo[] parameterInfos = mInfo.GetParameters();
					if (parameterInfos.Length != 1)
						continue;

					Type firstParameterType = parameterInfos[0].ParameterType;
					if (firstParameterType.BaseType == null)
						continue;

					if (!firstParameterType.BaseType.IsEnum)
						continue;

					enumType = firstParameterType;
					enumValues = enumType.GetValues();
					break;
				}
			}

			if (enumInclude != null)
			{
				List<Enum> enumIncludeVals = enumInclude.EnumValuesToInclude;
				if ((enumIncludeVals != null) && (enumIncludeVals.Count > 0))
				{
					enumValues = new List<Enum>(enumIncludeVals.Count);
					enumValues.AddRange(enumIncludeVals);
				}
			}
			if (enumValues == null)
			{
				enumValues = new List<Enum>();
			}

			if (enumExclude != null)
			{
				List<Enum> enumExVals = enumExclude.EnumValuesToExclude;
				if (enumExVals != null)
				{
					if (enumExVals.Count > 0)
					{
						foreach (Enum enumValue in enumExVals)
						{
							enumValues.Remove(enumValue);
						}
					}
				}

				// If exclusion removed every member, the exclude's EnumDefaultValue (when not
				// null) becomes the only choice.
				if (!(enumValues.Count > 0))
				{
					Enum enumDefaultValue = enumExclude.EnumDefaultValue;
					if (enumDefaultValue != null)
					{
						enumValues.Add(enumDefaultValue);
					}
				}
			}

			var transValues = new List<TranslatedEnumValue>();

			foreach (Enum enumVal in enumValues)
			{
				string translatedText;
				if (enumTranslate != null)
				{
					translatedText = enumTranslate.GetTranslatedEnumText(enumVal, null);
				}
				else
				{
					translatedText = Tools.EnumTranslator.Translate(enumVal, null);
				}

				// Values without translated text are dropped, and a value already present by
				// EnumValueEquals is added only once.
				if (String.IsNullOrEmpty(translatedText))
				{
					continue;
				}

				TranslatedEnumValue transValue = transValues.Find(transVal_ => transVal_.EnumValueEquals(enumVal));

				if (transValue == null)
				{
					transValue = new TranslatedEnumValue(enumVal, translatedText);
					transValues.Add(transValue);
				}
			}

			transValues.Sort();

			Values = new StandardValuesCollection(transValues);
			_areValuesCreatedByMe = true;
			return Values;
		}

		public override bool IsValid(ITypeDescriptorContext context_, object value_)
		{
			// Without a property descriptor no enum type can be resolved, so the value is
			// rejected.
			if ((context_ == null) || (context_.PropertyDescriptor == null))
			{
				return false;
			}
			object effectiveEnumVal = value_;
			bool ret = false;

			// The enum type is chosen in rising priority: the property type, then the unwrapped
			// value's type, then the runtime type of the current property value when it is not
			// null.
			Type enumType = context_.PropertyDescriptor.PropertyType;

			DataItemValueBase valueItem = value_ as DataItemValueBase;
			if (valueItem != null)
			{
				DataItemEnum valueViaDataItemEnum = valueItem as DataItemEnum;
				DataItemValue<Enum> valueViaDataItemValueEnum = valueItem as DataItemValue<Enum>;
				if (valueViaDataItemEnum != null)
				{
					effectiveEnumVal = valueViaDataItemEnum.EnumValue;
					enumType = effectiveEnumVal.GetType();
				}
				else if (valueViaDataItemValueEnum != null)
				{
					effectiveEnumVal = valueViaDataItemValueEnum.ItemValue;
					enumType = effectiveEnumVal.GetType();
				}
				else
				{
					effectiveEnumVal = valueItem.Value;
				}
			}
			else
			{
				TranslatedEnumValue transVal = value_ as TranslatedEnumValue;
				if (transVal != null)
				{
					effectiveEnumVal = transVal.EnumValue;
					enumType = effectiveEnumVal.GetType();
				}
			}

			object propValue = context_.PropertyDescriptor.GetValue(context_.Instance);
			if (propValue != null)
			{
				enumType = propValue.GetType();
			}

			// Any exception from the existence check counts as invalid.
			try
			{
				ret = effectiveEnumVal.DoesEnumValueExist(enumType);
			}
			catch
			{
				ret = false;
			}

			return ret;
		}
	}
}
