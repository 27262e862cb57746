namespace Taldetec.Protocol.Mbus
{
    using System;

    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.Interaction;
    using Taldetec.MbusCodec;

    /// <summary>
    /// SND_UD data that sets the medium of a channel: record 01 FD 09 [medium].
    /// User name and password, when set, go first (MBusStructData).
    /// </summary>
    public class MbusMediumData : MBusStructData
    {
        private readonly MbusMediumStruct _data;

        public MbusMediumData(MbusMediumStruct data_)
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
            streamWriter_.Write(VIFFD);
            streamWriter_.Write(VIFE09);
            streamWriter_.Write(_data.Medium);
            Length = (byte)(streamWriter_.Position - startPos);
            return streamWriter_.Position - startPos;
        }
    }
}
