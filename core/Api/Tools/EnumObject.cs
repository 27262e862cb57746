using System;

namespace Taldetec.Api.Tools
{
  /// <summary>Holds a enum and a translation</summary>
  /// <remarks>Identical to the EnumObject class of the DataBinding window which is used for dataBinding of enums</remarks>
  /// <typeparam name="TEnum">The Enum</typeparam>
  public class EnumObject<TEnum> where TEnum : struct, IConvertible, IComparable, IFormattable
  {

    /// <summary>Initializes a new instance of the <see cref="EnumObject{TEnum}"/> class.</summary>
    /// <param name="eVal_">The enum value</param>
    /// <param name="valName_">The translation of the enum</param>
    /// <exception cref="System.ArgumentException">Given type must be an enumeration type!</exception>
    public EnumObject(TEnum eVal_, string valName_)
    {
      Value = eVal_;
      // A null translation is stored as an empty string, so Name is never null.
      Name = valName_ ?? String.Empty;

      Type enumtype = typeof(TEnum);
      // The type check runs after the assignments, so an invalid TEnum still throws before the
      // instance is returned.
      if (enumtype.IsEnum == false)
        throw new ArgumentException("Given type must be an enumeration type!");
    }

    public override string ToString()
    {
      return Name ?? String.Empty;
    }

    /// <summary>Der enum Wert</summary>
    public TEnum Value { get; private set; }

    /// <summary>Die Uebersetzung des enum</summary>
    public string Name { get; private set; }
  }
}
