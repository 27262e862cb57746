namespace Taldetec.Protocol.Mbus
{
    using Taldetec.Api.Mbus.Interaction;

    /// <summary>
    /// Master frame data with a channel structure (primary address, medium, serial number or
    /// meter reading); the property of the structure's own type gives it, the others are null.
    /// </summary>
    public class MbusDataMasterSlaveStruct : MbusDataMasterSlaveBase
    {
        public MbusChannelStruct ChannelStruct { get; private set; }

        public MbusPrimAddrStruct PrimAddrStruct
        {
            get { return ChannelStruct as MbusPrimAddrStruct; }
        }

        public MbusMediumStruct MediumStruct
        {
            get { return ChannelStruct as MbusMediumStruct; }
        }

        public MbusSerialNumberStruct SerialNumberStruct
        {
            get { return ChannelStruct as MbusSerialNumberStruct; }
        }

        public MbusMeterReadingStruct MeterReadingStruct
        {
            get { return ChannelStruct as MbusMeterReadingStruct; }
        }

        public MbusDataMasterSlaveStruct(byte address_, bool fcb_, MbusChannelStruct channelStruct_)
            : base(address_, fcb_)
        {
            ChannelStruct = channelStruct_;
        }
    }
}
