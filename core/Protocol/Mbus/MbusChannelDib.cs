namespace Taldetec.Protocol.Mbus
{
    using Taldetec.Api.Mbus;

    /// <summary>
    /// Writes the DIB of a record for a channel: channel 1 is device unit 0 (the DIF alone),
    /// channels 2..4 are units 1..3, whose bits go to bit 6 of the first and second DIFE
    /// (EN 13757-3, 6.3.4).
    /// </summary>
    internal static class MbusChannelDib
    {
        private const byte Extension = 0x80;

        private const byte UnitBit = 0x40;

        public static void Write(MbusStreamWriter streamWriter_, byte dif_, ushort channelNum_)
        {
            int unit = (channelNum_ > 0) ? channelNum_ - 1 : 0;
            if (unit == 0)
            {
                streamWriter_.Write(dif_);
                return;
            }

            streamWriter_.Write((byte)(dif_ | Extension));
            byte dife = (byte)(((unit & 1) != 0) ? UnitBit : 0);
            if (unit > 1)
            {
                streamWriter_.Write((byte)(dife | Extension));
                streamWriter_.Write(UnitBit);
            }
            else
            {
                streamWriter_.Write(dife);
            }
        }
    }
}
