/*
 * Holds one value information block: the VIF byte plus the chain of extension bytes after it,
 * where bit 0x80 set in a byte means another byte follows. Parse fills the block from a stream
 * reader, and Write emits the same bytes back in order. The typed constructor or Add build a block
 * in code. The Get...VifType methods decode the first extension byte into a type code and split
 * off low bits as packed data. They tag the code with a table flag (0x100 main, 0x200 alternate,
 * 0x400 manufacturer, 0x800 plain text) so codes from different tables never collide.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Taldetec.Api.Mbus.Exception;

namespace Taldetec.Api.Mbus
{
    internal class MbusValueInformationBlock : MbusValueInformationField
    {
        /// <summary>
        /// Extension bytes in wire order; the VIF itself lives in the base Vif property, so Count
        /// is the number of bytes after it.
        /// </summary>
        private readonly List<byte> _vife = new List<byte>();

        private byte _readLength = 0;

        /// <summary>
        /// Requires at least one extension byte, which lets the type decoders read _vife[0] once
        /// this is true.
        /// </summary>
        public bool IsMainExtensionVif
        {
            get { return (Vif == (byte)EVifType.MainExtension) && (_vife.Count > 0); }
        }

        public bool IsAlternateExtensionVif
        {
            get { return (Vif == (byte)EVifType.AlternateExtension) && (_vife.Count > 0); }
        }

        public bool IsManufacturerSpecificVif
        {
            get { return (Vif == (byte) EVifType.ManufacturerSpecific) && (_vife.Count > 0); }
        }

        public byte ReadLength
        {
            get { return _readLength; }
        }

        public MbusValueInformationBlock()
        {
        }

        /// <summary>
        /// For MainExtension the base sets Vif to 0xFD and valueId_ becomes the single extension
        /// byte, so ReadLength is 2. For PrimaryVif the full valueId_, bit 7 included, replaces the
        /// masked value the base stored. Any other type keeps the base value with ReadLength 1.
        /// Example: (MainExtension, 0x3A) gives Vif 0xFD and extensions [0x3A].
        /// </summary>
        public MbusValueInformationBlock(EVifType vifType_, byte valueId_)
            : base(vifType_, valueId_)
        {
            if (vifType_ == EVifType.MainExtension)
                _vife.Add(valueId_);
            else if (vifType_ == EVifType.PrimaryVif)
                Vif = valueId_;

            _readLength = (byte)(1 + _vife.Count);
        }

        /// <summary>
        /// Sets the extension bit on the byte that is currently last, or on Vif when there are no
        /// extensions yet, so a reader continues to the new byte. The appended byte is stored as
        /// given, and ReadLength is left unchanged. Example: Vif 0x13 then Add(0x20) gives Vif 0x93
        /// and extensions [0x20].
        /// </summary>
        public void Add(byte additionalVif_)
        {
            if (_vife.Count == 0)
                Vif |= VifExtension;
            else
                _vife[_vife.Count - 1] |= VifExtension;

            _vife.Add(additionalVif_);
        }

        /// <summary>
        /// Example: Vif 0xFD with extensions [0x8E, 0x17] gives "vif=0xFD(8E, 17)"; the bracketed
        /// part appears only when extensions exist.
        /// </summary>
        public string Print()
        {
            StringBuilder resultSb = new StringBuilder();

            resultSb.Append($"vif=0x{Vif:X2}"); 
            if (_vife.Count > 0)
            {
                resultSb.Append("(");
                for (int i = 0; i < _vife.Count; ++i)
                {
                    if (i != 0)
                    {
                        resultSb.Append(", ");
                    }
                    resultSb.Append($"{_vife[i]:X2}");
                }

                resultSb.Append(")");
            }

            return resultSb.ToString();
        }

        public override void Parse(MbusStreamReader mbusStreamReader_)
        {
            // Resets state first so a reused instance keeps no extension bytes from an earlier
            // parse.
            _vife.Clear();
            _readLength = 0;

            bool isEnd;
            Vif = mbusStreamReader_.GetByte(out isEnd);
            if (isEnd)
                throw new MbusStreamEofFound();

            _readLength++;

            byte vif = Vif;

            int count = 0;
            // Each byte read decides through its own bit 0x80 whether another follows. Example:
            // the stream 0xFD 0x8E 0x17 reads 0xFD, then 0x8E (bit set), then 0x17 (bit clear). It
            // ends with two extensions and ReadLength 3.
            while ((vif & VifExtension) > 0)
            {
                vif = mbusStreamReader_.GetByte(out isEnd);
                if (isEnd)
                    throw new MbusStreamEofFound();

                _vife.Add(vif);

                count++;
                // The eleventh extension byte is stored and then rejected with
                // MbusWrongItemSequence, so a run of set bits cannot go on reading indefinitely.
                if (count > 10)
                    throw new MbusWrongItemSequence();

                _readLength++;
            }
        }

        public void Clear()
        {
            Vif = 0;
            _vife.Clear();
            _readLength = 0;
        }

        public override byte[] RawData
        {
            get { return null; }
        }

        public override bool Valid
        {
            get { return true; }
        }

        public override MbusItemBase.EMbusItem ItemId
        {
            get { return MbusItemBase.EMbusItem.MBUS_VIB; }
        }

        #region IMbusWriter implementation

        /// <summary>
        /// Writes Vif through the base, then each extension byte in order, and returns how far the
        /// writer advanced, e.g. 3 for Vif plus two extensions.
        /// </summary>
        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
                throw new ArgumentNullException(nameof(streamWriter_));

            long startPosition = streamWriter_.Position;
            base.Write(streamWriter_);
            foreach (byte vif in _vife)
            {
                streamWriter_.Write(vif);
            }

            return streamWriter_.Position - startPosition;
        }

        #endregion

        /// <summary>
        /// Yields 0x87C for a plain-text VIF (low seven bits 0x7C) and 0x800 otherwise; packedData_
        /// is always 0.
        /// </summary>
        public int GetPlainTextVifType(out int packedData_)
        {
            packedData_ = 0;

            uint valueType = 0;
            if (IsPlainTextVif)
                valueType = Vif & 0x7FU;
            valueType |= 0x800;

            return (int) valueType;
        }

        /// <summary>
        /// Only the first extension byte is decoded, trying the widest packed field first. Three
        /// low bits are packed when the 0x78 part is 0x68 or 0x78, two bits for the listed 0x7C
        /// groups, and one bit for the listed 0x7E groups. Anything else keeps all seven bits.
        /// Example: 0x6B gives 0x68 with packed 3, result 0x268, and 0x0E gives 0x0C with packed 2,
        /// result 0x20C. Without an alternate extension the result is just 0x200.
        /// </summary>
        public int GetAlternateExtensionVifType(out int packedData_)
        {
            packedData_ = 0;

            uint valueType = 0;
            if (IsAlternateExtensionVif)
            {
                uint vife = _vife[0];

                uint vifValue = vife & 0x78;
                if (vifValue == 104 || vifValue == 120)
                {
                    valueType = vifValue;
                    packedData_ = (int)vife & 0x07;
                }
                else
                {
                    switch (vife & 0x7C)
                    {
                        case 0x04:
                        case 0x0C:
                        case 0x3C:
                        case 0x58:
                        case 0x5C:
                        case 0x60:
                        case 0x70:
                        case 0x74:
                            valueType = vife & 0x7C;
                            packedData_ = (int)vife & 0x03;
                            break;

                        default:
                            switch (vife & 0x7E)
                            {
                                case 0x00:
                                case 0x02:
                                case 0x08:
                                case 0x0B:
                                case 0x10:
                                case 0x12:
                                case 0x18:
                                case 0x28:
                                case 0x2B:
                                case 0x30:
                                    valueType = vife & 0x7E;
                                    packedData_ = (int)vife & 0x01;
                                    break;

                                default:
                                    valueType = vife & 0x7F;
                                    break;
                            }
                            break;

                    }
                }
            }

            valueType |= 0x200;

            return (int)valueType;
        }

        /// <summary>
        /// Returns 0x400 combined with the low seven bits of the first extension byte, e.g. 0x15
        /// gives 0x415; packedData_ stays 0.
        /// </summary>
        public int GetManufacturerSpecificVifType(out int packedData_)
        {
            packedData_ = 0;

            uint valueType = 0;
            if (IsManufacturerSpecificVif)
            {
                uint vife = _vife[0];

                valueType = vife & 0x7F;
            }

            valueType |= 0x400;

            return (int)valueType;
        }

        /// <summary>
        /// Uses the same scheme as the alternate table with other groups. Four low bits are packed
        /// when the 0x70 part is 0x40 or 0x50, two bits for the listed 0x7C groups, and none
        /// otherwise. Example: 0x47 gives 0x40 with packed 7, result 0x140, and 0x0A gives result
        /// 0x10A. Without a main extension the result is 0x100.
        /// </summary>
        public int GetMainExtensionVifType(out int packedData_)
        {
            packedData_ = 0;

            uint valueType = 0;
            if (IsMainExtensionVif)
            {
                uint vife = _vife[0];

                uint vifValue = vife & 0x70;
                if (vifValue == 64 || vifValue == 80)
                {
                    valueType = vifValue;
                    packedData_ = (int) vife & 0xF;
                }
                else
                {
                    switch (vife & 0x7C)
                    {
                        case 0x00:
                        case 0x02:
                        case 0x04:
                        case 0x30:
                        case 0x34:
                        case 0x3C:
                        case 0x68:
                        case 0x6C:
                            valueType = vife & 0x7C;
                            packedData_ = (int) vife & 0x03;
                            break;

                        default:
                            valueType = vife & 0x7F;
                            break;
                    }
                }
            }

            valueType |= 0x100;

            return (int) valueType;
        }
    }
}
