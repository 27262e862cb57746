namespace Taldetec.Api.Mbus.Exception
{
    /// <summary>
    /// Thrown when a field chain breaks the M-Bus rules, e.g. more than ten extension bytes follow a VIF.
    /// </summary>
    public class MbusWrongItemSequence : System.Exception
    {
        public MbusWrongItemSequence()
            : base("M-Bus item: wrong sequence of fields")
        {
        }
    }
}
