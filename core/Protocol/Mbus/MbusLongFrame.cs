namespace Taldetec.Protocol.Mbus
{
    /// <summary>
    /// Long frame (EN 13757-2): a control frame whose telegram carries user data after the CI
    /// field. Received frames starting with 68h are read as long frames.
    /// </summary>
    public class MbusLongFrame : MbusControlFrame
    {
    }
}
