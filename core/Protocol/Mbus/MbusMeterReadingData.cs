namespace Taldetec.Protocol.Mbus
{
    using System;

    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.Interaction;
    using Taldetec.MbusCodec;

    /// <summary>
    /// SND_UD data that sets the meter reading of the selected slave: record 0C 13 [volume in litres, 8 BCD digits].
    /// User name and password, when set, go first (MBusStructData).
    /// </summary>
    public class MbusMeterReadingData : MBusStructData
    {
        private readonly MbusMeterReadingStruct _data;

        public MbusMeterReadingData(MbusMeterReadingStruct data_)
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
            streamWriter_.Write(DIF0C);
            streamWriter_.Write(VIF13);
            streamWriter_.Write(BitConverter.GetBytes(_data.MeterReadingBcd));
            Length = (byte)(streamWriter_.Position - startPos);
            return streamWriter_.Position - startPos;
        }
    }
}
