namespace Taldetec.Protocol.Mbus
{
    using System;

    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.Interaction;
    using Taldetec.MbusCodec;

    /// <summary>
    /// SND_UD data that sets the primary address of a channel: record 01 7A [address].
    /// User name and password, when set, go first (MBusStructData).
    /// </summary>
    public class MbusPrimAddrData : MBusStructData
    {
        private readonly MbusPrimAddrStruct _data;

        public MbusPrimAddrData(MbusPrimAddrStruct data_)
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
            MbusChannelDib.Write(streamWriter_, DIF01, _data.ChannelNum);
            streamWriter_.Write((byte)0x7A);
            streamWriter_.Write(_data.PrimAddr);
            Length = (byte)(streamWriter_.Position - startPos);
            return streamWriter_.Position - startPos;
        }
    }
}
