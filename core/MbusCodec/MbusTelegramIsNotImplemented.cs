namespace Taldetec.MbusCodec
{
    /// <summary>
    /// Thrown when a telegram carries a CI field the codec has no user data class for.
    /// </summary>
    public class MbusTelegramIsNotImplemented : System.Exception
    {
        public byte CiField { get; private set; }

        public MbusTelegramIsNotImplemented(byte ciField_)
            : base(string.Format("M-Bus telegram with CI 0x{0:X2} is not implemented", ciField_))
        {
            CiField = ciField_;
        }
    }
}
