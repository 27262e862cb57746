/*
 * Keeps a 16-bit packed date in _dataValue and its decoded TaldetecDateTime in ValueDateTime in
 * step. Raw-value constructors decode, and the date constructor encodes. LoadFrom takes either a
 * date or anything convertible to an unsigned integer and fills in the other form. Write emits
 * either a data and value information block followed by a 16-bit integer, or just the two raw
 * bytes.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus.Exception;

namespace Taldetec.Api.Mbus.ValuesDateTime
{
    public abstract class MbusValueDateG : MbusValueDateTimeBase
    {
        /// <summary>
        /// Stored years are seven-bit offsets from 2000.
        /// </summary>
        private const int YEAR_OFFSET = 2000;

        #region Data members

        private uint _dataValue;

        #endregion

        #region MbusValue properties

        public override string MeasureUnit => string.Empty;

        public override string MeasureUnitLong => "Date";

        public override MbusValue.EValueType ValueType => MbusValue.EValueType.Integer;

        public override object DataValue => _dataValue;

        public override bool IsDataContainer => false;

        public override bool Valid
        {
            get
            {
                bool valid = true;
                bool baseValid = base.Valid;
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

        /// <summary>
        /// To be used when writting when writing the last month or the future data
        /// </summary>
        public bool WriteAsFutureValue { get; set; }

        #region Constructor and DateTimeValue

        /// <summary>
        /// Casting through ushort keeps the bit pattern, so -1 becomes 0xFFFF, which decodes as an
        /// empty date.
        /// </summary>
        protected MbusValueDateG(int sizeInBytes_, short dataValue_)
            : base(sizeInBytes_)
        {
            _dataValue = (ushort)dataValue_;

            ValueDateTime = DataValue2ValueDateTime();
        }

        protected MbusValueDateG(int sizeInBytes_, ushort dataValue_)
            : base(sizeInBytes_)
        {
            _dataValue = dataValue_;

            ValueDateTime = DataValue2ValueDateTime();
        }

        protected MbusValueDateG(TaldetecDateTime dateTimeValue_)
            : base(dateTimeValue_)
        {
            _dataValue = ValueDateTime2DataValue();
        }

        #endregion

        #region Private members

        private TaldetecDateTime DataValue2ValueDateTime()
        {
            TaldetecDateTime dt;
            uint dv = _dataValue;

            // All ones in the low 16 bits mean an empty date, and zero means the special value
            // dated 1/1/1; encoding produces the same two patterns from PartsIncluded.
            if ((dv & 0x0000FFFF) == 0x0000FFFF)
            {
                dt = TaldetecDateTime.GetEmpty();
            }
            else if (dv == 0x00000000)
            {
                dt = new TaldetecDateTime(1, 1, 1);
                dt.SetSpecialValue();
            }
            else
            {
                // Day is bits 0-4 and month bits 8-11; the year takes bits 12-15 as its high four
                // bits and bits 5-7 as its low three, so 0x330F gives day 15, month 3, year 24,
                // that is 2024-03-15.
                int day = (int)dv & 0x1F;
                int month = ((int)dv & 0xF00) >> 8;
                int year = (((int)dv & 0xF000) >> 9) | (((int)dv & 0xE0) >> 5);
                year += YEAR_OFFSET;
                dt = new TaldetecDateTime(year, month, day);
            }

            return dt;
        }

        private uint ValueDateTime2DataValue()
        {
            TaldetecDateTime dt = ValueDateTime;
            if (dt == null)
            {
                return 0;
            }

            int day;
            int month;
            int year;

            // With interval flags set, DayFirst zeroes the day, DayLast puts 0x0F in the month and
            // MonthLast puts 0x7F in the year, overriding the calendar fields.
            if (dt.DateIntervals == TaldetecDateTime.EDateIntervals.NoInterval)
            {
                day = dt.Day;
                month = dt.Month;
                year = dt.Year - YEAR_OFFSET;
            }
            else
            {
                int itvl = (int)dt.DateIntervals;
                day = dt.Day;
                month = dt.Month;
                year = dt.Year - YEAR_OFFSET;
                if ((itvl & (int)TaldetecDateTime.EDateIntervals.DayFirst) > 0)
                {
                    day = 0;
                }
                if ((itvl & (int)TaldetecDateTime.EDateIntervals.DayLast) > 0)
                {
                    month = 0x0F;
                }
                if ((itvl & (int)TaldetecDateTime.EDateIntervals.MonthLast) > 0)
                {
                    year = 0x7F;
                }
            }

            uint dv;
            // PartsIncluded also reports Empty when ValueDateTime is null or empty, so such dates
            // encode as 0xFFFF.
            switch (PartsIncluded)
            {
                case TaldetecDateTime.EPartsIncluded.Special:
                    dv = 0x00000000;
                    break;
                case TaldetecDateTime.EPartsIncluded.Empty:
                    dv = 0x0000FFFF;
                    break;
                default:
                    dv = 0x00000000;
                    // Packing mirrors decoding: 2024-03-15 has year offset 24, whose high bits 3
                    // land in bits 12-15 and low bits 0 in bits 5-7, giving 0x330F; the year is
                    // masked to seven bits.
                    dv |= (uint)((year & 0x78) >> 3);
                    dv <<= 4;
                    dv |= (uint)(month & 0xF);
                    dv <<= 3;
                    dv |= (uint)(year & 0x7);
                    dv <<= 5;
                    dv |= (uint)(day & 0x1f);
                    break;
            }

            return dv;
        }
        #endregion

        #region MbusValue

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException(nameof(streamWriter_));
            }

            long sp = streamWriter_.Position;
            if (WriteDifVif)
            {
                MbusDataInformationBlock.EFunctionField plainFuncField = GetBaseFuncField();
                var dib = new MbusDataInformationBlock(EDataFieldType.Integer16, plainFuncField, StorageNumber);

                // The value information block starts with primary code 0x6C and gets 0x7E appended
                // when WriteAsFutureValue is set.
                var vib = new MbusValueInformationBlock(MbusValueInformationField.EVifType.Primary, 0x6C);
                if (WriteAsFutureValue)
                {
                    vib.Add(0x7E);
                }

                var mrd = new MbusRawDataW(EDataFieldType.Integer16, MbusValue.EValueType.Integer) {Value = DataValue};
                dib.Write(streamWriter_);
                vib.Write(streamWriter_);
                long psp = streamWriter_.Position;
                mrd.Write(streamWriter_);
                long pep = streamWriter_.Position;
                // SizeInBytes counts only the data bytes, not the blocks before them, while the
                // return value covers everything written.
                SizeInBytes = (byte) (pep - psp);
            }
            else
            {
                long psp = streamWriter_.Position;
                // Low byte first; only the low 16 bits of _dataValue are written.
                streamWriter_.Write((byte) (_dataValue & 0xFF));
                streamWriter_.Write((byte) ((_dataValue >> 8) & 0xFF));
                long pep = streamWriter_.Position;
                SizeInBytes = (byte) (pep - psp);
            }

            return streamWriter_.Position - sp;
        }

        /// <summary>
        /// A date input, including null, which becomes the empty date and so encodes as 0xFFFF, is
        /// stored and re-encoded; otherwise a numeric input is decoded and handed to the base
        /// LoadFrom, which stores the resulting date.
        /// </summary>
        public override void LoadFrom(object data_)
        {
            bool result = SetValueDateTime(data_);
            if (result)
            {
                _dataValue = ValueDateTime2DataValue();
            }
            else
            {
                uint value;
                if (data_.ToUInt32(out value, true))
                {
                    _dataValue = value;
                    TaldetecDateTime dateTime = DataValue2ValueDateTime();
                    base.LoadFrom(dateTime);
                }
                else
                {
                    // Inputs that are neither dates nor numbers leave the empty date stored and
                    // the value invalid, while _dataValue keeps its previous raw value.
                    base.LoadFrom(null);
                    SetValid(false);
                }
            }
        }
        #endregion
    }
}
