namespace Taldetec.Api.Mbus.Exception
{
    /// <summary>
    /// Thrown when a fixed-size structure cannot be read completely from the stream.
    /// </summary>
    public class MbusDataReadError : System.Exception
    {
        public MbusDataReadError()
            : base("M-Bus data: structure could not be read completely")
        {
        }
    }
}
