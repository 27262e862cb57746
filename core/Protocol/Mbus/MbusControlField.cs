namespace Taldetec.Protocol.Mbus
{
    /// <summary>
    /// Bits of the C field of a master frame (EN 13757-2, 5.2.4).
    /// </summary>
    public static class MbusControlField
    {
        /// <summary>
        /// Frame count bit: ORed into REQ_UDx and SND_UD (5Bh becomes 7Bh, 53h becomes 73h); it
        /// toggles with each successful exchange.
        /// </summary>
        public enum EFcb : byte
        {
            FcbBitValid = 0x20,
        }
    }
}
