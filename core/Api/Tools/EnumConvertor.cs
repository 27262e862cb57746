using System;
using System.Collections.Generic;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Tools
{
  /// <summary>Hilfe Class für Constraints im TypeScript</summary>
  public static class EnumConvertor
  {
    /// <summary>Uebersetzt die Enum Werte mittels einer Uebersetzungsfunktion</summary>
    /// <typeparam name="TEnum">Enum-Typ</typeparam>
    /// <param name="translateEnumFunc_">Funktion zum uebersetzen eines enum_ nach string</param>
    /// <returns>Uebersetzungen der Enum-Werte; null falls kein Enum_</returns>
    public static string[] GetTranslatedValues<TEnum>(EnumTranslation<TEnum>.TranslateEnum translateEnumFunc_)
      where TEnum : struct, IConvertible, IComparable, IFormattable
    {
      // Both the null check and the enum check throw instead of returning null.
      if (translateEnumFunc_ == null)
        throw new ArgumentNullException("translateEnumFunc_");

      Type enumtype = typeof(TEnum);
      if (enumtype.IsEnum == false)
        throw new ArgumentException("Given type must be an enumeration type!");

      List<TEnum> enumValues = EnumExtensions.GetValues<TEnum>();
      // Returns null rather than an empty array when the value lookup yields null.
      if (enumValues == null)
        return null;  //Enum hat keine Values

      string[] translations = new string[enumValues.Count];

      // The output order follows the order returned by GetValues.
      var i = 0;  //im "foreach" id nicht moeglich!
      foreach (var enumValue in enumValues)
      {
        translations[i] = translateEnumFunc_(enumValue);
        i++;
      }

      return translations;
    }

    /// <summary>Uebersetzt die Enum Werte ueber Translate, GUI_Translate bzw Description-Attribute</summary>
    /// <param name="eType_">Der Enum Type</param>
    /// <returns>Uebersetzungen der Enum-Werte; null falls kein Enum_</returns>
    public static string[] GetTranslatedValues(this Type eType_)
    {
      if (eType_ == null)
        throw new ArgumentNullException("eType_");

      Type enumtype = eType_;
      if (enumtype.IsEnum == false)
        throw new ArgumentException("Given type must be an enumeration type!", "eType_");

      // Each value is translated through the EnumTranslator.Translate extension for Enum.
      List<Enum> enumValues = EnumExtensions.GetValues(eType_);
      if (enumValues == null)
        return null;  //Enum hat keine Values

      string[] translations = new string[enumValues.Count];

      var i = 0;  //im "foreach" id nicht moeglich!
      foreach (var enumValue in enumValues)
      {
        translations[i] = enumValue.Translate();
        i++;
      }

      return translations;
    }

    /// <summary>Erstellt eine Liste, die zum jeden enum einen enumObject liefert</summary>
    /// <typeparam name="TEnum">Enum-Typ</typeparam>
    /// <param name="translateEnumFunc_">Funktion zum uebersetzen eines enum_ nach string</param>
    /// <returns>NIE null; falls kein gueltiger Enum-Type.</returns>
    public static List<EnumObject<TEnum>> GetEnumObjects<TEnum>(EnumTranslation<TEnum>.TranslateEnum translateEnumFunc_)
      where TEnum : struct, IConvertible, IComparable, IFormattable
    {
      if (translateEnumFunc_ == null)
        throw new ArgumentNullException("translateEnumFunc_");

      Type enumtype = typeof(TEnum);
      if (enumtype.IsEnum == false)
        throw new ArgumentException("Given type must be an enumeration type!");

      var enumObjects = new List<EnumObject<TEnum>>();

      List<TEnum> enumValues = EnumExtensions.GetValues<TEnum>();

      // Unlike GetTranslatedValues, this returns an empty list rather than null.
      if (enumValues == null)
        return enumObjects;  //Enum hat keine Values

      foreach (TEnum enumValue in enumValues)
      {
        var EnumObject = new EnumObject<TEnum>(enumValue, translateEnumFunc_(enumValue));
        enumObjects.Add(EnumObject);
      }

      return enumObjects;
    }

    /// <summary>Erstellt eine Liste, die zum jeden enum einen enumObject liefert</summary>
    /// <returns>NIE null; falls kein gueltiger Enum-Type.</returns>
    public static List<EnumObject<TEnum>> GetEnumObjects<TEnum>()
      where TEnum : struct, IConvertible, IComparable, IFormattable
    {
      Type enumtype = typeof(TEnum);
      if (enumtype.IsEnum == false)
        throw new ArgumentException("Given type must be an enumeration type!");

      var enumObjects = new List<EnumObject<TEnum>>();

      List<TEnum> enumValues = EnumExtensions.GetValues<TEnum>();

      if (enumValues == null)
        return enumObjects;  //Enum hat keine Values

      foreach (TEnum enumValue in enumValues)
      {
        // Uses the attribute- or description-based EnumTranslator instead of a caller-supplied
        // delegate.
        var EnumObject = new EnumObject<TEnum>(enumValue, EnumTranslator.Translate(enumValue));
        enumObjects.Add(EnumObject);
      }

      return enumObjects;
    }
  }
}
