/*
 * Orders strings so that a trailing number counts by its value, which puts "Item2" before
 * "Item10". Each string is split into a leading text part and a postfix. Ties on the text part,
 * compared without case, are broken first by the postfix's number, then by the postfix text
 * without case, and finally by the postfix text with case. Null and empty strings sort first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Taldetec.Api.Tools
{
    /// <summary>
    /// Der Vergleichsalgorithmus berücksichtigt ggf. Zahlen am Ende des Strings und wertet sie 
    /// wie ein normales Integer.
    /// </summary>
    public class StringTrailingNumbersComparer : IComparer, IComparer<string>, IComparer<object>
    {
        static readonly Regex _regexNumPostfix = new Regex("[0-9]+$");
        /// <summary>
        /// Matches either a run of trailing decimal digits or a single trailing letter a-f. "1F"
        /// therefore yields only "F", and in hex mode "12" is read as 0x12 = 18.
        /// </summary>
        static readonly Regex _regexHexNumPostfix = new Regex("[0-9]+$|[a-fA-F]$");    // last hex digit

        public bool IsTrailingHexANumber { get; set; }

        public StringTrailingNumbersComparer(bool isTrailingHexANumber_ = false)
        {
            IsTrailingHexANumber = isTrailingHexANumber_;
        }

        public int Compare(object objOwn_, object objOther_)
        {
            if (objOwn_ == null && objOther_ == null)
            {
                return 0;
            }

            if (objOwn_ == null)
            {
                return -1;
            }

            if (objOther_ == null)
            {
                return 1;
            }

            // An object that is not a string becomes null here and is then treated like an empty
            // string, so any two such objects compare as equal.
            var strOwn = objOwn_ as string;
            var strOther = objOther_ as string;

            var retVal = Compare(strOwn, strOther);

            return retVal;
        }

        public int Compare(string ownName_, string otherName_)
        {
            // Null and empty strings are treated the same.
            if (string.IsNullOrEmpty(ownName_) && string.IsNullOrEmpty(otherName_))
            {
                return 0;
            }

            if (string.IsNullOrEmpty(ownName_))
            {
                return -1;
            }

            if (string.IsNullOrEmpty(otherName_))
            {
                return 1;
            }

            var ownNameTrunc = ownName_;
            var ownPostfix = string.Empty;
            BigInteger ownNumber = 0;

            var otherNameTrunc = otherName_;
            var otherPostfix = string.Empty;
            BigInteger otherNumber = 0;

            NumberStyles numberStyles;
            Regex regexOfInterest;

            if (IsTrailingHexANumber)
            {
                numberStyles = NumberStyles.HexNumber;
                regexOfInterest = _regexHexNumPostfix;
            }
            else
            {
                numberStyles = NumberStyles.Integer;
                regexOfInterest = _regexNumPostfix;
            }


            var numMatch = regexOfInterest.Match(ownName_);
            if (numMatch.Success)
            {
                ownPostfix = numMatch.Value;
                // The digits are parsed as an unbounded integer. A leading "0" keeps hex values
                // non-negative.
                ownNumber = BigInteger.Parse("0" + numMatch.Value, numberStyles, CultureInfo.CurrentUICulture);
                // This keeps the text before the postfix. A string with no postfix keeps the
                // number 0 and an empty postfix, so "Item" and "Item0" tie on the number and are
                // then ordered by "" coming before "0".
                ownNameTrunc = ownNameTrunc.Substring(0, ownNameTrunc.Length - numMatch.Length);
            }

            numMatch = regexOfInterest.Match(otherName_);
            if (numMatch.Success)
            {
                otherPostfix = numMatch.Value;
                otherNumber = BigInteger.Parse("0" + numMatch.Value, numberStyles, CultureInfo.InvariantCulture);
                otherNameTrunc = otherNameTrunc.Substring(0, otherNameTrunc.Length - numMatch.Length);
            }
            
            var retVal = string.Compare(ownNameTrunc, otherNameTrunc, StringComparison.CurrentCultureIgnoreCase);
            if (retVal == 0)
            {
                retVal = ownNumber.CompareTo(otherNumber);
                if (retVal == 0)
                {

                    // Values that are equal but written differently still get an order: "a01" and
                    // "a1" both have the number 1, and comparing "01" with "1" puts "a01" first.
                    // The final case-sensitive step orders postfixes that differ only in letter
                    // case, which hex letters can do.
                    retVal = string.Compare(ownPostfix, otherPostfix, StringComparison.CurrentCultureIgnoreCase);
                    if (retVal == 0)
                    {

                        retVal = string.Compare(ownPostfix, otherPostfix, StringComparison.CurrentCulture);
                    }
                }
            }

            return retVal;
        }
    }
}
