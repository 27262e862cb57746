/*
 * Turns a set of export formats into the filter list of a save-file dialog and maps the filter the
 * user picked back to one of those formats. Setting ExportFormats sorts them by ExportSortOrder,
 * joins their type names into the dialog filter, selects the first entry and takes the first
 * format's extension as the default. After an OK result, SelectedFormat and ExportTypeKey look up
 * the chosen format through the one-based FilterIndex. GetSuggestedFilename prefers the
 * framework's default file name over a timestamp.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Export.BusinessObjects;
using Taldetec.Framework;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'SaveFileDialog' for saving export-file
    /// </summary>
    public class ExportSaveFileDialogCommand : SaveFileDialogCommand {
        private IList<ExportFormat> _exportFormats;
        public IList<ExportFormat> ExportFormats {
            get { return _exportFormats; }
            // Null or empty input only clears the list; the Filter, DefaultFilter and
            // DefaultExtension from an earlier assignment stay in place.
            set {
                _exportFormats = null;
                if (value != null && value.Count > 0) {
                    _exportFormats =
                        (from format in value orderby format.ExportSortOrder select format).ToList();

                    string filter = string.Empty;
                    foreach (ExportFormat format in _exportFormats) {
                        if (filter.Length > 0) {
                            filter += "|";
                        }
                        // Each ExportTypeName is appended as it stands. FilterList later splits
                        // the joined string into pairs, so each name has to hold both a
                        // description and a pattern for one format to map to one filter entry.
                        filter += format.ExportTypeName;
                    }
                    this.Filter = filter;

                    // FilterIndex is one-based, so 1 selects the first format after sorting.
                    FilterIndex = 1;

                    this.DefaultFilter = this.FilterList[0];
                    DefaultExtension = _exportFormats[0].ExportDefaultExtension;

                }
            }
        }


        public ExportFormat SelectedFormat {
            get {
                ExportFormat format = null;

                // The result is null unless the dialog ended with OK and the index lies in
                // 1..Count. For example, FilterIndex 2 gives ExportFormats[1].
                if (IsState(EWorkingState.DialogOkResult) && FilterIndex > 0 && FilterIndex <= ExportFormats.Count) {
                    format = ExportFormats[FilterIndex - 1];
                }

                return format;
            }
        }

        public string ExportTypeKey {
            get {
                ExportFormat format = SelectedFormat;
                string exportTypeKey = string.Empty;

                // An empty key means no format was selected.
                if (format != null) {
                    exportTypeKey = format.ExportTypeKey;
                }

                return exportTypeKey;
            }
        }



        public ExportSaveFileDialogCommand() {
            InitInstance();
        }

        private void InitInstance() {
        }

        public override string GetSuggestedFilename() {
            string fileName = Singleton<FrameworkManager>.Inst.DefaultFileName;
            // When FrameworkManager has no default name, the current local time formatted as
            // yyyy-MM-dd_HH-mm is used instead.
            if (string.IsNullOrWhiteSpace(fileName)) {
                fileName = string.Format("{0:yyyy-MM-dd_HH-mm}", DateTime.Now);
            }

            // The name is prefix + name + extension. An empty prefix, name 'data' and extension
            // '.csv' give 'data.csv'.
            fileName = string.Format("{0}{1}{2}", DefaultPrefixFilename, fileName, DefaultExtension);
            return fileName;
        }
    }
}
