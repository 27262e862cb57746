namespace Taldetec.Api.Mbus.Exception
{
    /// <summary>
    /// Thrown when a stream that must be rewound (checksum calculation) cannot seek.
    /// </summary>
    public class MbusStreamNotSupportSeek : System.Exception
    {
        public MbusStreamNotSupportSeek()
            : base("M-Bus stream: the stream does not support seeking")
        {
        }
    }
}
