namespace Taldetec.Api.Mbus.Exception
{
    /// <summary>
    /// Thrown when a date value lies outside the range the M-Bus date type can hold.
    /// </summary>
    public class MbusDateValueOutsideRange : System.Exception
    {
        public MbusDateValueOutsideRange()
            : base("M-Bus date: value outside the range of the date type")
        {
        }
    }
}
