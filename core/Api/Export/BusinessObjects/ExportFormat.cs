/*
 * Describes one export format by key, display name, sort order and a running number, and derives a
 * default file extension from the name when none is set. Each construction takes the next value of
 * a static counter, which also forms the fallback key.
 */
using System;


namespace Taldetec.Api.Export.BusinessObjects
{
    public class ExportFormat
    {
        #region /* Props */

        public string ExportTypeKey { get; set; }
        public string ExportTypeName { get; set; }
        /// <summary>
        /// Set once from the static counter; numbering starts at 0 and follows construction order
        /// across all instances.
        /// </summary>
        public uint FormatNum { get; private set; }
        public uint ExportSortOrder { get; set; }

        /// <summary>
        /// Explicit extension from the setter; while null the getter derives one from
        /// ExportTypeName.
        /// </summary>
        private string _defaultExtension = null;
        public string ExportDefaultExtension {
            get {
                if(!String.IsNullOrWhiteSpace(_defaultExtension)) {
                    return _defaultExtension;
                }

                if(String.IsNullOrWhiteSpace(ExportTypeName)) {
                    return string.Empty;
                }

                string defExtension_ = string.Empty;
                // Text after the first '|' wins; otherwise the part from the first '.' on, so
                // "data.xml;data.txt" gives ".xml;data.txt" and ".xml" after the ';' cut, and the
                // default "*.*" gives ".*".
                int idx_ = ExportTypeName.IndexOf('|');
                if(idx_ >= 0) {
                    defExtension_ = ExportTypeName.Substring(idx_ + 1);
                }
                else if(idx_ < 0) {
                    idx_ = ExportTypeName.IndexOf('.');
                    if(idx_ >= 0) {
                        defExtension_ = ExportTypeName.Substring(idx_);
                    }
                }

                if(defExtension_.Length > 0) {
                    idx_ = defExtension_.IndexOf(';');
                    if(idx_ >= 0) {
                        defExtension_ = defExtension_.Substring(0, idx_);
                    }

                    // Parts not starting with a dot, such as "*.rep" taken after a '|', go through
                    // Tools.Utils.GetFileExtension.
                    if(defExtension_[0] != '.')
                        defExtension_ = Tools.Utils.GetFileExtension(defExtension_, true);
                }

                return defExtension_;
            }
            // Blank input clears the override; otherwise the value is trimmed and given a leading
            // dot, so " xml" is stored as ".xml".
            set {
                _defaultExtension = null;
                if(!String.IsNullOrWhiteSpace(value)) {
                    value = value.Trim();
                    if(!value.StartsWith(".", StringComparison.OrdinalIgnoreCase)) {
                        value = "." + value;
                    }

                    _defaultExtension = value;
                }
            }
        }

        #endregion /* Props */


        #region /* Construction */

        private static uint _formatNum = 0;

        protected ExportFormat()
            : this(null, null, 0)
        { }

        public ExportFormat(string exportTypeKey_, string exportTypeName_, uint sortOrder_ = 0)
        {
            FormatNum = _formatNum++;
            if(!String.IsNullOrWhiteSpace(exportTypeKey_)) {
                ExportTypeKey = exportTypeKey_.Trim();
            }
            else {
                // The number is padded to two digits: 3 gives "ExportFormat03", 100 gives
                // "ExportFormat100".
                ExportTypeKey = String.Format("ExportFormat{0:00}", FormatNum);
            }

            if(!String.IsNullOrWhiteSpace(exportTypeName_)) {
                ExportTypeName = exportTypeName_.Trim();
            } else {
                ExportTypeName = "*.*";
            }

            ExportSortOrder = sortOrder_;
        }

        #endregion /* Construction */
    }
}
