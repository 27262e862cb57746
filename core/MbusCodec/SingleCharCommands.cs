namespace Taldetec.MbusCodec
{
    /// <summary>
    /// Single character frames: E5h acknowledges a SND_NKE or SND_UD and a slave selection.
    /// </summary>
    public enum SingleCharCommands : byte
    {
        ACK = 0xE5,
        SELECT = ACK,
    }
}
