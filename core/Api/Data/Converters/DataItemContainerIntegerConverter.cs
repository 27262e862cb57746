namespace Taldetec.Api.Data.Converters
{
    /// <summary>
    /// Converter of a compound integer (DataItemContainerInteger): its value converts like any
    /// integer item (text, database and export text). Its bits are items of their own in the
    /// device data, so it does not expand to them.
    /// </summary>
    public class DataItemContainerIntegerConverter : IntegerConverter
    {
    }
}
