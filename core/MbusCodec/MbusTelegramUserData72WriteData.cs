/*
 * Serializes a user-data block in one direction only. Write fills the ident and manufacturer
 * fields of a header struct, writes the header bytes, then writes each value in the list, and
 * stores the byte count as Length. Parse, GetDescriptionList and GetList throw
 * NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Taldetec.Api.Mbus;
using Taldetec.Api.Data;

namespace Taldetec.MbusCodec
{
    public class MbusTelegramUserData72WriteData : MbusTelegramUserData
    {
        /// <summary>
        /// Fixed header fields; the Version, DeviceType, AccessNumber, Status and Signature
        /// properties read and write this struct directly.
        /// </summary>
        private MbusTelegramUserData72HeaderStruct _userData72Header;
        /// <summary>
        /// Values written after the header, in list order.
        /// </summary>
        private MbusValuesList _mbusValList = new MbusValuesList();
        private int Ident { get; set; }
        private string ManufacturerId { get; set; }

        public byte Version
        {
            get
            {
                return this._userData72Header.version;
            }
            set
            {
                this._userData72Header.version = value;
            }
        }

        public byte DeviceType
        {
            get
            {
                return this._userData72Header.deviceType;
            }
            set
            {
                this._userData72Header.deviceType = value;
            }
        }

        public byte AccessNumber
        {
            get
            {
                return this._userData72Header.accessNumber;
            }
            set
            {
                this._userData72Header.accessNumber = value;
            }
        }

        public byte Status
        {
            get
            {
                return this._userData72Header.status;
            }
            set
            {
                this._userData72Header.status = value;
            }
        }

        public ushort Signature
        {
            get
            {
                return this._userData72Header.signature;
            }
            set
            {
                this._userData72Header.signature = value;
            }
        }

        public MbusTelegramUserData72WriteData(byte length)
            : base(length)
        {            
        }

        /// <summary>
        /// Length holds the constructor argument until Write replaces it with the byte count
        /// actually written.
        /// </summary>
        public override bool Valid
        {
            get
            {
                return Length >= 12;
            }
        }

        public override MbusItemBase.EMbusItem ItemId
        {            
            get { return MbusItemBase.EMbusItem.MBUS_VIF_DATE_TIME_SECOND_PRECISION; }
        }

        public override void Parse(MbusStreamReader mbusStreamReader_)
        {
            throw new NotSupportedException();
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            // The WRITING state is set back to true only after the block and Length are complete,
            // so if a value's Write throws, it stays false.
            SetState((int)EMbusTelegramUserDataState.WRITING, false);            
            // Ident and manufacturer fields are filled on every call, so the header always
            // reflects the current property values, not those from a previous write.
            this._userData72Header.ident = Convertor.Int32ToBcd8(this.Ident, false);
            this._userData72Header.manufacturerId = Convertor.ToManufacturerId(this.ManufacturerId);           

            // Keeping the writer's starting length lets Length count only this block when the
            // stream already holds earlier bytes: for example, 10 bytes before and 40 after gives
            // 30.
            long startLength = streamWriter_.Length;

            // write header
            byte[] copiedHeader = Convertor.CopyStructToBytes(this._userData72Header);
            streamWriter_.Write(copiedHeader);

            // write values            
            foreach (MbusValue mbusValue in this._mbusValList.Items)
            {
                mbusValue.Write(streamWriter_);
            }

            // Length counts only the bytes written by this block, cast to byte, so a block
            // above 255 bytes wraps.
            Length = (byte)(streamWriter_.Length - startLength);            
            SetState((int)EMbusTelegramUserDataState.WRITING, true);            
            // Returns the byte-truncated Length, not the raw stream difference.
            return Length;
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            throw new NotSupportedException();
        }

        public override bool ContainsDescriptionHierarchy
        {
            get { return false; }
        }

        public override IEnumerable<MbusValue> GetList()
        {
            throw new NotSupportedException();
        }

        public override bool IsDataContainer
        {
            get { return false; }
        }

        public override MbusItemBase.EMbusCommand Id
        {
            get { return MbusItemBase.EMbusCommand.CI_RESPONSE_72; }
        }
    }
}
