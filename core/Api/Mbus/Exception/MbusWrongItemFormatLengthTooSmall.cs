namespace Taldetec.Api.Mbus.Exception
{
    /// <summary>
    /// Thrown when the declared length of an item is smaller than its fixed header.
    /// </summary>
    public class MbusWrongItemFormatLengthTooSmall : System.Exception
    {
        public MbusWrongItemFormatLengthTooSmall()
            : base("M-Bus item: declared length smaller than its header")
        {
        }
    }
}
