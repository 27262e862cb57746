namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// An M-Bus item that writes itself to a stream and returns the number of bytes written.
    /// </summary>
    public interface IMbusWriter
    {
        long Write(MbusStreamWriter streamWriter_);
    }
}
