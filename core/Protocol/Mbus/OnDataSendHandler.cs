namespace Taldetec.Protocol.Mbus
{
    /// <summary>
    /// Raised by the protocol after a command was handed to the communication.
    /// </summary>
    public delegate void OnDataSendHandler(object sender_, ObjEventArgs evArgs_);
}
