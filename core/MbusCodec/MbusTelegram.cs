/*
 * Parses and writes an M-Bus telegram body: a three-byte header of C, A and CI fields followed by
 * user data whose class is chosen from the CI value. Parse reads the header, picks the matching
 * user data type and hands it the rest of the length. When that user data fails to parse, Parse
 * marks it invalid and carries on instead of stopping. Write emits the header and the user data
 * and stores the total as Length. Setting UserData from outside updates Length and CiField so the
 * header matches the attached data. Validity, descriptions and hierarchy defer to the user data
 * when it is present.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Mbus;
using Taldetec.Api.Tools;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Taldetec.Api.Mbus.Exception;

namespace Taldetec.MbusCodec
{
    /// <summary>
    /// Three byte fields with no explicit layout; a struct defaults to sequential layout, so
    /// Marshal.SizeOf gives 3 and CopyStructToBytes emits C, A and CI in that order.
    /// </summary>
    internal struct MbusTelegramHeaderStruct
    {
        public byte CField
        {
            get;
            set;
        }

        public byte AField
        {
            get;
            set;
        }

        public byte CiField
        {
            get;
            set;
        }

        public override string ToString()
        {
            var txt = string.Format("C=0x{0:X2}, A=0x{1:X2}, CI=0x{2:X2}", CField, AField, CiField);
            return txt;
        }

    }

    public class MbusTelegram : MbusRWItemBase
    {
        #region Properties
        /// <summary>
        /// Set only when user data with the CI of MbusTelegramUserData72ReadStream fails to parse;
        /// the other branches only trace the exception.
        /// </summary>
        public System.Exception LastException { get; private set; }
        /// <summary>
        /// Total of the header and user data bytes: given at construction for Parse, and recomputed
        /// by Write and by the UserData setter.
        /// </summary>
        public byte Length { get; private set; }

        #endregion Properties
        public MbusTelegram(byte len_)
            : base()
        {
            Length = len_;
        }

        #region Public methods

        #region IMbus

        public override void Parse(MbusStreamReader streamReader_)
        {
            if (null == streamReader_)
            {
                throw new ArgumentNullException("streamReader_");
            }

            int headerLen = 0;

            SetState(EMbusItemState.NOT_EXECUTED, false);

            Type typeOfHeader = _header.GetType();
            headerLen = Marshal.SizeOf(typeOfHeader);

            // The telegram length must at least cover the 3 header bytes.
            if (Length < headerLen)
            {
                throw new MbusWrongItemFormatLengthTooSmall();
            }
            RawData = streamReader_.RawData;

            // The whole telegram must still be unread, e.g. a Length of 20 needs 20 bytes left in
            // the reader.
            if (Length > streamReader_.RestLength)
            {
                throw new MbusStreamTooSmall();
            }

            bool eof;
            _header.CField = streamReader_.GetByte(out eof);
            _header.AField = streamReader_.GetByte(out eof);
            _header.CiField = streamReader_.GetByte(out eof);

            // If the CI read hits the end of the stream, the parse stops with MbusStreamEofFound
            // and the state stays incomplete.
            if (true == eof)
            {
                throw new MbusStreamEofFound();
            }

            // Dispatches on CI. The user data gets Length minus the 3 header bytes, e.g. a
            // telegram Length of 20 leaves 17. Parse errors inside the user data are traced and
            // mark it invalid instead of propagating.
            if (MbusTelegramUserData72ReadStream.CI == _header.CiField)
            {
                byte length = (byte)(Length - headerLen);

                _userData = new MbusTelegramUserData72ReadStream(length);
                try
                {
                    _userData.Parse(streamReader_);
                }
                catch (System.Exception x)
                {
                    ComTrace.Write(x.ToString());
                    _userData.SetValid(false);
                    LastException = x;
                }

            }
            else if (_header.CiField == 80)
            {
                // The CI values 80, 81 and 82 are decimal here, i.e. 0x50, 0x51 and 0x52. This
                // branch creates the user data even for length 0 and only skips parsing it.
                byte length = (byte)(Length - headerLen);

                _userData = new MbusTelegramUserData50RW(length);
                if (length > 0)
                {
                    try
                    {
                        _userData.Parse(streamReader_);
                    }
                    catch (System.Exception x)
                    {
                        ComTrace.Write(x.ToString());
                        _userData.SetValid(false);
                    }
                }
            }
            else if (_header.CiField == 81)
            {
                byte length = (byte)(Length - headerLen);

                // Unlike CI 80, a user data length of 0 creates no user data object here, and the
                // same holds for the branches below.
                if (length > 0)
                {
                    _userData = new MbusTelegramUserData51RW(length);
                    try
                    {
                        _userData.Parse(streamReader_);
                    }
                    catch (System.Exception x)
                    {
                        ComTrace.Write(x.ToString());
                        _userData.SetValid(false);
                    }
                }

            }
            else if (_header.CiField == 82)
            {
                byte length = (byte)(Length - headerLen);

                if (length > 0)
                {
                    _userData = new MbusTelegramUserData52RW(length);
                    try
                    {
                        _userData.Parse(streamReader_);
                    }
                    catch (System.Exception x)
                    {
                        ComTrace.Write(x.ToString());
                        _userData.SetValid(false);
                    }
                }

            }
            else if (MbusTelegramUserData70ReadStream.CI == _header.CiField)
            {
                byte length = (byte)(Length - headerLen);

                if (length > 0)
                {
                    _userData = new MbusTelegramUserData70ReadStream(length);
                    try
                    {
                        _userData.Parse(streamReader_);
                    }
                    catch (System.Exception x)
                    {
                        ComTrace.Write(x.ToString());
                        _userData.SetValid(false);
                    }
                }

            }
            else if (MbusTelegramUserData71Rw.CI == _header.CiField)
            {
                byte length = (byte)(Length - headerLen);

                if (length > 0)
                {
                    _userData = new MbusTelegramUserData71Rw(length);
                    try
                    {
                        _userData.Parse(streamReader_);
                    }
                    catch (System.Exception x)
                    {
                        ComTrace.Write(x.ToString());
                        _userData.SetValid(false);
                    }
                }
            }
            else
            {
                // Any other CI ends the parse with an exception carrying the CI value; the state
                // stays incomplete.
                throw new MbusTelegramIsNotImplemented(_header.CiField);
            }

            // Reached even when the user data parse failed, so a completed state does not mean the
            // user data is valid.
            SetState(EMbusItemState.NOT_EXECUTED, true);
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }
            long startPos = streamWriter_.Position;

            SetState(EMbusItemState.IN_PROGRESS, false);

            byte[] frameHdr = Convertor.CopyStructToBytes(_header);

            streamWriter_.Write(frameHdr);

            if (null != _userData)
            {
                // A telegram without user data writes only the 3 header bytes.
                _userData.Write(streamWriter_);
            }

            long endPos = streamWriter_.Position;
            // Length is refreshed from the bytes actually written and cast to byte, e.g. 3 header
            // bytes plus 14 bytes of user data gives 17.
            Length = (byte)(endPos - startPos);

            SetState(EMbusItemState.IN_PROGRESS, true);

            return endPos - startPos;
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            // Returns null, not an empty list, when there is no user data.
            IList<DescriptionItem> list = null;

            if (null != _userData)
            {
                list = _userData.GetDescriptionList();
            }
            return list;
        }

        public override bool ContainsDescriptionHierarchy
        {
            get
            {
                bool result = false;
                var tmpUserData = _userData;
                if (null != _userData)
                {
                    result = tmpUserData.ContainsDescriptionHierarchy;
                }
                return result;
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
        #region Private attributes

        private MbusTelegramHeaderStruct _header;

        private MbusTelegramUserData _userData;

        #endregion Private attributes

        #region MBU_TELEGRAM

        #region IMbusItemBase
        public override bool Valid
        {
            get
            {
                // A C field that does not match 0x53 (after clearing bit 5), as in an answer, can
                // still be valid if the user data is valid; user data that is not valid makes the
                // telegram invalid.
                bool result = true;

                // Clears bit 5 before comparing: a C field of 0x73 becomes 0x53 and passes, while
                // 0x08 fails unless user data decides the result.
                byte CFieldF = (byte)(_header.CField & 0xDF);   //0xDF = 1101.1111b

                if (CFieldF != 0x53)
                {
                    result = false;
                }

                if (null != _userData)
                {
                    result = _userData.Valid;
                }

                return result;
            }
        }

        public override EMbusItem ItemId
        {
            get
            {
                return EMbusItem.MBUS_TELEGRAM;
            }
        }

        #endregion IMbusItemBase

        public byte CField
        {
            get
            {
                return _header.CField;
            }
            set
            {
                _header.CField = value;
            }
        }

        public byte AField
        {
            get
            {
                return _header.AField;
            }
            set
            {
                _header.AField = value;
            }
        }

        public byte CiField
        {
            get
            {
                return _header.CiField;
            }
            set
            {
                _header.CiField = value;
            }
        }

        public MbusTelegramUserData UserData
        {
            get
            {
                return _userData;
            }
            set
            {
                // Setting null removes the user data but leaves Length and CiField as they were.
                _userData = value;
                if (null != _userData)
                {
                    // Adds the 3 header bytes, e.g. user data of length 14 gives a telegram Length
                    // of 17.
                    Length = (byte)(_userData.Length + 3);      //3 -> C field, A field, CI field
                    // CI comes from the low byte of the user data's command Id, e.g. an Id whose
                    // low byte is 0x51 sets CI to 0x51.
                    CiField = (byte)((int)_userData.Id & 0xFF);
                }
            }
        }

        #endregion MBU_TELEGRAM
    }
}
