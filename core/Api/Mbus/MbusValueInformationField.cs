/*
 * Base for VIF handling: keeps the single VIF byte, classifies it by value, writes it, and decodes
 * a primary VIF into a type code plus packed low bits. The derived block adds the extension bytes
 * and the extension-table decoders.
 */
using System;

namespace Taldetec.Api.Mbus
{
    internal abstract class MbusValueInformationField : MbusReaderItemBase, IMbusWriter
    {
        public enum EVifType : byte
        {
            PrimaryVif = 0x00,
            Primary = PrimaryVif,
            PlainText = 0x7C,
            AlternateExtension = 0xFB,
            MainExtension = 0xFD,
            ManufacturerSpecific = 0xFF
        }

        /// <summary>
        /// Bit 7 of a VIF or extension byte; when set, another extension byte follows.
        /// </summary>
        protected const byte VifExtension = 0x80;

        public bool IsPrimaryVif
        {
            get
            {
                // Low seven bits up to 0x7B count as primary, which leaves 0x7C and above to plain
                // text and the extension markers.
                bool result = ((Vif & 0x7F) <= 0x7B);
                return result;
            }
        }

        public bool IsLinearVifExtension
        {
            get { return ((Vif == (int) EVifType.MainExtension) || (Vif == (int) EVifType.AlternateExtension)); }
        }

        public bool IsPlainTextVif
        {
            get { return ((Vif & 0x7FU) == (int)EVifType.PlainText); }
        }

        public byte Vif { get; set; }

        protected MbusValueInformationField()
        {
        }

        /// <summary>
        /// Example: (PrimaryVif, 0x93) stores 0x13, because valueId_ is masked to seven bits before
        /// the type byte is ORed in; MainExtension ignores valueId_ here.
        /// </summary>
        protected MbusValueInformationField(EVifType vifType_, byte valueId_)
        {
            if (vifType_ == EVifType.MainExtension)
                Vif = (byte)vifType_;
            else
                Vif = (byte)(valueId_ & 0x7F | (byte)vifType_);
        }

        #region IMbusWriter implementation

        public virtual long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
                throw new ArgumentNullException(nameof(streamWriter_));

            long startPosition = streamWriter_.Position;
            streamWriter_.Write(Vif);

            return streamWriter_.Position - startPosition;
        }

        #endregion

        /// <summary>
        /// Three low bits are packed when bits 4-6 are 0x00, 0x10, 0x30 or 0x40, or when the 0x78
        /// part is 0x28 or 0x50. The 0x6C and 0x78 groups keep all seven bits, and the rest pack
        /// two. Example: 0x13 returns 0x10 with packed 3, and 0x5A returns 0x58 with packed 2. A
        /// non-primary VIF returns 0.
        /// </summary>
        public int GetPrimaryVifType(out int packedData_)
        {
            packedData_ = 0;
            if (!IsPrimaryVif)
            {
                return 0;
            }

            int vifValue = (Vif & 0x78);

            bool exists;
            switch (Vif & 0x70)
            {
                case 0x00:
                case 0x10:
                case 0x30:
                case 0x40:
                    exists = true;
                    break;

                default:
                    exists = ((vifValue == 0x28) || (vifValue == 0x50));
                    break;
            }

            if (exists)
            {
                packedData_ = Vif & 7;
            }
            else
            {
                vifValue = Vif & 0x7C;
                if ((vifValue == 0x6C) || (vifValue == 0x78))
                {
                    vifValue = Vif & 0x7F;
                }
                else
                {
                    packedData_ = Vif & 3;
                }
            }

            return vifValue;
        }
    }
}
