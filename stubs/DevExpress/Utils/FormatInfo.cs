// Stand-in for DevExpress (not the real library): DevExpress.Utils.FormatInfo.
namespace DevExpress.Utils {
    using System;
    using System.Globalization;

    /// <summary>A format string applied to values shown by an editor.</summary>
    public class FormatInfo {
        #region properties
        /// <summary>Composite or standard format, e.g. "{0:N2}" or "N2"; empty shows ToString.</summary>
        public string FormatString { get; set; } = string.Empty;
        #endregion

        #region methods
        public virtual string GetDisplayText(object value_) {
            if (value_ == null || value_ is DBNull) {
                return string.Empty;
            }
            if (!string.IsNullOrEmpty(FormatString)) {
                if (FormatString.Contains("{")) {
                    return string.Format(CultureInfo.CurrentCulture, FormatString, value_);
                }
                var formattable = value_ as IFormattable;
                if (formattable != null) {
                    return formattable.ToString(FormatString, CultureInfo.CurrentCulture);
                }
            }
            return Convert.ToString(value_, CultureInfo.CurrentCulture);
        }
        #endregion
    }
}
