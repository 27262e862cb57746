namespace Taldetec.Api.Data.Interfaces {
  /// <summary>
  /// This interface provides standard access to type declaration and default value for enums.
  /// </summary>
  /// <typeparam name="TEnum">
  /// this type have to be an enumeration.
  /// </typeparam>
  public interface IDataEnum<out TEnum> : IDataEnum where TEnum : struct, System.IComparable, System.IConvertible, System.IFormattable {

    /// <summary>
    /// This value is used when new data item is created.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "TEnum", Justification = "Interface to get access to enumeration type's name")]
    TEnum EnumDefaultValue { get; }
  }
} //namespace Taldetec.Api.Data.Interfaces
