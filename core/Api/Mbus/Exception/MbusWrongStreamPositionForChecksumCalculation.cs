namespace Taldetec.Api.Mbus.Exception
{
    /// <summary>
    /// Thrown when the region between the saved stream position and the current one is not 1 to
    /// 256 bytes long, so no checksum can be built over it.
    /// </summary>
    public class MbusWrongStreamPositionForChecksumCalculation : System.Exception
    {
        public long Length { get; private set; }

        public MbusWrongStreamPositionForChecksumCalculation(long length_)
            : base(string.Format("M-Bus stream: checksum region of {0} bytes (allowed 1..256)", length_))
        {
            Length = length_;
        }
    }
}
