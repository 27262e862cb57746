// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.Mask. A mask here checks
// the finished text (on validation), it does not format while typing.
namespace DevExpress.XtraEditors.Mask {
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    public enum MaskType {
        None,
        DateTime,
        DateTimeAdvancingCaret,
        Numeric,
        RegEx,
        Regular,
        Simple,
        Custom
    }

    /// <summary>The kind of mask, its pattern and the culture it reads numbers and dates in.</summary>
    public class MaskProperties {
        #region properties
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public CultureInfo Culture { get; set; }
        #endregion

        #region methods
        internal void Assign(MaskProperties source_) {
            MaskType = source_.MaskType;
            EditMask = source_.EditMask;
            Culture = source_.Culture;
        }

        /// <summary>
        /// True when the text fits the mask: a whole-text match for RegEx and Regular masks, a
        /// number for Numeric (a trailing ";" in the mask refuses negative numbers), a date for the
        /// date masks. Empty text and the other mask kinds always fit.
        /// </summary>
        public bool IsMatch(string text_) {
            if (string.IsNullOrEmpty(text_)) {
                return true;
            }
            CultureInfo culture = Culture ?? CultureInfo.CurrentCulture;
            switch (MaskType) {
                case MaskType.RegEx:
                case MaskType.Regular:
                    if (string.IsNullOrEmpty(EditMask)) return true;
                    return Regex.IsMatch(text_, "^(?:" + EditMask + ")$");
                case MaskType.Numeric: {
                        decimal number;
                        if (!decimal.TryParse(text_.Trim(), NumberStyles.Number, culture, out number)) {
                            return false;
                        }
                        return !(number < 0 && EditMask != null && EditMask.EndsWith(";", StringComparison.Ordinal));
                    }
                case MaskType.DateTime:
                case MaskType.DateTimeAdvancingCaret: {
                        DateTime date;
                        return DateTime.TryParse(text_, culture, DateTimeStyles.None, out date);
                    }
                default:
                    return true;
            }
        }
        #endregion
    }
}
