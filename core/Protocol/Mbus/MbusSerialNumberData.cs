namespace Taldetec.Protocol.Mbus
{
    using System;

    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.Interaction;
    using Taldetec.MbusCodec;

    /// <summary>
    /// SND_UD data that sets the serial (identification) number of a channel: record 0C 79 [8 BCD digits].
    /// User name and password, when set, go first (MBusStructData).
    /// </summary>
    public class MbusSerialNumberData : MBusStructData
    {
        private readonly MbusSerialNumberStruct _data;

        public MbusSerialNumberData(MbusSerialNumberStruct data_)
            : base(data_)
        {
            _data = data_;
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            long startPos = streamWriter_.Position;
            base.Write(streamWriter_);
            MbusChannelDib.Write(streamWriter_, DIF0C, _data.ChannelNum);
            streamWriter_.Write(VIF79);
            streamWriter_.Write(BitConverter.GetBytes(_data.SerialNumberBcd));
            Length = (byte)(streamWriter_.Position - startPos);
            return streamWriter_.Position - startPos;
        }
    }
}
