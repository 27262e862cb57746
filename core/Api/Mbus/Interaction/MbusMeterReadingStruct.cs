namespace Taldetec.Api.Mbus.Interaction
{
    using System;

    /// <summary>
    /// New meter reading (volume in litres) as 8 BCD digits; it is written to the slave selected
    /// before, so it names no channel (channel number 1).
    /// </summary>
    public class MbusMeterReadingStruct : MbusChannelStruct
    {
        public UInt32 MeterReadingBcd { get; private set; }

        public MbusMeterReadingStruct(UInt32 meterReadingBcd_, int devUsername_ = -1, int devPassword_ = -1)
            : base(1, devUsername_, devPassword_)
        {
            MeterReadingBcd = meterReadingBcd_;
        }
    }
}
