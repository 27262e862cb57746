using System;
using System.Text;
using System.Globalization;
using System.Runtime.InteropServices;
using Taldetec.Api.Core;
using Taldetec.Api.Exception;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Logging;

namespace Taldetec.Api.Data
{
    using System.Text.RegularExpressions;
    using Extensions;

    public static class Convertor
    {
        private static readonly ILogger _log;

        public const sbyte SBYTE_BCD_ERROR = 127;
        public const byte BYTE_BCD_ERROR = 255;
        public const Int16 INT16_BCD_ERROR = 32767;
        public const UInt16 UINT16_BCD_ERROR = 65535;
        public const Int32 INT32_BCD_ERROR = 2147483647;
        public const UInt32 UINT32_BCD_ERROR = 4294967295u;
        public const Int64 INT64_BCD_ERROR = 9223372036854775807L;
        public const UInt64 UINT64_BCD_ERROR = 18446744073709551615UL;

        //0x7F is reserved as an error indicator.
        //Negative values are represented by setting the highest bit of
        //the highest representable digit to 1, which is why the highest bitmask in byte is 0xF0
        //and in 16 bit it's 0xF000
        #region bit masks
        const byte SIGN_MASKBCD02 = 0xF0;
        const UInt16 SIGN_MASKBCD04 = 0xF000;
        const UInt32 SIGN_MASKBCD08 = 0xF0000000;
        const UInt64 SIGN_MASKBCD12 = 0xF00000000000;
        #endregion bit masks
        private static NumberFormatInfo _numericFormatProvider;
        private static DateTimeFormatInfo _dateTimeFormatProvider;
        private const char TIME_DELIMITER = ':';
        private const char DATE_DELIMITER = '-';
        private const char SPECIAL_DELIMITER = '$';
        private const string DATE_FORMAT = "yyyy-MM-dd";
        private const string TIME_FORMAT = "HH:mm";
        private const string TIME_FORMAT_FULL = "HH:mm:ss";

        static Convertor()
        {
            _log = LoggerFactory.Inst.GetLogger(typeof(Convertor));
            _numericFormatProvider = new NumberFormatInfo();
            _numericFormatProvider.NumberDecimalSeparator = ".";
            // Sets the default digit count used by "N" formatting only. The plain Convert.ToString
            // calls in this class use round-trip-style general formatting.
            _numericFormatProvider.NumberDecimalDigits = 16;
            _numericFormatProvider.NumberGroupSeparator = " ";
            // A single group size of 0 disables grouping, so formatted numbers never contain the
            // space separator. That keeps '@'-joined values parseable.
            _numericFormatProvider.NumberGroupSizes = new int[1];

            _dateTimeFormatProvider = new DateTimeFormatInfo();
            _dateTimeFormatProvider.DateSeparator = new string(DATE_DELIMITER, 1);
            _dateTimeFormatProvider.TimeSeparator = new string(TIME_DELIMITER, 1);
            _dateTimeFormatProvider.ShortTimePattern = TIME_FORMAT;
            _dateTimeFormatProvider.ShortDatePattern = DATE_FORMAT;
            _dateTimeFormatProvider.FirstDayOfWeek = DayOfWeek.Monday;
        }

        #region convertert BCD-"num" to Int
        #region Bcd2 to Int
        /// <summary>
        /// Convert two digit BCD to byte
        /// </summary>
        /// <param name="bcd2_">BCD</param>
        /// <param name="result_">1-byte integer</param>
        /// <returns>true: converted successfully, false: some error occured</returns>
        public static bool Bcd2ToByte(byte bcd2_, ref byte result_)
        {
            // 0xFF is the error marker. It is rejected before digit checking, so it is never read
            // as a value.
            if (bcd2_ != BYTE_BCD_ERROR)
            {
                byte num1 = (byte)((bcd2_ & 0x0F) >> 0);
                byte num2 = (byte)((bcd2_ & 0xF0) >> 4);
                if (num1 < 10 && num2 < 10)
                {
                    result_ = (byte)(num2 * 10 + num1);
                    return (result_ <= 99) ? true : false;
                }
                else _log.ErrorFormat("Illegal BCD value 0x{0:X02}, allowed 0..9", bcd2_);
            }
            result_ = BYTE_BCD_ERROR;
            return false;
        }

        /// <summary>
        /// Convert two digit BCD to signed byte
        /// </summary>
        /// <param name="bcd2_">BCD</param>
        /// <returns>sbyte number on success, SBYTE_BCD_ERROR on error</returns>
        public static sbyte Bcd2ToSByte(byte bcd2_)
        {
            if (bcd2_ == BYTE_BCD_ERROR)
                return SBYTE_BCD_ERROR;

            bool bNegative = false;
            // Only an 0xF high nibble marks a negative value, so signed two-digit BCD holds -9..-1
            // in the low digit. Example: 0xF5 gives -5.
            if ((bcd2_ & 0xF0) == SIGN_MASKBCD02)
            {
                bNegative = true;
                // bNegative is set, unset the highest bit
                bcd2_ &= 0xF0 ^ 0xFF;
            }

            sbyte result = SBYTE_BCD_ERROR;
            byte nResult = 0;
            if (Bcd2ToByte(bcd2_, ref nResult))
            {
                result = (sbyte)nResult;
                if (bNegative)
                {
                    // check if number agrees with 1 digit negative number:
                    // -9..-1
                    if (result <= 9)
                    {
                        result = (sbyte)-result;
                    }
                    else
                    {
                        result = SBYTE_BCD_ERROR;
                        _log.ErrorFormat("Illegal signed BCD value 0x{0:X02}, allowed 0..9, highest Bit set for negative value", bcd2_);
                    }
                }
            }
            return result;
        }
        #endregion Bcd2 to Int

        #region Int to Bcd2
        /// <summary>
        /// Convert signed(-9..9) or unsigned(0..99) byte to BCD2
        /// </summary>
        /// <param name="data_">-9..99 signed integer</param>
        /// <param name="checkSign_">
        /// if set 
        /// Function will produce negative BCD2. 
        /// After that, user should check signed number with Bcd2ToSByte(see above).
        /// If not set(default)
        /// Function will produce positive BCD2,
        /// data_ value should fit in 7 bit
        /// 0..99.
        /// </param>
        /// <returns>BCD2 on success, BYTE_BCD_ERROR on error</returns>
        public static byte SByteToBcd2(sbyte data_, bool checkSign_ = false)
        {
            byte num = BYTE_BCD_ERROR;
            // Without checkSign_ the sign bit is dropped. Example: -1 (0xFF) becomes 127, which is
            // outside 0..99 and so returns the error byte.
            sbyte d = (sbyte)(data_ & 0x7F);
            bool bNegative = false;
            if (checkSign_)
            {
                d = data_;
                bNegative = d < 0;
            }
            // With checkSign_ the range is -9..99. Positive values need two digits, negatives get
            // 0xF in the high nibble. Example: -5 gives 0xF5.
            if (d >= -9 && d <= 99)
            {
                int num2 = Math.Abs(d) % 10;
                int num3 = Math.Abs(d) / 10;
                num = (byte)((num3 << 4) | num2);
                if (bNegative)
                {
                    num |= SIGN_MASKBCD02;
                }
            }

            return num;
        }
        #endregion Int to Bcd2

        #region Bcd4 and 16 bit Integer
        /// <summary>
        /// Convert four digit BCD to 16 bit Int
        /// </summary>
        /// <param name="bcd4_">two-byte BCD</param>
        /// <returns>
        /// signed number on success
        /// INT16_BCD_ERROR on bad data
        /// </returns>
        public static short Bcd4ToInt16(UInt16 bcd4_)
        {
            short result = INT16_BCD_ERROR;
            // An 0xF high nibble marks a negative value (-999..-1), as Int16ToBcd4 writes it with
            // checkSign_. Example: 0xF123 gives -123.
            bool bNegative = (bcd4_ & SIGN_MASKBCD04) == SIGN_MASKBCD04;

            byte nHigh = (byte)((bcd4_ & (bNegative ? 0x0F00 : 0xFF00)) >> 8);
            byte nLow = (byte)((bcd4_ & 0x00FF));

            byte nHighNum = 0;
            byte nLowNum = 0;
            if (Bcd2ToByte(nHigh, ref nHighNum) && Bcd2ToByte(nLow, ref nLowNum))
            {
                // Each byte is decoded as unsigned 0..99, the sign nibble cleared before.
                result = (short)((bNegative ? -1 : 1) * (nHighNum * 100 + nLowNum));
            }

            return result;
        }

        /// <summary>
        /// Convert 16 bit Int to Bcd4
        /// </summary>
        /// <param name="data_">16 digit int. If positive, only 14 bit must be set(0..9999)</param>
        /// <param name="checkSign_">
        /// if set 
        /// Function will produce negative BCD2. 
        /// After that, user should check signed number
        /// with Bcd4ToInt16(see above).
        /// If not set(default)
        /// Function will produce positive BCD2,
        /// data_ value should fit in 14 bit
        /// 0..9999.
        /// </param>
        /// <returns>UINT16_BCD_ERROR of bad data</returns>
        public static UInt16 Int16ToBcd4(Int16 data_, bool checkSign_ = false)
        {
            UInt16 result = UINT16_BCD_ERROR;
            Int16 d = (Int16)(data_ & 0x7FFF);
            bool bNegative = false;
            if (checkSign_)
            {
                d = data_;
                bNegative = d < 0;
            }
            // The range is checked on data_, and with checkSign_ off a negative input is rejected.
            if ((checkSign_ || data_ >= 0) && data_ >= -999 && data_ <= 9999)
            {
                // first convert low part
                byte nLow = Convertor.SByteToBcd2((sbyte)(Math.Abs(d) % 100), checkSign_);
                // convert high part
                byte nHigh = Convertor.SByteToBcd2((sbyte)(Math.Abs(d) / 100), checkSign_);
                result = (ushort)((nHigh << 8) | nLow);
                if (bNegative)
                {
                    result |= SIGN_MASKBCD04;
                }
            }
            else
            {
                _log.DebugFormat("{0} is not bcd4", data_);

            }
            return result;
        } 
        #endregion Bcd4 and 16 bit Integer

        #region Bcd8 and 32 bit Integer
        /// <summary>
        /// Convert 8 digit BCD to 32 bit Int
        /// </summary>
        /// <param name="bcd8_">4 bytes of BCD</param>
        /// <returns>
        /// signed Int on success
        /// INT32_BCD_ERROR on bad data
        /// </returns>
        public static int Bcd8ToInt32(UInt32 bcd8_)
        {
            int result = INT32_BCD_ERROR;

            // An 0xF high nibble marks a negative value, as Int32ToBcd8 writes it with checkSign_.
            bool bNegative = (bcd8_ & SIGN_MASKBCD08) == SIGN_MASKBCD08;

            // separate 4 bytes into two 16 bit numbers
            ushort nbcd4High = (ushort)((bcd8_ & (bNegative ? 0x0FFF0000 : 0xFFFF0000)) >> 16);
            ushort nbcd4Low = (ushort)((bcd8_ & 0x0000FFFF));

            Int16 nHigh = Convertor.Bcd4ToInt16(nbcd4High);
            Int16 nLow = Convertor.Bcd4ToInt16(nbcd4Low);

            //result can be negative, 0x7FFFFFFF is used only
            // as an error indicator to not mess up the sign bits
            if (nHigh != INT16_BCD_ERROR && nLow != INT16_BCD_ERROR)
            {
                // The halves are decoded without the sign nibble, so the result is -9999999..99999999
                // or the error value.
                result = (bNegative ? -1 : 1) * (nHigh * 10000 + nLow);
            }

            return result;

        }

        /// <summary>
        /// Convert 32 bit Int to Bcd8
        /// </summary>
        /// <param name="data_">32 bit signed/unsigned Int</param>
        /// <param name="checkSign_"></param>
        /// <returns>UINT32_BCD_ERROR of bad data</returns>
        public static UInt32 Int32ToBcd8(Int32 data_, bool checkSign_ = false)
        {
            UInt32 result = UINT32_BCD_ERROR;
            Int32 d = (Int32)(data_ & 0x7FFFFFFF);
            bool bNegative = false;
            if (checkSign_)
            {
                d = data_;
                bNegative = d < 0;
            }
            if ((checkSign_ || data_ >= 0) && data_ >= -9999999 && data_ <= 99999999)
            {
                int nPositive = Math.Abs(d);
                Int32 nLow = nPositive % 10000;
                Int32 nHigh = nPositive / 10000;
                UInt16 nbcd4Low = Convertor.Int16ToBcd4((short)nLow, checkSign_);
                UInt16 nbcd4High = Convertor.Int16ToBcd4((short)nHigh, checkSign_);
                result = (uint)(nbcd4High << 16 | nbcd4Low);
                if (bNegative)
                {
                    result |= SIGN_MASKBCD08;
                }
            }
            return result;
        } 
        #endregion Bcd8 and 32 bit Integer

        #region Bcd12 and 64 bit Integer
        /// <summary>
        /// Convert 12 digit BCD to 64 bit Int(long)
        /// </summary>
        /// <param name="bcd12_">64 bit number</param>
        /// <returns>INT64_BCD_ERROR on bad data</returns>
        public static Int64 Bcd12ToInt64(UInt64 bcd12_)
        {
            Int64 result = INT64_BCD_ERROR;

            // An 0xF nibble above the 12 digits marks a negative value, as Int64ToBcd12 writes it
            // with checkSign_.
            bool bNegative = (bcd12_ & SIGN_MASKBCD12) == SIGN_MASKBCD12;

            // separate 8 bytes into two 32 bit numbers
            uint nbcd8High = (uint)((bcd12_ & (bNegative ? 0xFFFF0FFF00000000 : 0xFFFFFFFF00000000)) >> 32);
            uint nbcd8Low = (uint)((bcd12_ & 0x00000000FFFFFFFF));

            Int32 nHigh = Bcd8ToInt32(nbcd8High);
            Int32 nLow = Bcd8ToInt32(nbcd8Low);

            //result can be negative, INT64_BCD_ERROR is used only
            // as an error indicator to not mess up the sign bits
            if (nHigh != INT32_BCD_ERROR && nLow != INT32_BCD_ERROR)
            {
                // The cast to Int64 comes before the multiply, so high*10^8 cannot overflow Int32.
                result = (Int64)nHigh * 100000000;
                result += nLow;
                result *= bNegative ? -1 : 1;
            }

            return result;
        }

        /// <summary>
        /// Convert 64 bit Int to Bcd12
        /// </summary>
        /// <param name="data_">64 bit number</param>
        /// <param name="checkSign_"></param>
        /// <returns>UINT64_BCD_ERROR of bad data</returns>
        public static UInt64 Int64ToBcd12(Int64 data_, bool checkSign_ = false)
        {
            UInt64 result = UINT64_BCD_ERROR;
            // Only the low 47 bits are kept when checkSign_ is off, so a negative input loses its
            // sign and grows large.
            Int64 d = (Int64)(data_ & 0x7FFFFFFFFFFF);
            bool bNegative = false;
            if (checkSign_)
            {
                d = data_;
                bNegative = d < 0;
            }
            if ((checkSign_ || data_ >= 0) && data_ >= -99999999999 && data_ <= 999999999999)
            {
                UInt32 nbcd8Low = Convertor.Int32ToBcd8((int)(Math.Abs(d) % 100000000), checkSign_);
                UInt32 nbcd8High = Convertor.Int32ToBcd8((int)(Math.Abs(d) / 100000000), checkSign_);
                result = (ulong)nbcd8High << 32 | (ulong)nbcd8Low;
                if (bNegative)
                {
                    result |= SIGN_MASKBCD12;
                }
            }
            return result;
        } 
        #endregion Bcd12 and 64 bit Integer

        /// <summary>
        /// Convert BCD byte array to 64bit signed integer
        /// </summary>
        /// <param name="bcd2Arr_">BCD byte array, from low BCD to high BCD</param>
        /// <param name="checkSign_">check sign&10's complement</param>
        /// <returns>64bit int</returns>
        public static long BcdToInt64(byte[] bcd2Arr_, bool checkSign_ = false)
        {
            int maxLength = 12;
            maxLength = maxLength >> 1;
            bool bNegative = false;

            if (bcd2Arr_ == null)
            {
                throw new ArgumentNullException("bcd2Arr_");
            }

            // Get max number of value   
            int length = Math.Min(bcd2Arr_.Length, maxLength);

            if(bcd2Arr_.Length == 0)
            {
                throw new TaldetecBcdSizeTooSmallException();
            }

            byte msb = (byte)(length - 1);
            byte msbValue = bcd2Arr_[msb];

            if (checkSign_)
            {
                // Check sign value in MSB(Most Significant Byte) 
                if ((bcd2Arr_[msb] & 0xF0) == 0xF0)
                {
                    bNegative = true;
                    // The caller's array is changed while digits are read, then restored after the
                    // loop. The array must not be shared with another thread during the call.
                    bcd2Arr_[msb] = (byte)(bcd2Arr_[msb] & 0x0F);
                }
            }

            Int64 result = 0L;

            // Bytes run from least to most significant, so the loop walks from the top index down.
            // Example: {0x34,0x12} gives 1234.
            for (int pos = length - 1; pos >= 0; pos--)
            {
                byte b = bcd2Arr_[pos];
                byte ui8Num = 0;
                if (!Bcd2ToByte(b, ref ui8Num))
                {
                    result = INT64_BCD_ERROR;
                    break;
                }

                result = (Int64)(result * 100) + (Int64)ui8Num;
            }

            if (bNegative && result != INT64_BCD_ERROR)
            {
                result = -result;
            }

            bcd2Arr_[msb] = msbValue;

            return result;
        }

        /// <summary>
        /// Get maxmumum BCD value by specified number of digits
        /// </summary>
        /// <param name="sizeInDigits_">digits to get</param>
        /// <returns>unsigned int number</returns>
        public static ulong GetMaxBcdValueEx(int sizeInDigits_)
        {
            if (sizeInDigits_ > 16)
            {
                return UINT64_BCD_ERROR;
            }
            else
            {
                Int64 val = 1;
                ulong result = 0;

                // The result is n nines. Example: 3 gives 999. Zero or negative digit counts
                // return 0.
                for (int i = 0; i < sizeInDigits_; i++)
                {
                    result += (UInt64)(9 * val);
                    val *= 10;
                }

                return result;
            }
        }

        /// <summary>
        /// Get maxmumum BCD value by specified number of digits
        /// </summary>
        /// <param name="sizeInDigits_">digits to get</param>
        /// <returns>unsigned int number</returns>
        public static uint GetMaxBcdValue(int sizeInDigits_)
        {
            if (sizeInDigits_ > 8)
            {
                return UINT32_BCD_ERROR;
            }
            else
            {
                ulong result = GetMaxBcdValueEx(sizeInDigits_);

                if (result == UINT64_BCD_ERROR)
                {
                    return UINT32_BCD_ERROR;
                }

                // Unreachable for digit counts up to 8, because 99999999 is below uint.MaxValue.
                // It remains only as a guard.
                if ((result > uint.MaxValue))
                {
                    return UINT32_BCD_ERROR;
                }

                return (uint)(result & 0xFFFFFFFF);
            }
        }
        #endregion convertert BCD-"num" to Int

        #region conversion helpers

        public static string RemoveSpaces(this string text_)
        {
            return text_.Replace(" ", String.Empty);
        }

        public static byte[] HexStringToBytes(this string text_)
        {
            string s = RemoveSpaces(text_);
            // An odd trailing hex character is dropped. Non-hex characters make byte.Parse throw.
            byte[] result = new byte[s.Length >> 1];
            int resultIndex = 0;
            int n = 0;
            string strHex = String.Empty;
            foreach (char c in s)
            {
                strHex += c.ToString();
                if (n % 2 == 1)
                {
                    result[resultIndex] = byte.Parse(strHex, NumberStyles.HexNumber);
                    resultIndex++;
                    strHex = String.Empty;
                }
                n++;
            }
            return result;
        }

        /// <summary>
        /// Loop through the whole buffer and produce hex string
        /// </summary>
        /// <param name="buffer_">buffer which gives characters</param>
        /// <param name="addSpaces_">if set, this method will insert a space between each character</param>
        /// <returns>hex representation of buffer: e.g: "AB 12 FF"</returns>
        public static string BytesToHexString(this byte[] buffer_, int length_, bool addSpaces_)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            foreach (byte b in buffer_)
            {
                sb.Append(b.ToString("X02"));
                ++i;
                // Stops after length_ bytes. A length_ of 0 or less still writes the first byte.
                if (i >= length_)
                    break;
                if (addSpaces_)
                    sb.Append(" ");
            }
            return sb.ToString();
        }

        private static void ThrowExceptionWrongManufacturerId(string manufacturerId_ = null)
        {
            string s = "ManufacturerId";
            if (!string.IsNullOrEmpty(manufacturerId_))
            {
                s = s + " ('" + manufacturerId_ + "')";
            }
            throw new ArgumentException(s);
        }

        /// <summary>
        /// Handy method to convert a string that contains three characters to 
        /// 2-byte Manufacturer ID. A string must comprise letters.
        /// </summary>
        /// <param name="manufacturer_">three charcter string</param>
        /// <returns>15bit short</returns>
        public static UInt16 ToManufacturerId(this string manufacturer_)
        {
            // ThrowExceptionWrongManufacturerId always throws, so the loop below never sees a null
            // or wrong-length string.
            if (string.IsNullOrEmpty(manufacturer_) || manufacturer_.Length != 3)
            {
                ThrowExceptionWrongManufacturerId(manufacturer_);
            }

            UInt16 result = 0;
            for (int i = 0; i < 3; i++)
            {
                char ch = manufacturer_[i];
                if (!char.IsLetter(ch))
                {
                    ThrowExceptionWrongManufacturerId(manufacturer_);
                }
                // Rejects letters below '@' before the 5-bit mapping, which would otherwise
                // underflow.
                if (ch < '@')
                {
                    ThrowExceptionWrongManufacturerId(manufacturer_);
                }
                // Letters above 'Z' in code can still pass IsLetter, but the & 0x7F and - 0x40
                // keep only five bits of ASCII letters. 'A' maps to 1 and 'Z' to 26, so the three
                // letters fill 15 bits. Example: "ABC" = (1<<10)|(2<<5)|3 = 0x0443.
                byte tmp = (byte)((char.ToUpperInvariant(ch) & 0x7F) - 0x40);
                result = (UInt16)((result << 5) + tmp);
            }

            return result;
        }

        /// <summary>
        /// Convert 16 bit flag value and return 3 character manufacturerId
        /// </summary>
        /// <param name="code_">16 bit value from pin file</param>
        /// <returns>3 charactr manufacturer id</returns>
        public static string ToManufacturerIdStr(Int16 code_)
        {
            return ToManufacturerIdStr((UInt16)code_);
        }

        /// <summary>
        /// Convert 16 bit flag value and return 3 character manufacturerId
        /// </summary>
        /// <param name="code_">16 bit value from pin file</param>
        /// <returns>3 charactr manufacturer id</returns>
        public static string ToManufacturerIdStr(UInt16 code_)
        {
            string result = String.Empty;
            // Bit 15 is ignored. A field value of 0 gives '@', which is not a letter or digit, so
            // zeroed fields throw instead of decoding.
            char first = (char)(((code_ >> 10) & 0x1F) + 0x40);
            char second = (char)(((code_ >> 5) & 0x1F) + 0x40);
            char third = (char)(((code_ >> 0) & 0x1F) + 0x40);

            // A field value of 27..31 maps to '[' .. '_', which fails this test and throws, so
            // only codes built from A..Z decode.
            if (char.IsLetterOrDigit(first)
                && char.IsLetterOrDigit(second)
                && char.IsLetterOrDigit(third))
            {
                result += char.ToUpperInvariant(first).ToString();
                result += char.ToUpperInvariant(second).ToString();
                result += char.ToUpperInvariant(third).ToString();
            }
            else
            {
                ThrowExceptionWrongManufacturerId(string.Format("0x{0:X02}={0}",code_));
            }

            return result;
        }

        /// <summary>
        /// Converts a first four characters of text_ to integer.
        /// Only the lowest 4 bits of each character are used
        /// </summary>
        /// <param name="text_">text to convert</param>
        /// <returns>,16 bit number</returns>
        public static Int32 To4Bytes(string text_)
        {
            Int32 result = 0;
            if (text_.Length >= 4)
            {
                // Only the low four bits of each character count. Example: "12AB" gives 0x12 then
                // 'A'%16=1 and 'B'%16=2, so the result is 0x1212. Letters and digits share
                // nibbles, so different texts can give the same code. Text shorter than four
                // characters gives 0, and null throws.
                result = (((Int32)text_[0] % 16) << 12)
                       + (((Int32)text_[1] % 16) << 8)
                       + (((Int32)text_[2] % 16) << 4)
                       + (((Int32)text_[3] % 16) << 0);
            }
            return result;
        }

        public static string To4Bytes(Int32 code_)
        {
            string result = "";

            // Nibbles 0..9 map to '0'..'9' and 10..15 map past '9' into 'A'..'F' (0x3A+0x10=0x4A
            // wraps to ':'→'J'?), so the output reads as hex only for digit nibbles. The loop does
            // not reverse To4Bytes(string) for letters.
            char ch0 = (char)(((code_ & 0xF000) >> 12) + '0');
            if (!char.IsDigit(ch0))
                ch0 = (char)((byte)ch0 + 0x10);
            result += ch0.ToString();

            char ch1 = (char)(((code_ & 0xF00) >> 8) + '0');
            if (!char.IsDigit(ch1))
                ch1 = (char)((byte)ch1 + 0x10);
            result += ch1.ToString();

            char ch2 = (char)(((code_ & 0xF0) >> 4) + '0');
            if (!char.IsDigit(ch2))
                ch2 = (char)((byte)ch2 + 0x10);
            result += ch2.ToString();

            char ch3 = (char)(((code_ & 0xF) >> 0) + '0');
            if (!char.IsDigit(ch3))
                ch3 = (char)((byte)ch3 + 0x10);
            result += ch3.ToString();

            return result;
        }

        public static UInt16 EncodeUser(string devName_)
        {
            if (devName_ == null)
                throw new ArgumentNullException("devName_");

            if (devName_.Length != 3)
            {
                string opstr = "The device name must comprise three characters.";
                opstr = MultiLangBase<ml>.ml_string(65, opstr);
                throw new System.Exception(opstr);
            }
            byte[] availableChars = { 0x20, 0x2E, 0x40, 0x5F, 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39,
                                        0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49, 0x4A, 0x4B, 0x4C, 0x4D, 0x4E,
                                        0x4F, 0x50, 0x51, 0x52, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59, 0x5A};
            int result = 0;
            for (int i = 2; i >= 0; i--)
            {
                // The lookup compares raw bytes, so lowercase letters and anything outside the
                // table are rejected. The table must match DecodeUser's table exactly.
                int ch = Array.IndexOf(availableChars, (byte)devName_[i]);
                if (ch == -1)
                {
                    string opstr = "The character entered is invalid.";
                    opstr = MultiLangBase<ml>.ml_string(80, opstr);
                    throw new System.Exception(opstr);
                }
                // Characters are taken from the last to the first, so the first character becomes
                // the lowest base-40 digit. The maximum is 39+39*40+39*1600 = 63999, which fits in
                // UInt16 and matches the 64000 limit in DecodeUser.
                result = result * 40 + ch;
            }
            return (UInt16)result;
        }

        public static string DecodeUser(UInt16 encodedUserPass_)
        {
            byte[] availableChars = { 0x20, 0x2E, 0x40, 0x5F, 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39,
                                        0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49, 0x4A, 0x4B, 0x4C, 0x4D, 0x4E,
                                        0x4F, 0x50, 0x51, 0x52, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59, 0x5A};
            string result = String.Empty;
            // Values at or above 40^3 = 64000 cannot come from EncodeUser. Without this check the
            // third index could reach 40 and throw IndexOutOfRange.
            if (encodedUserPass_ >= 64000)
            {
                throw new ArgumentOutOfRangeException("encodedUserPass_", "Integer for user code must not exceed 64,000. ");
            }

            // Decoding takes the lowest base-40 digit first, which restores the original character
            // order written by EncodeUser.
            result += ((char)(availableChars[encodedUserPass_ % 40])).ToString();
            encodedUserPass_ /= 40;
            result += ((char)(availableChars[encodedUserPass_ % 40])).ToString();
            encodedUserPass_ /= 40;
            result += ((char)(availableChars[encodedUserPass_ % 40])).ToString();

            return result;
        }

        /// <summary>
        /// Encrypts a hexed(5 digit) password to 2-bytes hex value.
        /// </summary>
        /// <param name="password_">2 byte user password</param>
        /// <param name="accNo_">0...15</param>
        /// <param name="devId_">2 byte device id</param>
        /// <returns>2 byte encrypted password</returns>
        public static UInt16 EncryptPass(UInt16 password_, Byte accNo_, int devId_)
        {
            // Access number 255 wraps to 0 here, the same as in GetDevicePassword.
            accNo_ = (byte)((1 + accNo_) & 0xFF);
            // The low byte of devId_ is combined with the password's low byte and the high byte
            // with its high byte, despite the local names. This gives the same bits as
            // GetDevicePassword with a hex-read device number.
            byte devIdHigh = (byte)(devId_ & 0xFF);
            devIdHigh ^= accNo_;
            devIdHigh ^= (byte)(password_ & 0xFF);
            byte devIdLow = (byte)((devId_ & 0xFF00) >> 8);
            // Masked to one byte because ~ on a byte produces a negative int.
            devIdLow ^= (byte)(~accNo_ & 0xFF);
            devIdLow ^= (byte)((password_ & 0xFF00) >> 8);
            return (UInt16)(devIdHigh | (devIdLow << 8));
        }

        /// <summary>
        /// Encrypts a 3 character user password
        /// to a hexed device password.
        /// </summary>
        /// <remarks>
        /// Consecutive calls to the function may produce
        /// different results since some parameters may
        /// change.
        /// </remarks>
        /// <param name="passwordFromUser_"> is a string containing 3 characters</param>
        /// <param name="accessNum_">is the access level: 0x00.. 0x0F</param>
        /// <param name="deviceNumber_">is the device number 0xFF.—.0xFFFF</param>
        /// <returns>hexed device password(first 2 bytes used)</returns>
        public static ushort GetDevicePassword2(string passwordFromUser_, byte accessNum_, int deviceNumber_)
        {
            ushort devPass = EncodeUser(passwordFromUser_);
            ushort result = (ushort)GetDevicePassword((int)devPass, accessNum_, deviceNumber_);
            return result;
        }

        /// <summary>
        /// Encrypts a 4 character alphanumeric user password
        /// to a hexed device password.
        /// </summary>
        /// <remarks>
        /// Consecutive calls to the function may produce
        /// different results since some parameters may
        /// change.
        /// </remarks>
        /// <param name="passwordFromUser_"> is a string containing 4 alpha numeric chars</param>
        /// <param name="accessNum_">is the access level: 0x00.. 0x0F</param>
        /// <param name="deviceNumber_">is the device number 0xFF.—.0xFFFF</param>
        /// <returns>hexed device password</returns>
        public static int GetDevicePassword(string passwordFromUser_, byte accessNum_, int deviceNumber_)
        {
            int devicePassword = To4Bytes(passwordFromUser_);
            return GetDevicePassword(devicePassword, accessNum_, deviceNumber_);
        }

        public static int GetDevicePassword(int devicePassword_, byte accessNum_, int deviceNumber_)
        {            
            deviceNumber_ %= 10000;
            // The decimal digits of the device number are read again as hex digits. Example: 1234
            // becomes 0x1234 = 4660. The modulo 10000 above keeps at most four digits, so the
            // value always fits in 16 bits.
            deviceNumber_ = int.Parse(deviceNumber_.ToString(CultureInfo.InvariantCulture), NumberStyles.HexNumber);
            int ldo = deviceNumber_ & 0xFFFF;
            // Access level 255 wraps to 0 here. Convert.ToByte never throws because the modulo
            // keeps the sum in 0..255.
            int ab = Convert.ToByte((accessNum_ + 1) % 256);
            int iab = ~ab;
            // ~ab has every high bit set, so ciab is negative and the result can carry bits above
            // 16. GetDevicePassword2 truncates it to ushort, and the int overload returns it
            // unmasked.
            int ciab = (iab << 8);
            int dpw = devicePassword_;
            // XOR with the same device number and access level reverses it, so applying the
            // function twice with equal arguments returns the input password.
            int dpwencr = dpw ^ ldo ^ (ab + ciab);
            return dpwencr;
        }

        /// <summary>
        /// Converts a password to a 3 character PIN code.
        /// </summary>
        /// <param name="devicePassword_"> is a 2byte password</param>
        /// <returns>3 letter alpha numeric PIN</returns>
        public static string Password2Pin(UInt16 devicePassword_)
        {
            string pin = string.Empty;

            int n1 = EncodePinValue(devicePassword_);
            int n2 = EncodePinValue(n1);
            char c1 = EncodePinChar(devicePassword_);
            char c2 = EncodePinChar(n1);
            char c3 = EncodePinChar(n2);

            pin += c1.ToString();
            pin += c2.ToString();
            pin += c3.ToString();
            return pin;
        }

        private static int EncodePinValue(int number_)
        {
            // Equals number_/40 for non-negative input. Example: 1000 gives 25.
            return (number_ - (number_ % 40))/40;
        }

        private static char EncodePinChar(int number_)
        {
            // Only the base-40 digit mod 10 survives, so the PIN is always three decimal digits
            // and different passwords can share a PIN. Example: 1000 gives digit 0, and (0+6)%10 =
            // 6, which is '6'.
            return (char)(48 + ((number_ % 40) + 6) % 10);
        }

        /// <summary>
        /// Convert all bytes in the array to a struct.
        /// Array size should be multiple or equal of struct size.
        /// Caution: If array size more than the size of struct,
        /// additional bytes will be ignored.
        /// </summary>
        /// <typeparam name="T">struct type</typeparam>
        /// <param name="data_">array of bytes with the length of struct</param>
        /// <returns></returns>
        public static T CopyBytesToStruct<T>(this byte[] data_) where T : struct
        {
            Int32 nSize = Marshal.SizeOf(typeof(T));
            // получаем указатель на область памяти, которая в 
            // неуправляемой памяти
            IntPtr ptr = Marshal.AllocHGlobal(nSize);
            // Bytes past the struct size are ignored. A shorter array is zero-padded first, so
            // fields it does not cover read as zero.
            Int32 n = (Int32)Math.Min(nSize, data_.Length);
            
            if (data_.Length < nSize)
            {
                // Если входной массив содержит меньше байтов, чем
                // размер структуры, то выделяем массив структуры и
                // заполняем его нулями
                byte[] f = new byte[nSize];
                for (int i = 0; i < f.Length; i++)
                    f[i] = 0;
                
                for(int i=0; i<data_.Length; i++)
                    f[i] = data_[i];
                
                // копируем все байты из массива в неуправляемую память.
                Marshal.Copy(f, 0, ptr, f.Length);
            }
            else
            {
                // копируем все байты из массива в неуправляемую память.
                Marshal.Copy(data_, 0, ptr, n);
            }
            // преобразуем блок неуправляемой памяти в структуру
            T structure = (T)Marshal.PtrToStructure(ptr, typeof(T));
            
            // освобождаем память
            Marshal.FreeHGlobal(ptr);
            
            // возвращаем полученную структуру
            return structure;
        }

        /// <summary>
        /// Convert structure to an array of bytes
        /// </summary>
        /// <typeparam name="T">Type of structure</typeparam>
        /// <param name="dataStruct_">Structure to copy</param>
        /// <returns>array of bytes</returns>
        public static byte[] CopyStructToBytes<T>(T dataStruct_) where T : struct 
        {
            Int32 nSize = Marshal.SizeOf(typeof(T));
            byte[] ui8Buffer = new byte[nSize];
            IntPtr ptr = Marshal.AllocHGlobal(nSize);
            // fDeleteOld is false because the buffer is fresh uninitialised memory from AllocHGlobal.
            // This matters for structs with reference fields.
            Marshal.StructureToPtr(dataStruct_, ptr, false);
            Marshal.Copy(ptr, ui8Buffer, 0, nSize);
            Marshal.FreeHGlobal(ptr);
            return ui8Buffer;
        }

        /// <summary>
        /// Converts int value to string using vendor-specific culture
        /// </summary>
        /// <param name="value_">int value</param>
        /// <returns>string representation</returns>
        public static string ToExString(this Int32 value_)
        {
            return Convert.ToString(value_, _numericFormatProvider);
        }

        /// <summary>
        /// Converts int64 value to string using vendor-specific culture
        /// </summary>
        /// <param name="value_">int64 value</param>
        /// <returns>string representation</returns>
        public static string ToExString(this Int64 value_)
        {
            return Convert.ToString(value_, _numericFormatProvider);
        }

        /// <summary>
        /// Converts double to string using vendor-specific culture
        /// </summary>
        /// <param name="value_">double value</param>
        /// <returns>string representation</returns>
        public static string ToExString(this double value_)
        {
            return Convert.ToString(value_, _numericFormatProvider);
        }

        /// <summary>
        /// Converts long to string using vendor-specific culture
        /// </summary>
        /// <param name="value_">value</param>
        /// <param name="maxValue_">to save meter, only less significant part of maxValue is used</param>
        /// <returns></returns>
        public static string ToExString(this Int64 value_, UInt32 maxValue_)
        {
            string result = String.Empty;
            
            result += Convert.ToString(value_, _numericFormatProvider);
            // Written as "value @max". ToLong splits on '@', and the spaces it leaves are allowed
            // by the number parse.
            result += " @";

            result += Convert.ToString(maxValue_, _numericFormatProvider);
            
            return result;
        }

        /// <summary>
        /// Converts double to string vendor-specific culture
        /// </summary>
        /// <param name="value_">double value</param>
        /// <param name="maxValue_">to save meter, only less significant part of maxValue is used</param>
        /// <returns></returns>
        public static string ToExString(this double value_, int decimalPlaces_, Metric.EMetricPrefix metricPrefix_, int multiplierAdditional_, UInt32 maxValue_, DateTime dateTime_)
        {
            string result = ToExString(value_, decimalPlaces_, metricPrefix_, multiplierAdditional_, maxValue_);
            // '&' separates the reading from its timestamp. ToMeterValueMonth splits on it, so the
            // value part must never contain '&'.
            result += " &";
            result += ToExString(dateTime_, true, false);
            return result;
        }

        /// <summary>
        /// Converts double to string using vendor-specific culture
        /// </summary>
        /// <param name="value_">double value</param>
        /// <param name="maxValue_">max value with measurement units</param>
        /// <returns></returns>

        public static string ToExString(this double value_, int decimalPlaces_, Metric.EMetricPrefix metricPrefix_, int multiplierAdditional_, UInt32 maxValue_)
        {
            string result = String.Empty;

            result += Convert.ToString(value_, _numericFormatProvider);
            result += " @";

            result += Convert.ToString(decimalPlaces_, _numericFormatProvider);
            result += " @";

            result += Convert.ToString(maxValue_, _numericFormatProvider);
            result += " @";

            result += Convert.ToString((int)metricPrefix_, _numericFormatProvider);
            result += " @";

            result += Convert.ToString(multiplierAdditional_, _numericFormatProvider);
            
            return result;
        }

        /// <summary>
        /// Converts a DateTime value to string in vendor-defined culture
        /// </summary>
        /// <param name="value_">any DateTime value, default is DateTime.MinValue</param>
        /// <param name="convertDatePart_">if default, date part(yyyy-MM-dd) is converted</param>
        /// <param name="convertTimePart_">if false, time part(HH:mm:ss.fff) is not converted
        /// </param>
        /// <returns>date and/or time as string</returns>
        public static string ToExString(this DateTimeUnsafe value_, bool convertDatePart_, bool convertTimePart_)
        {
            if (value_ == null || !value_.IsValid || value_.IsEmpty)
                return string.Empty;

            string result = string.Empty;


            if (convertDatePart_ && value_.IsValidDate && !value_.IsEmptyDate)
            {
                result += value_.ToString(DATE_FORMAT, _dateTimeFormatProvider);
            }

            if (convertTimePart_ && value_.IsValidTime && !value_.IsEmptyTime)
            {
                string timePart = value_.ToString(TIME_FORMAT, _dateTimeFormatProvider);
                if (!String.IsNullOrEmpty(result) && !string.IsNullOrEmpty(timePart))
                    result += " ";
                result += timePart;
            }

            return result;
        }

        /// <summary>
        /// Converts a DateTime value to string in vendor-defined culture
        /// </summary>
        /// <param name="value_">any DateTime value, default is DateTime.MinValue</param>
        /// <param name="convertDatePart_">if default, date part(yyyy-MM-dd) is converted</param>
        /// <param name="convertTimePart_">if false, time part(HH:mm:ss.fff) is not converted
        /// </param>
        /// <returns>date and/or time as string</returns>
        public static string ToExString(this DateTime value_, bool convertDatePart_, bool convertTimePart_)
        {
            if (value_.IsMinValue() || value_.IsEmpty())
                return string.Empty;
            string result = string.Empty;

            if (convertDatePart_ && !value_.IsEmptyDate())
            {
                // The fixed provider and format give "yyyy-MM-dd" whatever the thread culture.
                result += value_.ToString(DATE_FORMAT, _dateTimeFormatProvider);
            }

            if (convertTimePart_ && !value_.IsEmptyTime())
            {
                // TIME_FORMAT has no seconds, so seconds and milliseconds are lost here despite
                // the doc comment.
                string timePart = value_.ToString(TIME_FORMAT, _dateTimeFormatProvider);
                if (!String.IsNullOrEmpty(result) && !string.IsNullOrEmpty(timePart))
                    result += " ";
                result += timePart;
            }
            return result;
        }

        /// <summary>
        /// Converts an TaldetecDateTime value to string in vendor-defined culture
        /// </summary>
        /// <param name="value_">TaldetecDateTime value</param>
        /// <param name="convertDatePart_">if default, date part(yyyy-MM-dd) is converted</param>
        /// <param name="convertTimePart_">if false, time part(HH:mm:ss.fff) is not converted
        /// </param>
        /// <returns>date and/or time as string</returns>
        public static string ToExString(this TaldetecDateTime value_, bool convertDatePart_, bool convertTimePart_)
        {
            if (value_ == null || !value_.Valid || value_.IsEmpty)
                return string.Empty;
            string result = string.Empty;

            DateTimeUnsafe dt = value_.ValueDateTime;

            if (convertDatePart_ && dt.IsValidDate && 
                (value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.DateOnly || 
                 value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.DateTime) 
                        && !value_.DateIntervals.HasFlag(TaldetecDateTime.EDateIntervals.AllDateIntervals))
            {
                result += dt.DateTime.ToExString(true, false);
            }

            if (convertTimePart_ && dt.IsValidTime  
                && (value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.TimeOnly 
                    || value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.DateTime) 
                        && !value_.DateIntervals.HasFlag(TaldetecDateTime.EDateIntervals.AllTimeIntervals))
            {
                string timePart = dt.ToExString(false, true);
                if (!String.IsNullOrEmpty(result) && !string.IsNullOrEmpty(timePart))
                    result += " ";
                result += timePart;
            }
            if(value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.SpecialValue)
            {
                // The special value is written as a lone '$'. ToMbusDateTime and ToDateTimeUnsafe
                // map it back to the empty value.
                result +=  SPECIAL_DELIMITER.ToString();
            }

            // Indicate intervals for Date and Time
            if (value_.DateIntervals != TaldetecDateTime.EDateIntervals.NoIntervals
                && (value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.DateOnly
                    || value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.TimeOnly
                    || value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.DateTime))
            {
                if (result.Length > 0)
                    result += " ";
                // Intervals are written after '@' as letters. ToMbusDateTime splits on '@' and
                // ToDateInverval reads the letters.
                result += "@";
                if (value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.DateOnly || value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.DateTime)
                {
                    if ((value_.DateIntervals & TaldetecDateTime.EDateIntervals.EveryYear) > 0)
                        result += "y";
                    if ((value_.DateIntervals & TaldetecDateTime.EDateIntervals.EveryMonth) > 0)
                        result += "m";
                    if ((value_.DateIntervals & TaldetecDateTime.EDateIntervals.EveryDay) > 0)
                        result += "d";
                }
                if (value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.TimeOnly || value_.PartsIncluded == TaldetecDateTime.EPartsIncluded.DateTime)
                {
                    if ((value_.DateIntervals & TaldetecDateTime.EDateIntervals.EveryHour) > 0)
                        result += "h";
                    if ((value_.DateIntervals & TaldetecDateTime.EDateIntervals.EveryMinute) > 0)
                        result += "t";
                    if ((value_.DateIntervals & TaldetecDateTime.EDateIntervals.EverySecond) > 0)
                        result += "s";
                }
            }
            return result;
        }

        /// <summary>
        /// Converts a TOD value to string in vendor-defined culture
        /// </summary>
        /// <param name="time_">TimeOfDay type value</param>
        /// <returns></returns>
        public static string ToExString(this TimeOfDay time_)
        {
            string result = string.Empty;
            if (time_ != null)
            {
                result = time_.ToString();
            }

            return result;
        }

        /// <summary>
        /// Converts a string to integer using vendor-specific culture
        /// </summary>
        /// <param name="sValue_">string value</param>
        /// <returns></returns>
        public static int ToInt(string sValue_)
        {
            return Convert.ToInt32(sValue_, _numericFormatProvider);
        }

        /// <summary>
        /// Converts a string to long using vendor-specific culture
        /// </summary>
        /// <param name="sValue_">string value</param>
        /// <param name="maxValue_">maxValue, used for meter rollover calculation</param>
        /// <returns>result - actual value, maxValue_ - maximum value</returns>

        public static long ToLong(string sValue_, out UInt32 maxValue_)
        {
            long result = 0;
            maxValue_ = 0;

            if (!string.IsNullOrEmpty(sValue_))
            {
                string[] parts = sValue_.Split(new char[] { '@' });
                if (parts.Length > 0)
                {
                    try
                    {
                        result = Convert.ToInt64(parts[0], _numericFormatProvider);
                        if (parts.Length > 1)
                        {
                            long ui64MaxValue = Convert.ToInt64(parts[1], _numericFormatProvider);
                            // A max above UInt32 range wraps silently. Any parse failure keeps the
                            // values already assigned, so result may be set while maxValue_ stays
                            // 0.
                            maxValue_ = (UInt32)ui64MaxValue;
                        }
                    }
                    catch
                    {
                        // Ignore
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Convert a string to MeterValueMonth object
        /// </summary>
        /// <param name="valueIn_">Input value(s)</param>
        /// <returns></returns>
        public static MeterValueMonth ToMeterValueMonth(this string valueIn_)
        {
            valueIn_ = (valueIn_ ?? String.Empty).Trim();
           
            if (String.IsNullOrEmpty(valueIn_))
            {
                return new MeterValueMonth();
            }
            else
            {
                string[] parts = valueIn_.Split(new char[] { '&' });
                MeterValue meterValue = ToMeterValue(parts[0]);
                bool valid = false;

                if (meterValue != null)
                {
                    valid = meterValue.Valid;
                }
                else
                {
                    meterValue = new MeterValue();
                    meterValue.Valid = false;
                }

                DateTime meterTime = TaldetecDateTime.NotDefinedDateTime;

                if (parts.Length >= 2)
                {
                    DateTimeUnsafe dtuTmp = ToDateTimeUnsafe(parts[1]);

                    if (dtuTmp != null && dtuTmp.IsValid)
                    {
                        meterTime = dtuTmp.DateTime;
                        // A valid timestamp keeps the value part's own Valid flag, so a value that
                        // failed to parse stays invalid.
                        valid = meterValue.Valid;
                    }
                    else
                    {
                        meterTime = TaldetecDateTime.NotDefinedDateTime;
                        valid = false;
                    }
                }
                else
                {
                    valid = false;
                }

                MeterValueMonth result = new MeterValueMonth(meterValue.Value, meterValue.DecimalPlaces, meterValue.MetricPrefix, meterValue.MaxValue, meterTime);

                // The flag can only be cleared here, never raised, so an invalid value stays
                // invalid.
                if (result.Valid && !valid)
                {
                    result.Valid = false;
                }

                return result;
            }
        }

        /// <summary>
        /// Convert a string to MeterValue object
        /// </summary>
        /// <param name="valueIn_">Input value(s)</param>
        /// <returns></returns>
        public static MeterValue ToMeterValue(this string valueIn_)
        {
            valueIn_ = (valueIn_ ?? String.Empty).Trim();

            if (String.IsNullOrEmpty(valueIn_))
            {
                return new MeterValue();
            }
            else
            {
                MeterValue result;
                int decimalPlaces = 0;
                uint maxValue = 0;
                Metric.EMetricPrefix metricPrefix = Metric.EMetricPrefix.None;
                int multiplierAdditional = 0;
                bool valid = false;
                double value = Int32.MinValue;

                if (Char.IsDigit(valueIn_[0]) || valueIn_[0] == '-')
                {
                    try
                    {
                        value = ToDouble(valueIn_, out decimalPlaces, out metricPrefix, out multiplierAdditional, out maxValue);
                        valid = true;
                    }
                    catch
                    {
                        valid = false;
                    }
                }
                
                result = new MeterValue(value, decimalPlaces, metricPrefix, maxValue);
                result.MultiplierAdditional = multiplierAdditional;
                if (result.Valid && !valid)
                {
                    result.Valid = false;
                }

                return result;
            }
        }

        /// <summary>
        /// Convert a string to double value using default numbericformatprovider
        /// </summary>
        /// <param name="value_">Input value</param>
        /// <returns></returns>
        public static double ToDouble(this string value_)
        {
            return ToDouble(value_, _numericFormatProvider);
        }

        /// <summary>
        /// Convert a string to double value using specific numbericformatprovider
        /// </summary>
        /// <param name="value_">Input value</param>
        /// <param name="numberFormatInfo_">Num format info</param>
        /// <returns></returns>
        public static double ToDouble(string value_, NumberFormatInfo numberFormatInfo_)
        {
            double result = 0;

            if (numberFormatInfo_ != null && !String.IsNullOrEmpty(value_))
            {
                result = Convert.ToDouble(value_, numberFormatInfo_);
            }

            return result;
        }

        /// <summary>
        /// Converts a string to double using vendor-specific culture
        /// </summary>
        /// <param name="sValue_">string value</param>
        /// <param name="decimalPlaces_">decimal places</param>
        /// <param name="maxValue_">maxValue, used for meter value rollover calculation</param>
        /// <returns></returns>

        public static double ToDouble(this string sValue_, out int decimalPlaces_, out Metric.EMetricPrefix metricPrefix_, out int multiplierAdditional_, out uint maxValue_)
        {
            // Int32.MinValue marks the no-parse result. Format errors in any part throw instead of
            // returning it.
            double result = Int32.MinValue;
            maxValue_ = 0;
            decimalPlaces_ = 0;
            metricPrefix_ = Metric.EMetricPrefix.None;
            multiplierAdditional_ = 0;

            if (!string.IsNullOrEmpty(sValue_) && (Char.IsDigit(sValue_[0]) || sValue_[0] == '-'))
            {
                string[] parts = sValue_.Split(new char[] { '@' });
                if (parts.Length > 0)
                {
                    result = Convert.ToDouble(parts[0], _numericFormatProvider);

                    if (parts.Length > 1)
                    {
                        int iDecimalPlaces = Convert.ToInt32(parts[1], _numericFormatProvider);
                        
                        decimalPlaces_ = iDecimalPlaces;
                    }
                    
                    if (parts.Length > 2)
                    {
                        long lui64MaxValue = Convert.ToInt64(parts[2], _numericFormatProvider);
                        
                        maxValue_ = (UInt32)lui64MaxValue;
                    }

                    if (parts.Length > 3)
                    {
                        int metricPrefix = Convert.ToInt32(parts[3], _numericFormatProvider);

                        // An unknown prefix number leaves None instead of casting an undefined
                        // enum value.
                        if (EnumExtensions.DoesEnumValueExist(metricPrefix, typeof(Metric.EMetricPrefix)))
                        {
                            metricPrefix_ = (Metric.EMetricPrefix)metricPrefix;
                        }
                    }
                    
                    if (parts.Length > 4)
                    {
                        int iMultiplierAdditional_ = Convert.ToInt32(parts[4], _numericFormatProvider);

                        multiplierAdditional_ = iMultiplierAdditional_;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Converts a string to DateTimeUnsafe value
        /// </summary>
        /// <param name="sValue_">string representation</param>
        /// <returns>DateTimeUnsafe value</returns>
        public static DateTimeUnsafe ToDateTimeUnsafe(this string sValue_)
        {
            sValue_ = (sValue_ ?? string.Empty).Trim();

            if (String.IsNullOrEmpty(sValue_) || sValue_.Equals(SPECIAL_DELIMITER + string.Empty,StringComparison.Ordinal))
                return DateTimeUnsafe.Empty;
            
            string[] regExpArr = new string[] { 
                        @"^(?<hour>\d{2})\s*:\s*(?<minute>\d{2})$",
                        @"^(?<hour>\d{2})\s*:\s*(?<minute>\d{2}):(?<second>\d{2})$",
                        @"^(?<hour>\d{2})\s*:\s*(?<minute>\d{2}):(?<second>\d{2})\.(?<millisecond>\d{3})$",
                        
                        @"^(?<year>\d{4})\s*[-_\/]\s*(?<month>\d{2})\s*[-_\/]\s*(?<day>\d{2})$",
                        @"^(?<year>\d{2})\s*[-_\/]\s*(?<month>\d{2})\s*[-_\/]\s*(?<day>\d{2})$",
                        @"^(?<year>\d{4})\s*[-_\/]\s*(?<month>\d{2})\s*[-_\/]\s*(?<day>\d{2})\s{1,}(?<hour>\d{2})\s*:\s*(?<minute>\d{2})$",
                        @"^(?<year>\d{4})\s*[-_\/]\s*(?<month>\d{2})\s*[-_\/]\s*(?<day>\d{2})\s{1,}(?<hour>\d{2})\s*:\s*(?<minute>\d{2}):(?<second>\d{2})$",
                        @"^(?<year>\d{4})\s*[-_\/]\s*(?<month>\d{2})\s*[-_\/]\s*(?<day>\d{2})\s{1,}(?<hour>\d{2})\s*:\s*(?<minute>\d{2}):(?<second>\d{2})\.(?<millisecond>\d{3})$",

                        @"^(?<year>\d{2})\s*[-_\/]\s*(?<month>\d{2})\s*[-_\/]\s*(?<day>\d{2})\s{1,}(?<hour>\d{2})\s*:\s*(?<minute>\d{2})$",
                        @"^(?<year>\d{2})\s*[-_\/]\s*(?<month>\d{2})\s*[-_\/]\s*(?<day>\d{2})\s{1,}(?<hour>\d{2})\s*:\s*(?<minute>\d{2}):(?<second>\d{2})$",
                        @"^(?<year>\d{2})\s*[-_\/]\s*(?<month>\d{2})\s*[-_\/]\s*(?<day>\d{2})\s{1,}(?<hour>\d{2})\s*:\s*(?<minute>\d{2}):(?<second>\d{2})\.(?<millisecond>\d{3})$"
                    };
            // Stays null when no pattern matches, and callers check for null rather than catching
            // an exception.
            DateTimeUnsafe result = null;
            foreach (string regExp in regExpArr)
            {
                int? year = null;
                int? month = null;
                int? day = null;
                int? hour = null;
                int? minute = null;
                int? second = null;
                int? millisecond = null;

                // Every candidate pattern is compiled again on each call and tried in array order;
                // the first pattern that matches and yields any field wins, so put a more specific
                // pattern before a looser one only if both could match the same text.
                Regex regex = new Regex(regExp, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
                Match match = regex.Match(sValue_);
                if (!match.Success)
                    continue;

                if (match.Groups["year"].Success)
                {
                    year = Int32.Parse(match.Groups["year"].Value);
                    // Two-digit years always land in 2000..2099, so "99-01-01" parses as
                    // 2099-01-01, never 1999.
                    if (year < 100)
                        year += 2000;
                }
                if (match.Groups["month"].Success)
                {
                    month = Int32.Parse(match.Groups["month"].Value);
                }
                if (match.Groups["day"].Success)
                {
                    day = Int32.Parse(match.Groups["day"].Value);
                }
                if (match.Groups["hour"].Success)
                {
                    hour = Int32.Parse(match.Groups["hour"].Value);
                }
                if (match.Groups["minute"].Success)
                {
                    minute = Int32.Parse(match.Groups["minute"].Value);
                }
                if (match.Groups["second"].Success)
                {
                    second = Int32.Parse(match.Groups["second"].Value);
                }
                if (match.Groups["millisecond"].Success)
                {
                    millisecond = Int32.Parse(match.Groups["millisecond"].Value);
                }

                if (year.HasValue || month.HasValue || day.HasValue || hour.HasValue || minute.HasValue || second.HasValue)
                {
                    // Fields the matched pattern lacks take their value from DateTimeUnsafe.Empty,
                    // so a time-only string keeps the empty date and a date-only string keeps the
                    // empty time.
                    result = new DateTimeUnsafe(year ?? DateTimeUnsafe.Empty.Year,
                                            month ?? DateTimeUnsafe.Empty.Month,
                                            day ?? DateTimeUnsafe.Empty.Day,
                                            hour ?? DateTimeUnsafe.Empty.Hour,
                                            minute ?? DateTimeUnsafe.Empty.Minute,
                                            second ?? DateTimeUnsafe.Empty.Second,
                                            millisecond ?? DateTimeUnsafe.Empty.Millisecond);
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Converts a string to DateTime using vendor-specific culture
        /// </summary>
        /// <param name="sValue_">string representation</param>
        /// <returns></returns>
        public static DateTime ToDateTime(this string sValue_)
        {
            string[] arrFormats = new string[] { TIME_FORMAT, TIME_FORMAT_FULL, DATE_FORMAT, "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss" };
            sValue_ = (sValue_ ?? string.Empty).Trim();

            // Empty text or a lone '$' is parsed as the empty date written out in DATE_FORMAT.
            if (String.IsNullOrEmpty(sValue_) || sValue_.Equals(SPECIAL_DELIMITER + string.Empty,StringComparison.Ordinal))
                sValue_ = TaldetecDateOnly.GetEmpty().ToString(DATE_FORMAT);
            
            // Only these five exact formats are accepted, and anything else throws
            // FormatException. ToDateTimeUnsafe is looser.
            DateTime result = DateTime.ParseExact(sValue_, arrFormats, _dateTimeFormatProvider, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
              
            return result;
        }

        /// <summary>
        /// Converts a string to DateIntervals enum
        /// </summary>
        /// <param name="sValue_">Input string</param>
        /// <returns>Date Intervals enum value</returns>
        public static TaldetecDateTime.EDateIntervals ToDateInverval(this string sValue_)
        {
            TaldetecDateTime.EDateIntervals result = TaldetecDateTime.EDateIntervals.NoIntervals;
            sValue_ = (sValue_ ?? String.Empty).Trim();

            if (String.IsNullOrEmpty(sValue_))
            {
                return result;
            }
            else
            {
                foreach(char c in sValue_)
                {
                    // Unknown letters are ignored. These letters must stay in step with those
                    // written in ToExString(TaldetecDateTime).
                    switch (c)
                    {
                        case 'y':
                            result |= TaldetecDateTime.EDateIntervals.EveryYear;
                            break;
                        case 'm':
                            result |= TaldetecDateTime.EDateIntervals.EveryMonth;
                            break;
                        case 'd':
                            result |= TaldetecDateTime.EDateIntervals.EveryDay;
                            break;
                        case 'h':
                            result |= TaldetecDateTime.EDateIntervals.EveryHour;
                            break;
                        case 't':
                            result |= TaldetecDateTime.EDateIntervals.EveryMinute;
                            break;
                        case 's':
                            result |= TaldetecDateTime.EDateIntervals.EverySecond;
                            break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Converts string to MBUS TaldetecDateTime
        /// </summary>
        /// <param name="sValue_">string value to convert</param>
        /// <returns></returns>
        public static TaldetecDateTime ToMbusDateTime(this string sValue_)
        {
            sValue_ = (sValue_ ?? String.Empty).Trim();

            if (String.IsNullOrEmpty(sValue_))
            {
                return TaldetecDateTime.GetEmpty();
            }
            else
            {
                TaldetecDateTime.EDateIntervals eDateIntervals = TaldetecDateTime.EDateIntervals.NoIntervals;
                TaldetecDateTime.EPartsIncluded eParts = TaldetecDateTime.EPartsIncluded.DateTime;

                string[] parts = sValue_.Split(new char[] { '@' });
                string sDateTime = parts[0].Trim();

                string[] dtParts = sDateTime.Split(new char[] { ' ' });

                if (dtParts.Length == 2)
                {
                    eParts = TaldetecDateTime.EPartsIncluded.DateTime;
                }
                else
                {
                    // The test uses > 0, so a ':' at the very start does not count as a time. A
                    // '-' at any position counts as a date.
                    if (dtParts[0].IndexOfAny(new char[] { TIME_DELIMITER })>0)
                        eParts = TaldetecDateTime.EPartsIncluded.TimeOnly;
                    else if (dtParts[0].IndexOfAny(new char[] { DATE_DELIMITER }) >= 0)
                        eParts = TaldetecDateTime.EPartsIncluded.DateOnly;
                    else if (dtParts[0].IndexOfAny(new char[] { SPECIAL_DELIMITER }) >= 0)
                        eParts = TaldetecDateTime.EPartsIncluded.SpecialValue;
                    
                }

                DateTimeUnsafe dtParsed = new DateTimeUnsafe();
                bool error = false;

                // eParts starts as DateTime and is only reassigned to other included values, so
                // parsing is always attempted.
                if (eParts != TaldetecDateTime.EPartsIncluded.NotIncluded)
                {
                    try
                    {
                        dtParsed = ToDateTimeUnsafe(sDateTime);
                        error = false;
                    }
                    catch
                    {
                        error = true;
                    }
                }

                if (parts.Length > 1)
                    eDateIntervals = ToDateInverval(parts[1].Trim());

                TaldetecDateTime result;
                if (!error && dtParsed != null)
                {
                    result = new TaldetecDateTime(dtParsed, eParts, eDateIntervals);
                }
                else
                {
                    // Reached when ToDateTimeUnsafe returns null for an unmatched string. Any
                    // exception from it is also caught above.
                    result = new TaldetecDateTime(TaldetecDateTime.NotDefinedDateTime, eParts, eDateIntervals);
                }

                return result;
            }
        }

        /// <summary>
        /// Converts a string to Timeofday value
        /// </summary>
        /// <param name="sValue_">string representation</param>
        /// <returns></returns>
        public static TimeOfDay ToTime(this string sValue_)
        {
            // Any parse failure or missing ':' returns this default time instead of throwing.
            TimeOfDay result = new TimeOfDay(default(DateTime));
            sValue_ = (sValue_ ?? string.Empty).Trim();

            if (string.IsNullOrEmpty(sValue_))
                return result;

            string[] arrStr = sValue_.Split(new char[]{TIME_DELIMITER});

            if (arrStr.Length > 1)
            {
                try
                {
                    int iHour = 0, iMinute = 0;
                    int iSecond = 0;
                    int iHSec = 0;

                    iHour = Convert.ToInt32(arrStr[0].Trim(), _numericFormatProvider);
                    iMinute = Convert.ToInt32(arrStr[1].Trim(), _numericFormatProvider);

                    if (arrStr.Length > 2)
                    {
                        string[] seconds = arrStr[2].Trim().Split(new char[] { '.' });
                        iSecond = Convert.ToInt32(seconds[0].Trim(), _numericFormatProvider);
                        if (seconds.Length > 1)
                        {
                            // The digits after the dot are passed through as written. Example:
                            // "12:30:05.5" gives 5, not 50.
                            iHSec = Convert.ToInt32(seconds[1].Trim(), _numericFormatProvider);
                        }
                    }

                    result = new TimeOfDay(iHour, iMinute, iSecond, iHSec);
                }
                catch
                {
                    // returns the default TimeOfDay
                }
                
            }

            return result;
        }
        #endregion conversion helpers
    }
}
