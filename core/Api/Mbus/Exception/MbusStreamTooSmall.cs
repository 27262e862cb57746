namespace Taldetec.Api.Mbus.Exception
{
    /// <summary>
    /// Thrown when fewer bytes are left in the M-Bus stream than the item needs.
    /// </summary>
    public class MbusStreamTooSmall : System.Exception
    {
        public MbusStreamTooSmall()
            : base("M-Bus stream: fewer bytes left than the item needs")
        {
        }
    }
}
