using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Tools
{
  /// <summary>Translates a Enum type</summary>
  /// <typeparam name="TEnum">The Enum</typeparam>
  public abstract class EnumTranslation<TEnum> : 
                        IEnumTranslation<TEnum>
                        where TEnum : struct, IConvertible, IComparable, IFormattable
  {
    /// <summary>The delegate to execute the translation</summary>
    /// <param name="eVal_">The enum value to translate</param>
    /// <returns>The translation of eVal_</returns>
    public delegate String TranslateEnum(TEnum eVal_);

    /// <summary>Gets the delegate which can create a translation of a enum value</summary>
    protected abstract TranslateEnum TranslateEnumHandler { get; }

    #region IEnumTranslation

    /// <summary>Wandelt einen KV16-Wert in eine Uebersetzung</summary>
    /// <param name="ui64Val_">Der numerische KV16-Wert</param>
    /// <returns>Uebersetzung ggf leer</returns>
    public string _Translate_(UInt64 ui64Val_)
    {
      // The value is converted with default(TEnum) as the fallback, so unknown numbers are
      // translated as the default value.
      var enumVal = EnumExtensions.GetEnumValue<TEnum>(ui64Val_, default(TEnum), false);
      var val = String.Empty;

      if (TranslateEnumHandler != null)
      {
        val = TranslateEnumHandler(enumVal);
      }

      return val;
    }

    /// <summary>Wandelt einen Enum-Wert in eine Uebersetzung</summary>
    /// <param name="enumVal_">Der Enum-Wert</param>
    /// <returns>Uebersetzung ggf leer</returns>
    public string _Translate_(Enum enumVal_)
    {
      if (enumVal_ == null)
        return string.Empty;

      string val;

      if (TranslateEnumHandler != null)
      {
        Type enumType = typeof(TEnum);
        Type enumValType = enumVal_.GetType();

        // A value of a different enum type yields an empty string rather than an exception.
        if ((enumValType == enumType) || (enumValType.IsSubclassOf(enumType)))
        {
          val = TranslateEnumHandler(enumVal_.CastToType<TEnum>());
        }
        else
        {
          val = string.Empty;
        }
      }
      else
      {
        // Without a handler, the enum member name is returned.
        val = enumVal_.GetEnumName(true);
      }

      return val;
    }

    /// <summary>Wandelt einen Enum-Wert in eine Uebersetzung</summary>
    /// <remarks>Local implementation</remarks>
    /// <param name="eVal_">The enum</param>
    /// <returns>The translation or the enum name if translation handler is not found</returns>
    public string _Translate_(TEnum eVal_)
    {
      Type enumtype = typeof(TEnum);
      if (enumtype.IsEnum == false)
        throw new ArgumentException("Given type must be an enumeration type!");

      string val;

      if (TranslateEnumHandler != null)
      {
        val = TranslateEnumHandler(eVal_);
      }
      else
      {
        val = eVal_.GetEnumName(true);
      }

      return val;
    }

    /// <summary>Der enum Type</summary>
    public Type EnumType
    {
      get { return typeof(TEnum); }
    }

    /// <summary>Gets the default value of the enum</summary>
    public TEnum EnumDefaultValue
    {
      get { return default(TEnum); }
    }

    Enum IDataEnum.EnumDefaultValue
    {
      get
      {
        // The boxed default value is always an Enum because TEnum is an enum type.
        var defaultValue = EnumDefaultValue as Enum;
        return defaultValue;
      }
    }
    #endregion
  }
}
