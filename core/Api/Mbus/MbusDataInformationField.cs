namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// Base for a data information field (DIF) byte: its low nibble is the data field code
    /// (EN 13757-3, table 4).
    /// </summary>
    public abstract class MbusDataInformationField : MbusReaderItemBase
    {
        #region properties

        public byte Dif { get; set; }

        public virtual EDataFieldType DataFieldType
        {
            get { return (EDataFieldType)(Dif & 0x0F); }
        }

        #endregion

        #region methods

        /// <summary>
        /// Largest value of the type that fits 32 bits: 99..9 for BCD, 2^(8n-1)-1 for signed
        /// integers (2^(8n)-1 when treatSignedAsUnsigned_), 2^(8n)-1 for unsigned ones; types of
        /// more than 4 bytes give uint.MaxValue, types without data 0.
        /// </summary>
        public static uint GetMaxValue(EDataFieldType dataFieldType_, bool treatSignedAsUnsigned_)
        {
            int size = dataFieldType_.GetDataSize();
            if (size <= 0)
            {
                return 0;
            }

            if (dataFieldType_.IsBCDFieldType())
            {
                if (size > 4)
                {
                    return uint.MaxValue;
                }

                uint bcdMax = 0;
                for (int i = 0; i < size * 2; i++)
                {
                    bcdMax = bcdMax * 10 + 9;
                }
                return bcdMax;
            }

            if (size >= 4)
            {
                return (dataFieldType_.IsSignedFieldType() && !treatSignedAsUnsigned_) ? (uint)int.MaxValue : uint.MaxValue;
            }

            int bits = size * 8;
            if (dataFieldType_.IsSignedFieldType() && !treatSignedAsUnsigned_)
            {
                bits--;
            }
            return (1U << bits) - 1;
        }

        #endregion
    }
}
