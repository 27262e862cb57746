namespace Taldetec.MbusCodec
{
    using System;

    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.Exception;

    /// <summary>
    /// End of a frame: checksum (CS) and stop byte (16h). The checksum is the sum modulo 256 of
    /// the checksumLength_ bytes before it (C, A, CI and user data).
    /// </summary>
    public class MbusFooter
    {
        #region fields

        private readonly int _checksumLength;

        private bool _valid;

        #endregion

        #region properties

        public byte CheckSum { get; set; }

        public byte EndId { get; set; }

        /// <summary>
        /// After Parse: the checksum read matches the bytes and the stop byte is 16h.
        /// </summary>
        public bool Valid
        {
            get { return _valid; }
        }

        #endregion

        #region methods

        public MbusFooter(int checksumLength_)
        {
            _checksumLength = checksumLength_;
        }

        /// <summary>
        /// Called at the first byte the checksum covers: sums the covered bytes, reads checksum
        /// and stop byte behind them and returns to where it started.
        /// </summary>
        public void Parse(MbusStreamReader streamReader_)
        {
            if (streamReader_ == null)
            {
                throw new ArgumentNullException("streamReader_");
            }

            byte calculated;
            streamReader_.PushPosition();
            try
            {
                calculated = streamReader_.GetChecksum(_checksumLength);

                bool eof;
                CheckSum = streamReader_.GetByte(out eof);
                if (eof)
                {
                    throw new MbusStreamEofFound();
                }

                EndId = streamReader_.GetByte(out eof);
                if (eof)
                {
                    throw new MbusStreamEofFound();
                }
            }
            finally
            {
                streamReader_.PopPosition();
            }

            _valid = (CheckSum == calculated) && (EndId == MbusConst.MBUS_FRAME_END);
        }

        public long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            long startPos = streamWriter_.Position;
            streamWriter_.Write(CheckSum);
            streamWriter_.Write(EndId);
            _valid = (EndId == MbusConst.MBUS_FRAME_END);

            return streamWriter_.Position - startPos;
        }

        #endregion
    }
}
