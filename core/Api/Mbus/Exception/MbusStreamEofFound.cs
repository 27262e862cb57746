namespace Taldetec.Api.Mbus.Exception
{
    /// <summary>
    /// Thrown when the M-Bus stream ends inside an item that is being read.
    /// </summary>
    public class MbusStreamEofFound : System.Exception
    {
        public MbusStreamEofFound()
            : base("M-Bus stream: end of stream found inside an item")
        {
        }
    }
}
