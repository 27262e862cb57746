/*
 * Wraps an already encoded string as an outgoing user data block that can only be written. The
 * constructor estimates Length as two string characters per byte. Write hands the string to the
 * writer and then replaces Length with the bytes actually written. Parse, GetDescriptionList and
 * GetList all throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Exception;

namespace Taldetec.MbusCodec
{
    public class MbusTelegramUserData72WriteStream : MbusTelegramUserData
    {
        private readonly string _dataStream;

        public MbusTelegramUserData72WriteStream(string dataStream_)
            : base(1)
        {
            _dataStream = dataStream_;
            // With a null string, Length stays at the base value of 1, so Valid is false.
            if (dataStream_ != null)
            {
                // For example, 24 characters give Length 12, just meeting Valid. An odd count
                // truncates, so 25 characters also give 12, and the byte cast wraps large inputs:
                // 600 characters give 300, which stores as 44.
                Length = (byte)(dataStream_.Length / 2);
            }
        }

        public override Api.Mbus.MbusItemBase.EMbusCommand Id
        {
            get { return EMbusCommand.UserDataR1; }
        }

        public override bool Valid
        {
            // Streams shorter than 12 bytes are reported invalid, both by the constructor's
            // estimate and after Write.
            get { return Length >= 12; }
        }

        public override MbusItemBase.EMbusItem ItemId
        {
            get { return EMbusItem.UserData72Write; }
        }

        public override void Parse(MbusStreamReader streamReader_)
        {
            // The block is only ever sent, so no decoding path exists.
            throw new NotSupportedException();
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            long before = streamWriter_.Position;
            SetState((byte)EDataState.Writing, false);

            streamWriter_.Write(_dataStream);

            // This counts only the bytes this block wrote, not earlier bytes already in the writer.
            Length = (byte)(streamWriter_.Position - before);
            SetState((byte)EDataState.Writing, true);
            // This is the same position delta stored in Length, but without the byte truncation.
            long after = streamWriter_.Position - before;
            return after;
        }
        
        /// <inheritdoc />
        public override IList<DescriptionItem> GetDescriptionList()
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public override bool ContainsDescriptionHierarchy
        {
            get { return false; }
        }

        /// <inheritdoc />
        public override IEnumerable<MbusValue> GetList()
        {
            // Callers must check IsDataContainer, which is false, rather than enumerate values
            // from this block.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public override bool IsDataContainer
        {
            get { return false; }
        }
    } // MbusTelegramUserData72WriteStream
} // MbusCodec
