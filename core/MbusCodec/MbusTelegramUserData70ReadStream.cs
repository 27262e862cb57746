/*
 * Decodes an application-error reply from a meter. Parse checks the declared Length against the
 * bytes left in the reader and reads at most one error-code byte into ApplicationErrorCode.
 * GetDescriptionList then reports validity and that code. The block is receive-only: Write throws
 * NotSupportedException, and ApplicationErrorCode is set only by Parse.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Exception;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Tools;

namespace Taldetec.MbusCodec
{
    /// <summary>
    /// Application error reply: an optional single error-code byte after the declared length.
    /// </summary>
    public class MbusTelegramUserData70ReadStream : MbusTelegramUserData
    {
        public const byte CI = 0x70;

        public MbusTelegramUserData70ReadStream(byte len_)
            : base(len_)
        {
        }

        public byte ApplicationErrorCode { get; private set; }

        /// <summary>
        /// Length 3 with two bytes left passes the stream check: size is 2, one byte is read, and
        /// MbusWrongDataSize(2) follows.
        /// </summary>
        public override void Parse(MbusStreamReader streamReader_)
        {
            SetState((byte)EDataState.Reading, false);
            if (streamReader_ == null)
            {
                throw new ArgumentNullException("streamReader_");
            }

            if (Length < 1)
            {
                throw new MbusWrongItemFormatLengthTooSmall();
            }

            // Length counts one byte beyond the payload, so Length 2 means one payload byte;
            // Length 1 means no error code at all.
            if ((Length - 1) > streamReader_.RestLength)
            {
                throw new MbusStreamTooSmall();
            }

            // Any size other than 0 or 1 ends in MbusWrongDataSize, because at most one byte is
            // read.
            byte size = (byte)(Length - 1);
            if (size > 0)
            {
                int count = 0;
                try
                {
                    bool eof;
                    ApplicationErrorCode = streamReader_.GetByte(out eof);
                    // End of stream is thrown inside the try, so the catch logs it and marks the
                    // block invalid; count stays 0, and the size check below then throws
                    // MbusWrongDataSize as well.
                    if (eof)
                    {
                        throw new MbusStreamEofFound();
                    }
                    count = 1; // only 1 byte
                }
                catch (System.Exception ex)
                {
                    ComTrace.Write(ex.ToString());
                    SetValid(false);
                }
                if (count != size)
                {

                    throw new MbusWrongDataSize(size);
                }
            } // if(size > 0)
            // Reading is marked complete only when no exception has left Parse, which includes
            // Length 1 with nothing read.
            SetState((byte)EDataState.Reading, true);
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            // This block is receive-only, so writing it is not supported.
            throw new NotSupportedException();
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            List<DescriptionItem> list = new List<DescriptionItem>();

            DescriptionItem item = new DescriptionItem(MbusConst.EXPORT_ID.UserData70Valid, "Valid", Valid.ToString(), Valid);
            list.Add(item);
            
            // When Length was 1 no byte is read, so this reports 0, the property's default on a
            // fresh instance.
            item = new DescriptionItem(MbusConst.EXPORT_ID.UserData70AppErrorCode, "ApplicationErrorCode", ApplicationErrorCode);
            list.Add(item);

            return list;
        }

        public override bool ContainsDescriptionHierarchy
        {
            get { throw new NotSupportedException(); }
        }

        public override string ToString()
        {
            string str = string.Format("User Data 70");
            return str;
        }

        public override bool Valid
        {
            get
            {
                bool valid = true;
                // Validity depends only on the WrongStructure state flag, not on whether an
                // error-code byte was present.
                if (IsState(EDataState.WrongStructure))
                {
                    valid = false;
                }

                return valid;
            }
        }

        public override Api.Mbus.MbusItemBase.EMbusItem ItemId
        {
            get { return EMbusItem.UserData70; }
        }

        public override MbusItemBase.EMbusCommand Id
        {
            get { return EMbusCommand.ApplicationError; }
        }
    } // MbusTelegramUserData70ReadStream
} // Taldetec
