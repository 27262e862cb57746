namespace Taldetec.Api.Mbus.Exception
{
    /// <summary>
    /// Thrown when the records of a telegram add up to more bytes than a telegram can hold (247).
    /// </summary>
    public class MbusDataSizeTooBig : System.Exception
    {
        public MbusDataSizeTooBig()
            : base("M-Bus data: more record bytes than a telegram can hold")
        {
        }
    }
}
