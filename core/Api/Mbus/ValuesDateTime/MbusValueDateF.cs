/*
 * Decodes a packed 32-bit date-and-time field into ValueDateTime when the object is built, and
 * nothing changes the raw value afterwards. The byte-array constructor takes up to four bytes at
 * the end of the array as the little-endian date-and-time and up to three bytes before them as
 * seconds. It then sets SizeInBytes to the number of bytes it consumed. Valid also requires a
 * decoded date that reports itself valid.
 */
using System;
using Taldetec.Api.Data;

namespace Taldetec.Api.Mbus.ValuesDateTime
{
    public abstract class MbusValueDateF : MbusValueDateTimeBase
    {
        private readonly uint _dataValue;

        protected MbusValueDateF()
            : this(4, 0u)
        {
        }

        protected MbusValueDateF(int sizeInBytes_, int dataValue_)
            : this(sizeInBytes_, (uint)dataValue_)
        {
        }

        protected MbusValueDateF(int sizeInBytes_, uint dataValue_)
            : base(sizeInBytes_)
        {
            _dataValue = dataValue_;
            DataValue2DateTimeValue(0, 0);
        }

        /// <summary>
        /// Chains to the integer constructor with zero, which decodes once, and then decodes again
        /// from the bytes; dataBytes_ must not be null, because its length is read.
        /// </summary>
        protected MbusValueDateF(int sizeInBytes_, byte[] dataBytes_)
            : this(sizeInBytes_, 0u)
        {
            uint dtv = 0;
            sizeInBytes_ = Math.Min(sizeInBytes_, dataBytes_.Length);

            // With sizeInBytes_ 6 and six bytes, indices 5 down to 2 form the value with byte 5
            // most significant, and indexEn is 2, so SizeInBytes becomes 4 here.
            int indexSt = sizeInBytes_ - 1;
            int indexEn = Math.Max(sizeInBytes_ - 4, 0);
            for (int i = indexSt; i >= indexEn; i--)
            {
                dtv <<= 8;
                dtv += dataBytes_[i];
            }
            SizeInBytes = sizeInBytes_ - indexEn;

            _dataValue = dtv;

            #region Data for seconds and milliseconds

            // Bytes preceding the date/time hold the seconds.
            // A value above 128 carries an additional half second.

            int second1G = 0;
            int milliseconds = 0;

            if (indexEn > 0)
            {
                // Continuing the six-byte example, indices 1 and 0 are read as seconds with byte 1
                // high, and SizeInBytes grows to 6.
                indexSt = indexEn - 1;
                indexEn = Math.Max(indexSt - 2, 0);
                for (int i = indexSt; i >= indexEn; i--)
                {
                    second1G <<= 8;
                    second1G += dataBytes_[i];
                }
                // A seconds value of 137 becomes 9 seconds and 500 milliseconds.
                if (second1G > 128)
                {
                    second1G -= 128;
                    milliseconds = 500;
                }
                SizeInBytes += indexSt - indexEn + 1;
            }

            #endregion

            DataValue2DateTimeValue(second1G, milliseconds);
        }

        /// <summary>
        /// Bits 0-5 give the minute, 8-12 the hour, 13-14 the century, 16-20 the day and 24-27 the
        /// month; the 7-bit year takes bits 28-31 as its high four bits and bits 21-23 as its low
        /// three.
        /// </summary>
        private void DataValue2DateTimeValue(int second_, int millisecond_)
        {
            // see 8.4.8 Table24
            int min     = (int)_dataValue & 0x3F;
            int hour    = ((int)_dataValue & 0x1F00) >> 8;
            int century = ((int)_dataValue & 0x6000) >> 13;
            int day     = ((int)_dataValue & 0x1F0000) >> 16;
            int month   = ((int)_dataValue & 0x0F000000) >> 24;
            uint yeart = (_dataValue & 0xF0000000) >> 25;
            yeart |= (_dataValue & 0xE00000) >> 21;
            int tyear;
            // Years 0 to 99 become 1900 + 100 × century + year, with century 0 treated as 1, so
            // year 24 with century 0 gives 2024; 127 is kept as the literal year 127, and 100 to
            // 126 throw MbusDateValueOutsideRange out of the constructor.
            if (yeart <= 99)
            {
                if (century == 0)
                {
                    century = 1;
                }
                tyear = 1900 + ((100 * century) + (int)yeart);
            }
            else if (yeart == 127)
            {
                tyear = 127;
            }
            else
            {
                throw new Taldetec.Api.Mbus.Exception.MbusDateValueOutsideRange();
            }

            // year, month, day, hour, minute, second, millisecond
            ValueDateTime = new TaldetecDateTime(tyear, month, day, hour, min, second_, millisecond_);
            SetValid(true);
        }

        #region MbusValue

        public override long Write(MbusStreamWriter streamWriter_)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region MbusValue members

        public override string MeasureUnit => string.Empty;

        public override string MeasureUnitLong => "Date";

        public override MbusValue.EValueType ValueType => MbusValue.EValueType.Integer;

        public override object DataValue
        {
            get { return _dataValue; }
            // Assignments through this setter are discarded.
            protected set { }
        }

        public override bool IsDataContainer => false;

        public override bool Valid
        {
            get
            {
                var valid = base.Valid;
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
