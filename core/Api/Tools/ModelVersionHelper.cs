/*
 * Converts model versions between three forms: a packed 64-bit number, an array of three parts,
 * and dotted text such as "0001.0002.0003". When packing, the first part is shifted to bit 32, the
 * second to bit 16 and the third sits at bit 0; unpacking masks 16 bits for each part. Most
 * overloads turn their input into the packed number or a uint array and then call one of the core
 * overloads. Int arrays are first converted element by element through CastArray.
 */
using System;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Tools
{
    public static class ModelVersionHelper
    {
        public static string ToModelVersionString(this uint[] parts_)
        {
            // Fewer than three parts give an empty string rather than an exception, and parts
            // after the third are ignored.
            if (parts_ == null || parts_.Length < 3)
            {
                return string.Empty;
            }
                
            // Each part is padded to four digits, so {1, 2, 3} gives "0001.0002.0003"; a part
            // wider than four digits prints in full.
            var sRetVal = string.Format("{0:D4}.{1:D4}.{2:D4}", parts_[0], parts_[1], parts_[2]);
            return sRetVal;
        }

        public static string ToModelVersionString(this int[] parts_)
        {
            // CastArray returns null for a null or empty array, and the uint overload then returns
            // an empty string.
            var parts = CastArray<uint>(parts_);
            return ToModelVersionString(parts);
        }

        public static string ToModelVersionString(this ulong modelVersion_)
        {
            var parts = ToModelVersionParts(modelVersion_);

            return ToModelVersionString(parts);
        }

        public static string ToModelVersionString(this long modelVersion_)
        {
            return ToModelVersionString((ulong)modelVersion_);
        }

        
        public static ulong ToModelVersion(this string text_)
        {
            if (string.IsNullOrWhiteSpace(text_))
            {
                return 0x0;
            }
                
            ulong retNumber = 0x0;
            // Empty entries are dropped, so "1..2.3" still yields three parts; parts after the
            // third are ignored.
            var strParts = text_.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (strParts.Length < 3)
            {
                var msg = string.Format("Unable to split text '{0}' in ModelVersion parts", text_);
                throw new ArgumentException(msg, "text_");
            }

            var numbers = new ulong[3];

            for (var i = 0; i < 3; i++)
            {
                if (!ulong.TryParse(strParts[i], out numbers[i]))
                {
                    var msg = string.Format("Unable to convert text '{0}' (part '{1}') to a number", text_, strParts[i]);
                    throw new ArgumentException(msg, "text_");
                }
            }

            // Example: "1.2.3" gives (1 << 32) | (2 << 16) | 3 = 4295098371.
            retNumber = (numbers[0] << 32) | (numbers[1] << 16) | numbers[2];

            return retNumber;
        }

        public static ulong ToModelVersion(this uint[] parts_)
        {
            // Null gives 0, while an array with fewer than three parts throws.
            if (parts_ == null)
            {
                return 0x0;
            }
                
            if (parts_.Length < 3)
            {
                var msg = string.Format("Argument only has {0} parts; need to be at least 3!", parts_.Length);
                throw new ArgumentException(msg, "parts_");
            }

            ulong retNumber = 0x0;
            ulong one = parts_[0];
            ulong two = parts_[1];
            ulong three = parts_[2];

            retNumber = (one << 32) | (two << 16) | three;

            return retNumber;
        }

        public static ulong ToModelVersion(this int[] parts_)
        {
            var parts = CastArray<uint>(parts_);
            return ToModelVersion(parts);
        }

        public static uint[] ToModelVersionParts(this string text_)
        {
            var number = ToModelVersion(text_);

            return ToModelVersionParts(number);
        }


        public static uint[] ToModelVersionParts(this ulong modelVersion_)
        {
            var retVal = new uint[3];
            // Bits above 47 are dropped. Example: 4295098371 unpacks to {1, 2, 3}.
            retVal[0] = (uint)((modelVersion_ & 0xffff00000000) >> 32);
            retVal[1] = (uint)((modelVersion_ & 0x00000ffff0000) >> 16);
            retVal[2] = (uint)(modelVersion_ & 0x00000000ffff);

            return retVal;
        }

        public static uint[] ToModelVersionParts(this long modelVersion_)
        {
            return ToModelVersionParts((ulong)modelVersion_);
        }

        public static TDest[] CastArray<TDest>(this Array arrSrc_) where TDest : struct
        {
            // Null or empty input returns null, not an empty array, so callers must handle null.
            if (arrSrc_ == null || arrSrc_.Length <= 0)
            {
                return null;
            }
                
            var retVal = new TDest[arrSrc_.Length];

            for (var i = 0; i < arrSrc_.Length; i++)
            {
                var o = arrSrc_.GetValue(i);

                // Each element is read boxed through GetValue and converted by CastToType. The
                // first element that fails aborts the conversion with an exception naming its
                // index and value.
                if (!o.CastToType<TDest>(out retVal[i]))
                {
                    var msg = string.Format("Array element {0} (='{1}') cannot be casted to '{2}'!"
                                            , i, o, typeof(TDest).GetFriendlyName(true));
                    throw new ArgumentException(msg, "arrSrc_");
                }

            }

            return retVal;
        }
    }
}
