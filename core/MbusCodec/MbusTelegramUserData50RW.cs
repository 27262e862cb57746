/*
 * Holds user data made of one parameter byte. Parse reads that byte and sets Length to 1 or 0, and
 * Write emits it and sets Length from the bytes written. Valid depends only on Length. The
 * description and value-list members throw NotSupportedException, so MbusTelegram's
 * GetDescriptionList and ContainsDescriptionHierarchy throw while holding this data.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Mbus;
using System;
using System.Collections.Generic;

namespace Taldetec.MbusCodec
{
    /// <summary>
    /// User data with a single optional-parameter byte.
    /// </summary>
    public class MbusTelegramUserData50RW : MbusTelegramUserData
    {
        private byte _optionalParameter;

        /// <summary>
        /// The constructor argument becomes the parameter byte, but Length is always 1.
        /// </summary>
        public MbusTelegramUserData50RW(byte optionalParameter_)
            : base((byte)1)
        {
            // MbusTelegram passes the user-data length here (its Length minus 3), so a telegram
            // Length of 4 stores 1 until Parse replaces it with the byte read.
            _optionalParameter = optionalParameter_;
        }

        #region Public methods

        #region IMbusItemBase
        public override bool Valid
        {
            get
            {
                // The byte's value is never checked; any value, including 0, counts as valid while
                // Length is 1.
                bool result = (Length >= 1);

                return result;
            }
        }

        public override MbusItemBase.EMbusItem ItemId
        {
            get
            {
                return EMbusItem.MBUS_CLIENT_CHANNELS;
            }
        }

        public override void Parse(MbusStreamReader mbusStreamReader_)
        {
            SetState(EMbusItemState.NOT_EXECUTED, false);

            bool eof;
            // An eof here sets Length to 0, which makes Valid false, instead of throwing.
            _optionalParameter = mbusStreamReader_.GetByte(out eof);

            Length = (byte)(eof ? 0 : 1);

            SetState(EMbusItemState.IN_PROGRESS, true);
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (null == streamWriter_)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            long startPos = streamWriter_.Position;

            SetState(EMbusItemState.IN_PROGRESS, false);
            // Exactly one byte is written, so Length becomes 1 after every Write.
            streamWriter_.Write(_optionalParameter);
            // Length is taken from the bytes this call wrote.
            Length = (byte)(streamWriter_.Position - startPos);
            SetState(EMbusItemState.IN_PROGRESS, true);

            return streamWriter_.Position - startPos;
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws rather than returning false, so callers that ask it, such as MbusTelegram, throw
        /// too.
        /// </summary>
        public override bool ContainsDescriptionHierarchy
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override IEnumerable<MbusValue> GetList()
        {
            throw new NotSupportedException();
        }

        public override bool IsDataContainer
        {
            get
            {
                return false;
            }
        }

        #endregion IMbusItemBase

        #endregion Public methods

        #region MBUS_50_SND_DATA

        #region IMbusItemBase

        /// <summary>
        /// MbusTelegram's UserData setter takes the low 8 bits of this id as the CI byte.
        /// </summary>
        public override MbusItemBase.EMbusCommand Id
        {
            get
            {
                return EMbusCommand.MBUS_CMD_CLIENT_CHANNELS;
            }
        }

        #endregion IMbusItemBase

        #endregion MBUS_50_SND_DATA
    }

}
