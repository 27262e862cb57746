using System;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Extensions
{
    /// <summary>
    /// String extensions
    /// </summary>
    public static class StringExtensions
    {
        #region NumericPostfixCompare

        /// <summary>
        /// descending columns will have eg an integer added at the end (newer on top of list). 
        /// NumericPostfixCompare recognizes this and sorts the newer col better when the names are otherwise identical.
        /// 
        /// </summary>
        /// <param name="treatTrailingHexAsNumber_">needed when comparing message params with symbolic names of
        ///                                         letters and numbers</param>
        private static Taldetec.Api.Tools.StringTrailingNumbersComparer _compareWithHex;
        private static Taldetec.Api.Tools.StringTrailingNumbersComparer _compareWithoutHex;

        /// <summary>
        /// Both comparers are built once here and shared by every call.
        /// </summary>
        static StringExtensions()
        {
            _compareWithHex = new StringTrailingNumbersComparer(true);
            _compareWithoutHex = new StringTrailingNumbersComparer(false);
        }

        /// <summary>
        /// The flag only picks which of the two prepared comparers runs. The result is that
        /// comparer's ordering of ownName_ against otherName_.
        /// </summary>
        public static int NumericPostfixCompare(this string ownName_, string otherName_, bool treatTrailingHexAsNumber_ = false)
        {
            StringTrailingNumbersComparer comparer;
            if (treatTrailingHexAsNumber_)
            {
                comparer = _compareWithHex;
            }
            else
            {
                comparer = _compareWithoutHex;
            }
            return comparer.Compare(ownName_, otherName_);
        }

        #endregion NumericPostfixCompare

        /// <summary>
        /// The result always has exactly len_ characters: "abc" with 5 gives "abc  ", and "abcdef"
        /// with 4 gives "abcd". A zero or negative len_ gives an empty string, null counts as
        /// empty, and a '\0' fill becomes a space.
        /// </summary>
        public static string ExpandOrShrink(this string str_, int len_, char fillChar_ = ' ')
        {
            if (len_ <= 0)
                return string.Empty;
            if (str_ == null)
            {
                str_ = string.Empty;
            }
            if (fillChar_ == default(char))
                fillChar_ = ' ';
            char[] carr = new char[len_];
            // Fills from the end backward. Positions inside str_ copy its characters; all others
            // get the fill.
            while(len_ > 0)
            {
                --len_;
                if (len_ < str_.Length)
                   carr[len_] = str_[len_];
                else
                   carr[len_] = fillChar_;
            }
            return new string(carr);
        }

        /// <summary>
        /// Same as ExpandOrShrink except if the length needs to go down this returns the original unchanged
        /// </summary>
        public static string Expand(this string str_, int len_, char fillChar_ = ' ')
        {
            if (str_ == null)
            {
                str_ = string.Empty;
            }
            // Never returns null. A string already at or over len_ is returned as it is, so
            // "abcdef" with 4 stays "abcdef".
            if (len_ <= str_.Length)
                return str_;
            var sResult = ExpandOrShrink(str_, len_, fillChar_);
            return sResult;
        }
    }
}
