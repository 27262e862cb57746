/*
 * Holds a one-byte alarm status that can be received or sent. Parse checks the declared Length,
 * reads the byte into AlarmState and throws if it cannot. Write emits AlarmState and derives
 * Length from the bytes written. GetDescriptionList reports validity and the raw alarm byte, while
 * GetList refuses with NotSupportedException.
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
    /// Alarm status block holding exactly one byte, readable and writable.
    /// </summary>
    public class MbusTelegramUserData71Rw : MbusTelegramUserData
    {
        public const byte CI = 0x71;

        public MbusTelegramUserData71Rw(byte len_) : base(len_)
        {
        }

        /// <summary>
        /// The length_ argument is not used; the base length starts at 1 and Write sets it from the
        /// written byte count.
        /// </summary>
        public MbusTelegramUserData71Rw(byte length_, byte alarmState_) : base(1)
        {
            AlarmState = alarmState_;
        }

        public byte AlarmState { get; private set; }

        public override void Parse(MbusStreamReader streamReader_)
        {
            SetState((byte)EDataState.Reading, false);
            if (streamReader_ == null)
            {
                throw new ArgumentNullException("streamReader_");
            }

            // Length 0 is rejected before the stream is touched.
            if (Length < 1)
            {
                throw new MbusWrongItemFormatLengthTooSmall();
            }

            // With Length 1 this check passes even when RestLength is 0, yet a byte is still
            // requested below; with nothing left, eof triggers the catch, the block is marked
            // invalid and MbusWrongDataSize(1) is thrown.
            if ((Length - 1) > streamReader_.RestLength)
            {
                throw new MbusStreamTooSmall();
            }

            // One byte is always read, even when Length is 1, unlike the application-error block.
            const byte size = 1;
            int count = 0;
            try
            {
                bool eof;
                AlarmState = streamReader_.GetByte(out eof);
                if (eof)
                {
                    throw new MbusStreamEofFound();
                }
                // count becomes 1 only when the byte arrived without end of stream; any exception
                // in the try leaves it at 0.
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
            // Reading is marked complete only after the single byte was read without error.
            SetState((byte)EDataState.Reading, true);
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            long before = streamWriter_.Position;
            SetState((byte)EDataState.Writing, false);

            // AlarmState holds whatever the constructor or the last successful Parse stored.
            streamWriter_.Write(AlarmState);

            // Length is taken from the growth of the writer since this call
            // started.
            Length = (byte)(streamWriter_.Position - before);
            SetState((byte)EDataState.Writing, true);
            // The return value is the same growth, without the byte cast that Length gets.
            long after = streamWriter_.Position - before;
            return after;
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            List<DescriptionItem> list = new List<DescriptionItem>();

            DescriptionItem item = new DescriptionItem(MbusConst.EXPORT_ID.UserData71Valid, "Valid", Valid.ToString(), Valid);
            list.Add(item);

            // AlarmState is reported as its raw byte; no bits are decoded here.
            item = new DescriptionItem(MbusConst.EXPORT_ID.UserData71AlarmState, "AlarmState", AlarmState);
            list.Add(item);


            return list;
        }

        public override bool ContainsDescriptionHierarchy
        {
            get { return true; }
        }

        public override IEnumerable<MbusValue> GetList()
        {
            // Callers asking for a value list get NotSupportedException; the alarm byte is
            // reachable through AlarmState and the description list.
            throw new NotSupportedException();
        }

        public override bool IsDataContainer
        {
            get { return false; }
        }

        public override string ToString()
        {
            string str = string.Format("User Data 71");
            return str;
        }

        public override bool Valid
        {
            get
            {
                // Validity depends only on the WrongStructure state flag, not on the alarm value.
                bool valid = true;
                if (IsState(EDataState.WrongStructure))
                {
                    valid = false;
                }

                return valid;
            }
        }

        public override MbusItemBase.EMbusItem ItemId
        {
            get { return EMbusItem.UserData71; }
        }

        public override MbusItemBase.EMbusCommand Id
        {
            get { return EMbusCommand.ExtApplyStatus; }
        }

    } // MbusTelegramUserData71Rw
} // Taldetec
