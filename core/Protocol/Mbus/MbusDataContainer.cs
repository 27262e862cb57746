namespace Taldetec.Protocol.Mbus
{
    using System;

    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.Exception;
    using Taldetec.Api.Tools;
    using Taldetec.MbusCodec;

    /// <summary>
    /// Reads whatever frame a buffer from the slave holds: E5h a single character, 10h a short
    /// frame, 68h a long frame. A frame with a wrong checksum, length or stop byte is refused:
    /// MbusRW stays null.
    /// </summary>
    public class MbusDataContainer
    {
        #region properties

        /// <summary>
        /// The frame read by Parse; null when none was read or it was refused.
        /// </summary>
        public MbusRWItemBase MbusRW { get; private set; }

        #endregion

        #region methods

        public void Parse(MbusStreamReader mbusStreamReader_)
        {
            if (mbusStreamReader_ == null)
            {
                throw new ArgumentNullException("mbusStreamReader_");
            }

            MbusRW = null;

            bool eof;
            byte startId = mbusStreamReader_.GetByte(out eof);
            if (eof)
            {
                throw new MbusStreamEofFound();
            }
            mbusStreamReader_.RevertRead(1);

            MbusRWItemBase item;
            switch (startId)
            {
                case (byte)SingleCharCommands.ACK:
                    item = new MbusSingleChar();
                    break;
                case MbusConst.MBUS_FRAME_START_SHORT:
                    item = new MbusShortFrame();
                    break;
                case MbusConst.MBUS_FRAME_START_LONG:
                    item = new MbusLongFrame();
                    break;
                default:
                    throw new MbusWrongItemSequence();
            }

            item.Parse(mbusStreamReader_);
            if (item.Valid)
            {
                MbusRW = item;
            }
            else
            {
                ComTrace.WriteFormat("MBS:frame refused (checksum, length or stop byte wrong): {0}", item);
            }
        }

        #endregion
    }
}
