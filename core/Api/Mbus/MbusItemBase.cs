namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// Base of every M-Bus item (frames, telegrams, fields): it names its kind and says whether
    /// its content is valid.
    /// </summary>
    public abstract class MbusItemBase
    {
        /// <summary>
        /// Kind of an M-Bus item.
        /// </summary>
        public enum EMbusItem
        {
            SingleChar = 1,
            ShortFrame,
            LongFrame,
            Command,
            ReqUserData1,
            ReqUserData2,
            MBUS_TELEGRAM,
            MBUS_SND_DATA,
            MBUS_STRUCT_REQ_DATA,
            MBUS_CLIENT_CHANNELS,
            UserData52,
            UserData70,
            UserData71,
            UserData72,
            UserData72Write,
            MBUS_DIB,
            MBUS_VIB,
            MBUS_DATA_RECORD_HEADER,
            MBUS_VIF_DATE_TIME_SECOND_PRECISION,
            MBUS_WBDS_DRB,
            MBUS_WBDS_VIF,

            MBUS_SINGLE_CHAR = SingleChar,
            MBUS_HDR_SHORT = ShortFrame,
        }

        /// <summary>
        /// Commands and answers of the M-Bus link (EN 13757-2). The low byte of a master command
        /// is the C field of its short frame (SND_NKE, REQ_UD1/2) or the CI field of its SND_UD;
        /// the low byte of a user data id is its CI field; answers are the single character, the
        /// slave's C field function or the CI of the answered user data. Each command has one
        /// value, whatever name the caller uses.
        /// </summary>
        public enum EMbusCommand
        {
            #region frame bytes
            Framing = 0x10,
            #endregion

            #region master to slave
            SlaveSelect = 0x40,
            SlaveSelectReset = 0x50,
            SlaveSetValues = 0x51,
            SlaveSetPowerReductionValues = 0x52,
            SlaveReqUserData1 = 0x5A,
            SlaveReqUserData2 = 0x5B,
            SlaveReset = 0x150,
            SlaveSetPrimaryAddress = 0x151,
            SlaveSetMediumInformation = 0x251,
            SlaveSetSerialNumber = 0x351,
            SlaveSetMeterReading = 0x451,
            #endregion

            #region slave to master
            AnswerAck = 0x00,
            AnswerNAck = 0x09,
            AnswerUserData2 = 0x08,
            SlaveValues = 0x70,
            AnswerUserData1 = 0x72,
            RESP_ALARM = 0x171,
            SlaveIdentification = 0x271,
            ClearToSend = 0xE5,
            Conflict = 0xFF,
            NotSet = 0x1000,
            Error = 0x1001,
            #endregion

            #region other names of the same commands
            SND_NKE = SlaveSelect,
            REQ_UD1 = SlaveReqUserData1,
            REQ_UD2 = SlaveReqUserData2,
            SEND_UD_DATA = SlaveSetValues,
            SEND_UD_CTRL = SlaveSetPowerReductionValues,
            CiAppReset = SlaveSelectReset,
            CiAppSelectDefault = SlaveReset,
            WrMBusPrimAddr = SlaveSetPrimaryAddress,
            WrMBusMedium = SlaveSetMediumInformation,
            WrMBusSerialNumber = SlaveSetSerialNumber,
            WrMeterReading = SlaveSetMeterReading,
            MBUS_CMD_CLIENT_CHANNELS = SlaveSelectReset,
            MBUS_CMD_RCV_DATA = SlaveSetValues,
            MBUS_CMD_REQ_DATA = SlaveSetValues,
            UserDataReq = SlaveSetPowerReductionValues,
            ACK = ClearToSend,
            eCMD_ACK = ClearToSend,
            NO_USER_DATA = AnswerNAck,
            RESP_RSP_UD = AnswerUserData2,
            eCMD_RSP_UD = AnswerUserData2,
            UserDataR1 = AnswerUserData1,
            RESP_VAR_LEN = AnswerUserData1,
            CI_RESPONSE_72 = AnswerUserData1,
            ApplicationError = SlaveValues,
            ExtApplyStatus = SlaveIdentification,
            RESP_ALARM_VAR_LEN = SlaveIdentification,
            #endregion
        }

        #region properties

        public abstract EMbusItem ItemId { get; }

        public abstract bool Valid { get; }

        #endregion
    }
}
