/*
 * Unpacks a raw integer into day, hour and minute once, in the constructor, and stores the result
 * in the base ValueDateTime. The raw value is kept read-only and returned as DataValue, and
 * validity combines the base flag with that decoded date.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesDateTime
{
    /// <summary>
    /// Decodes a compact time: the minute in bits 0-5, the hour in bits 8-13 and the day in bits
    /// 16-20. Seconds are always zero. Writing is not supported.
    /// </summary>
    public abstract class MbusValueDateJ : MbusValueDateTimeBase
    {
        private readonly uint _dataValue;

        /// <summary>
        /// The cast keeps the bit pattern of a negative int, so the masks below still select the
        /// same bits.
        /// </summary>
        protected MbusValueDateJ(int sizeInBytes_, int dataValue_)
            : this(sizeInBytes_, (uint)dataValue_)
        {
        }

        protected MbusValueDateJ(int sizeInBytes_, uint dataValue_)
            : base(sizeInBytes_)
        {
            _dataValue = dataValue_;
            ConvertDataValue2DateTime();
        }

        private void ConvertDataValue2DateTime()
        {
            // Example: 0x0A0B1E gives minute 0x1E = 30, hour 0x0B = 11 and day 0x0A = 10. Bits
            // 6-7, 14-15 and any above bit 20 are ignored.
            int min  = (int)_dataValue & 0x3F;
            int hour = ((int)_dataValue & 0x3F00) >> 8;
            int day  = ((int)_dataValue & 0x1F0000) >> 16;

            ValueDateTime = new TaldetecDateTime(day, hour, min, 0);
        }

        #region MbusValue

        public override long Write(MbusStreamWriter streamWriter_)
        {
            throw new System.NotImplementedException();
        }

        #endregion

        #region MbusValue members

        public override string MeasureUnit => string.Empty;

        public override string MeasureUnitLong => "Time";

        public override MbusValue.EValueType ValueType => MbusValue.EValueType.Integer;

        public override object DataValue
        {
            get { return _dataValue; }
            // Assignments are discarded, so DataValue keeps the constructor value.
            protected set { }
        }

        public override bool IsDataContainer => false;

        public override bool Valid
        {
            get
            {
                var valid = true;
                var baseValid = base.Valid;
                if (baseValid == false)
                {
                    valid = false;
                }
                // ValueDateTime is null, for example, after LoadFrom could not convert its input.
                if (ValueDateTime == null || ValueDateTime.Valid == false)
                {
                    valid = false;
                }
                return valid;
            }
        }
        #endregion
    }
}
