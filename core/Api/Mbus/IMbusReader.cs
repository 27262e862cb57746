namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// An M-Bus item that reads itself from a stream.
    /// </summary>
    public interface IMbusReader
    {
        byte[] RawData { get; }

        void Parse(MbusStreamReader mbusStreamReader_);
    }
}
