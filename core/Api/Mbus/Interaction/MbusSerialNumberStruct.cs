namespace Taldetec.Api.Mbus.Interaction
{
    using System;

    /// <summary>
    /// New serial (identification) number of a channel, as 8 BCD digits.
    /// </summary>
    public class MbusSerialNumberStruct : MbusChannelStruct
    {
        public UInt32 SerialNumberBcd { get; private set; }

        public MbusSerialNumberStruct(UInt32 serialNumberBcd_, UInt16 channelNum_, int devUsername_ = -1, int devPassword_ = -1)
            : base(channelNum_, devUsername_, devPassword_)
        {
            SerialNumberBcd = serialNumberBcd_;
        }
    }
}
