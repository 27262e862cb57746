/*
 * Turns enum values into display text. Each value's text comes from a TranslateEnumAttribute on
 * the enum type if there is one, otherwise from the member's description found by EnumExtensions,
 * otherwise from its name. The two extension methods reduce a value to its ulong number and hand
 * it, with the enum type, to the numeric Translate, which does the work. Flags enums are
 * translated flag by flag and joined with a divider. Values not defined for the type give an empty
 * string.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Tools
{
  /// <summary>Uebersetzt Enum-Werte ueber TranslateEnum- bzw Description-Attribute</summary>
  public static class EnumTranslator
  {
    /// <summary>Trennzeichen zwischen den einzelnen Flags eines Flags-Enum</summary>
    public static string ValueDivider { get; private set; }

    static EnumTranslator()
    {
      // This is the divider used whenever a caller passes none. The setter is private, so callers
      // choose another divider per call.
      ValueDivider = " | ";
    }

    /// <summary>Uebersetzt einen Enum-Wert</summary>
    /// <param name="enumVal_">Der Enum-Wert</param>
    /// <param name="valueDivider_">(optional) Trennzeichen fuer Flags</param>
    /// <returns>Uebersetzung ggf leer</returns>
    public static string Translate(this Enum enumVal_, string valueDivider_ = null)
    {
      // A null value gives empty text instead of an exception.
      if (enumVal_ == null)
        return String.Empty;

      Type enumType = enumVal_.GetType();
      ulong ui64Val = EnumExtensions.ToUInt64(enumVal_, 0ul);
      string translation = String.Empty;

      Enum enumValue;
      // The number is translated only when GetEnumValue accepts it for this type; otherwise the
      // result stays empty.
      if (EnumExtensions.GetEnumValue(ui64Val, out enumValue, enumType, null, true))
      {
        translation = Translate(ui64Val, enumType, valueDivider_);
      }

      return translation;
    }

    /// <summary>Uebersetzt einen Enum-Wert</summary>
    /// <typeparam name="TEnum">Enum-Typ</typeparam>
    /// <param name="eVal_">Der Enum-Wert</param>
    /// <param name="valueDivider_">(optional) Trennzeichen fuer Flags</param>
    /// <returns>Uebersetzung; leer falls der Wert nicht existiert</returns>
    public static string Translate<TEnum>(this TEnum eVal_, string valueDivider_ = null)
      where TEnum : struct, IConvertible, IComparable, IFormattable
    {
      Type enumType = eVal_.GetType();
      if (enumType.IsEnum == false)
        throw new ArgumentException("Given type must be an enumeration type!");

      // An undefined value gives empty text before the numeric translation is tried.
      if (!EnumExtensions.DoesEnumValueExist(eVal_))
        return String.Empty;

      ulong ui64Val = EnumExtensions.ToUInt64(eVal_, 0ul);
      return Translate(ui64Val, enumType, valueDivider_);
    }

    /// <summary>Uebersetzt einen numerischen Enum-Wert</summary>
    /// <param name="ui64EnumVal_">Der numerische Wert</param>
    /// <param name="eType_">Der Enum Type</param>
    /// <param name="valueDivider_">(optional) Trennzeichen fuer Flags</param>
    /// <returns>Uebersetzung ggf leer</returns>
    public static string Translate(ulong ui64EnumVal_, Type eType_, string valueDivider_ = null)
    {
      if (eType_ == null)
        throw new ArgumentNullException("eType_");

      if (eType_.IsEnum == false)
        throw new ArgumentException("Given type must be an enumeration type!", "eType_");

      // Only null selects the default divider. An explicit empty string is kept, and the flag
      // texts are then joined with nothing between them.
      if (valueDivider_ == null)
      {
        valueDivider_ = ValueDivider ?? String.Empty;
      }

      bool isFlagsEnum = EnumExtensions.IsFlagsEnum(eType_);
      TranslateEnumAttribute translateAttr = eType_.GetAttribute<TranslateEnumAttribute>(false);
      string translation = String.Empty;

      List<Enum> enumValues = EnumExtensions.GetValues(eType_);
      // An enum without members yields an empty string.
      if (enumValues != null && enumValues.Count > 0)
      {
        Enum enumVal = EnumExtensions.ToEnumValue(ui64EnumVal_, eType_, null, true);
        if (isFlagsEnum)
        {
          string flagText;
          // In a flags enum that defines a zero member, a zero value is translated as that member
          // alone rather than split into flags.
          if (ui64EnumVal_ == 0 && EnumExtensions.DoesEnumValueExist(0ul, eType_))
          {
            if (translateAttr != null)
            {
              flagText = translateAttr.Translate(0ul);
            }
            else
            {
              flagText = EnumExtensions.GetEnumDescription(enumVal, true, true) ?? enumVal.ToString();
            }
            translation = flagText ?? String.Empty;
          }

          // Also reached when the zero member's text came out empty.
          if (String.IsNullOrEmpty(translation))
          {
            // Each flag's text is appended in turn. For Read = 1 and Write = 2, value 3 gives
            // 'Read | Write' (or their translations) when GetIndividualFlags yields both.
            foreach (Enum flag in EnumExtensions.GetIndividualFlags(enumVal))
            {
              ulong flagVal = EnumExtensions.ToUInt64(flag, 0ul);
              if (translateAttr != null)
              {
                flagText = translateAttr.Translate(flagVal);
              }
              else
              {
                flagText = EnumExtensions.GetEnumDescription(flag, true, true) ?? flag.ToString();
              }

              // The divider is added only after text already present, so an empty first flag text
              // leaves no leading divider.
              if (!String.IsNullOrEmpty(translation))
              {
                translation += valueDivider_;
              }
              translation += flagText ?? String.Empty;
            }
          }
        }
        else if (EnumExtensions.DoesEnumValueExist(ui64EnumVal_, eType_))
        {
          // A value of a non-flags enum is translated only if a member with that exact number
          // exists.
          if (translateAttr != null)
          {
            translation = translateAttr.Translate(ui64EnumVal_);
          }
          else
          {
            translation = EnumExtensions.GetEnumDescription(enumVal, true, true) ?? enumVal.ToString();
          }
        }
      }

      return translation;
    }
  }
}
