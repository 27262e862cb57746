/*
 * Generic base for commands that wrap a Windows Forms file dialog and show it modally on
 * execution. Every path property goes through SplitFullPath, which rebuilds a full path from the
 * dialog's FileName and fills in the initial directory and the default extension when they are
 * missing. Each setter splits the current path, replaces one part and writes the joined path back
 * through FilePath. Filter, FilterList and DefaultFilter keep the dialog filter free of
 * surrounding blanks and trailing '|'. A static list records the directory after each OK result
 * and seeds the initial directory and custom places of later dialogs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utils = Taldetec.Api.Tools.Utils;

using Taldetec.Api.Commands;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Settings;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// The 'super-class' for 'Command'-'FileDialog'(-'OpenFileDialog' and -'SaveFileDialog')
    /// </summary>
    /// <remarks>'CommandFileDialog'</remarks>
    public abstract class FileDialogCommand<TFileDialog> : CommandWithOkResult
    where TFileDialog : FileDialog, new() {
        /// <summary>
        /// Fallback filter that DefaultFilter and NormalizeFilter use when no other filter is
        /// given.
        /// </summary>
        private string _defaultDefaultFilter = ml.ml_string(126, "Device and consumption data|*.devices"); // FORMID: 126 .............
        /// <summary>
        /// Stays null until DefaultFilter is set; until then the getter falls back to
        /// _defaultDefaultFilter.
        /// </summary>
        private string _defaultFilter = null;

        /// <summary>
        /// Created during field initialisation, before any constructor body runs; InitInstance then
        /// applies the default dialog properties to it.
        /// </summary>
        private TFileDialog _dialog = new TFileDialog();
        public TFileDialog Dialog {
            get { return _dialog; }
            // A null value is replaced by a fresh dialog with the default properties, so Dialog is
            // never null.
            protected set {
                if (value == null) {
                    value = new TFileDialog();
                    InitDialogProperties(value);
                }
                _dialog = value;
            }
        }


        /// <summary>
        /// The 'FilePathName' or 'Empty' if not defined
        /// </summary>
        public string FilePath {
            // Returns the dialog's file name as completed by SplitFullPath, or empty when it has
            // no file-name part.
            get {
                string fullPath, dirName, fileNameNoExt, extension;

                fullPath = SplitFullPath(Dialog.FileName, out dirName, out fileNameNoExt, out extension);
                return fullPath;
            }
            protected set {
                string fullPath, dirName, fileNameNoExt, extension;

                // Setting normalises the value the same way. A bare 'data' becomes the initial
                // directory joined with 'data' and the default extension, for example '.devices'.
                fullPath = SplitFullPath(value, out dirName, out fileNameNoExt, out extension);

                Dialog.FileName = fullPath;
            }
        }

        /// <summary>
        /// The 'Directory' or 'Empty' if not defined
        /// </summary>
        public string FileDirName {
            get {
                string fullPath, dirName, fileNameNoExt, extension;

                // Reads through FilePath, so the directory comes back normalised, or empty when
                // the path has no file name.
                fullPath = SplitFullPath(FilePath, out dirName, out fileNameNoExt, out extension);

                return dirName;
            }
            set {
                string fullPath, dirName, fileNameNoExt, extension;

                fullPath = SplitFullPath(FilePath, out dirName, out fileNameNoExt, out extension);

                // Blank input keeps the current directory; otherwise only the directory part of
                // the path is replaced.
                if (!string.IsNullOrWhiteSpace(value)) {
                    dirName = Utils.NormalizeFilePath(value, true);
                }

                FilePath = dirName + fileNameNoExt + extension;
            }
        }

        /// <summary>
        /// The full 'FileName'[+extension] or 'Empty' if not defined
        /// </summary>
        public string FileName {
            get {
                string fullPath, dirName, fileNameNoExt, extension;

                fullPath = SplitFullPath(FilePath, out dirName, out fileNameNoExt, out extension);
                return fileNameNoExt + extension;
            }
            set {
                string fullPath, dirName, fileNameNoExt, extension;

                fullPath = SplitFullPath(FilePath, out dirName, out fileNameNoExt, out extension);

                // Only the name, plus the extension when the value has one, is taken from the
                // value. The value's directory part is dropped and the current directory is kept.
                if (!string.IsNullOrWhiteSpace(value)) {
                    // 'FileName' only !
                    fileNameNoExt = Utils.GetFileName(value, true, false);

                    // Extension !
                    string tmpExt = Utils.GetFileExtension(value, true);
                    if (!string.IsNullOrEmpty(tmpExt)) { // only if defined !
                        extension = tmpExt;
                    }
                }

                FilePath = dirName + fileNameNoExt + extension;
            }
        }

        /// <summary>
        /// The 'FileName' only or 'Empty' if not defined
        /// </summary>
        public string FileNameNoExtension {
            get {
                string fullPath, dirName, fileNameNoExt, extension;

                fullPath = SplitFullPath(FilePath, out dirName, out fileNameNoExt, out extension);
                return fileNameNoExt;
            }
            set {
                string fullPath, dirName, fileNameNoExt, extension;

                fullPath = SplitFullPath(FilePath, out dirName, out fileNameNoExt, out extension);

                // Any directory or extension in the value is ignored; only its name part replaces
                // the current one, and the current extension stays.
                if (!string.IsNullOrWhiteSpace(value)) {
                    fileNameNoExt = Utils.GetFileName(value, true, false);
                }

                FilePath = dirName + fileNameNoExt + extension;
            }
        }

        /// <summary>
        /// The 'File(Name)-Extension' or 'Empty' if not defined
        /// </summary>
        public string FileExtension {
            get {
                string fullPath, dirName, fileNameNoExt, extension;

                fullPath = SplitFullPath(FilePath, out dirName, out fileNameNoExt, out extension);
                return extension;
            }
            set {
                string fullPath, dirName, fileNameNoExt, extension;

                fullPath = SplitFullPath(FilePath, out dirName, out fileNameNoExt, out extension);

                // Blank input leaves the path unchanged; otherwise the value is trimmed and a
                // leading dot is added, so 'csv' becomes '.csv'.
                if (!string.IsNullOrWhiteSpace(value)) {
                    extension = value.Trim();
                    if (!extension.StartsWith(".", StringComparison.Ordinal)) {
                        extension = "." + extension;
                    }
                }

                FilePath = dirName + fileNameNoExt + extension;
            }
        }

        /// <summary>
        /// The most recently stored directory is the list's last element; the getter returns empty
        /// when nothing is stored.
        /// </summary>
        protected static string LastDirectory {
            get {
                if (_lastDirs == null || _lastDirs.Count <= 0) {
                    return string.Empty;
                }
                return _lastDirs[_lastDirs.Count - 1];
            }
            set {
                // Blank values are ignored. Otherwise the normalised directory is removed if
                // already present (compared case-insensitively) and appended, so each directory
                // appears once and the newest is last.
                if (string.IsNullOrWhiteSpace(value)) {
                    return;
                }

                value = Utils.NormalizeFilePath(value, true);

                if (_lastDirs == null) {
                    _lastDirs = new List<string>() { value };
                } else {
                    int index = _lastDirs.FindIndex(dir_ => dir_.Equals(value, StringComparison.OrdinalIgnoreCase));
                    if (index >= 0) {
                        _lastDirs.RemoveAt(index);
                    }
                    _lastDirs.Add(value);
                }
            }
        }
        /// <summary>
        /// Returns a reversed copy with the newest directory first, so changes to the result do not
        /// touch the shared list.
        /// </summary>
        protected static List<string> LastDirs {
            get {
                if (_lastDirs == null || _lastDirs.Count <= 0) {
                    return new List<string>(0);
                }
                List<string> lastDirs = new List<string>(_lastDirs);
                lastDirs.Reverse();
                return lastDirs;
            }
        }




        /// <summary>
        /// Falls back to '.devices' when the dialog has no default extension, writing that value
        /// back through the setter. The result always starts with a dot, so a stored 'csv' is read
        /// as '.csv'.
        /// </summary>
        public virtual string DefaultExtension {
            get {
                string defExt = Dialog.DefaultExt;

                if (string.IsNullOrWhiteSpace(defExt)) {
                    DefaultExtension = ".devices";
                    defExt = ".devices";
                }

                if (!defExt.StartsWith(".", StringComparison.Ordinal)) {
                    defExt = "." + defExt;
                }

                return defExt;
            }
            set {
                // Null or empty input stores '.devices'. Whitespace-only input is trimmed to an
                // empty string, which the getter then replaces with '.devices'.
                if (string.IsNullOrEmpty(value)) {
                    Dialog.DefaultExt = ".devices";
                } else {
                    Dialog.DefaultExt = value.Trim();
                }
            }
        }

        public string DefaultFilter {
            get {
                string defFilter = _defaultFilter;

                if (string.IsNullOrWhiteSpace(defFilter)) {
                    defFilter = _defaultDefaultFilter;
                }
                return defFilter;
            }
            // The stored value is normalised, with _defaultDefaultFilter as the fallback when it
            // is blank.
            protected set {
                // normalize
                _defaultFilter = NormalizeFilter(value, _defaultDefaultFilter);
            }
        }

        /// <summary>
        /// Splits the filter into 'description|pattern' pairs. 'Text|*.txt|All|*.*' gives
        /// ['Text|*.txt', 'All|*.*'], and a filter without '|' such as '*.txt' becomes the single
        /// pair '*.txt|*.txt'.
        /// </summary>
        public List<string> FilterList {
            get {
                string filter = Filter;
                List<string> list;

                if (string.IsNullOrEmpty(filter)) {
                    list = new List<string>(0);
                } else if (filter.Contains("|")) {
                    string[] splits = filter.Split(new char[] { '|' });
                    list = new List<string>(splits.Length / 2);
                    for (int i = 0; i < splits.Length; i += 2) {
                        list.Add(splits[i] + "|" + splits[i + 1]);
                    }
                } else {
                    list = new List<string>() { filter + "|" + filter };
                }

                return list;
            }
            set {
                // A null or empty list sets an empty filter, which the Filter setter replaces with
                // DefaultFilter.
                if (value == null || value.Count <= 0) {
                    Filter = string.Empty;
                    return;
                }

                string newFilter = string.Empty;
                foreach (string filter in value) {
                    if (newFilter.Length > 0) {
                        newFilter += "|";
                    }
                    newFilter += filter;
                }

                Filter = newFilter;
            }
        }

        /// <summary>
        /// Reading falls back to DefaultFilter when the dialog has no filter. Writing goes through
        /// NormalizeFilter with DefaultFilter as the fallback, so this setter never leaves the
        /// dialog filter blank.
        /// </summary>
        public string Filter {
            get {
                string filter = Dialog.Filter;

                if (string.IsNullOrWhiteSpace(filter)) {
                    filter = DefaultFilter;
                }
                return filter;
            }
            set {
                Dialog.Filter = NormalizeFilter(value, DefaultFilter);
            }
        }

        /// <summary>
        /// One-based, like the dialog's own FilterIndex, which GetFilter converts to a list index.
        /// </summary>
        public int FilterIndex {
            get { return Dialog.FilterIndex; }
            set { Dialog.FilterIndex = value; }
        }

        public string SelectedFilter {
            get {
                string filter = GetFilter(FilterIndex);
                return filter;
            }
        }

        public string Title {
            get { return Dialog.Title; }
            // Blank titles are stored as empty; others are trimmed.
            set {
                if (string.IsNullOrWhiteSpace(value)) {
                    Dialog.Title = string.Empty;
                } else {
                    Dialog.Title = value.Trim();
                }
            }
        }

        /// <summary>
        /// When reading, a stored last directory takes precedence over the dialog's own value. The
        /// setter writes only the dialog, so a read can return something other than what was just
        /// written.
        /// </summary>
        public string InitialDirectory {
            get {
                if (!string.IsNullOrWhiteSpace(LastDirectory)) {
                    return LastDirectory;
                }
                return Dialog.InitialDirectory;}
            set {
                if (string.IsNullOrEmpty(value)) {
                    Dialog.InitialDirectory = string.Empty;
                } else {
                    Dialog.InitialDirectory = value;
                }
            }
        }








        #region '_lastDirs'
        /// <summary>
        /// This field is static in a generic class, so all instances with the same dialog type
        /// share it. For example, all OpenFileDialog commands share one list, but that list is
        /// separate from the one used with SaveFileDialog.
        /// </summary>
        private static List<string> _lastDirs = new List<string>();
        #endregion

        /// <summary>
        /// Defaults to the AnyData and FileMode states. InitDialogProperties is virtual, so a
        /// subclass override already runs here, before the subclass constructor body.
        /// </summary>
        protected FileDialogCommand(ECommandId cmdId_, EState states_ = EState.AnyData | EState.FileMode)
        :
            base(cmdId_, states_) {
            InitInstance();
        }

        private void InitInstance() {
            InitDialogProperties(Dialog);
        }

        /// <summary>
        /// Does nothing for a null dialog. DefaultExt, Filter and Title are read from this
        /// command's properties, which fall back to defaults, so applying this to Dialog itself
        /// writes back the normalised or default values.
        /// </summary>
        protected virtual void InitDialogProperties(TFileDialog fd_) {
            if (fd_ == null) {
                return;
            }

            fd_.AddExtension = true;
            fd_.CheckFileExists = false;
            fd_.CheckPathExists = true;
            fd_.DefaultExt = DefaultExtension;
            fd_.DereferenceLinks = true;
            fd_.FileName = string.Empty;
            fd_.Filter = Filter;
            fd_.FilterIndex = 1;
            if (!string.IsNullOrWhiteSpace(LastDirectory)) {
                fd_.InitialDirectory = LastDirectory;
            } else {
                fd_.InitialDirectory = InitialDirectory;
            }
            fd_.RestoreDirectory = true;
            fd_.ShowHelp = false;
            fd_.SupportMultiDottedExtensions = true;
            fd_.Title = Title;
        }

        /// <summary>
        /// A blank filter is replaced by the given default, or by _defaultDefaultFilter when that
        /// is blank too; surrounding spaces and trailing '|' are then removed. For example, '
        /// Text|*.txt| ' becomes 'Text|*.txt'.
        /// </summary>
        protected string NormalizeFilter(string filter_, string defaultFilter_ = null) {
            if (string.IsNullOrWhiteSpace(filter_)) {
                if (string.IsNullOrWhiteSpace(defaultFilter_)) {
                  filter_ = _defaultDefaultFilter;
                } else {
                    filter_ = defaultFilter_;
                }
            }

            filter_ = filter_.Trim();

            if (filter_.EndsWith("|")) {
                filter_ = filter_.TrimEnd(new char[] { '|' });
            }
            filter_ = filter_.Trim();

            return filter_;
        }

        /// <summary>
        /// Returns directory + name + extension, taking a missing directory from InitialDirectory
        /// and a missing extension from DefaultExtension. When the name part is empty, the
        /// directory and extension outputs and the result are all empty.
        /// </summary>
        protected string SplitFullPath(string fullPath_, out string dirname_, out string filenameNoExt_, out string extension_) {
            extension_ = string.Empty;

            string preparedPath = Utils.NormalizeFilePath(fullPath_, false);
            dirname_ = Utils.GetDirName(preparedPath);

            if (string.IsNullOrEmpty(dirname_)) {
                dirname_ = InitialDirectory;
            }
            dirname_ = Utils.NormalizeFilePath(dirname_, true);
            filenameNoExt_ = Utils.GetFileName(preparedPath, true, false);
            if (string.IsNullOrEmpty(filenameNoExt_)) {
                dirname_ = string.Empty;
                return string.Empty;
            }

            extension_ = Utils.GetFileExtension(preparedPath, true);
            if (string.IsNullOrEmpty(extension_)) {
                extension_ = DefaultExtension;
            }

            preparedPath = dirname_ + filenameNoExt_ + extension_;
            return preparedPath;
        }

        /// <summary>
        /// Converts the one-based dialog index to a zero-based list index; an out-of-range value,
        /// including 0, gives an empty string.
        /// </summary>
        protected string GetFilter(int filterIndex_) {
            string filter = string.Empty;
            int filterIndex = filterIndex_ - 1;

            if (filterIndex >= 0 && filterIndex < FilterList.Count) {
                filter = FilterList[filterIndex];
            }

            return filter;
        }
        /// <summary>
        /// Takes the pattern after the last '|' of the chosen filter and splits it on ';'.
        /// 'Images|*.png;*.jpg' gives the extensions Utils.GetFileExtension extracts from '*.png'
        /// and '*.jpg', each listed once. An unknown index gives an empty list, while an empty
        /// pattern gives a single empty entry.
        /// </summary>
        protected List<string> GetFilterExtensions(int filterIndex_) {
            string filter = GetFilter(filterIndex_);

            if (string.IsNullOrEmpty(filter)) {
                return new List<string>(0);
            }


            int lastIndex = filter.LastIndexOf('|');
            if (lastIndex >= 0) {
                filter = filter.Substring(lastIndex + 1).Trim();
            }

            List<string> extensions;
            if (string.IsNullOrEmpty(filter)) {
                extensions = new List<string>() { string.Empty };
            } else {
                string[] splits = filter.Split(new char[] { ';' });
                extensions = new List<string>(splits.Length);

                string ext;
                foreach (string filter1 in splits) {
                    ext = Utils.GetFileExtension(filter1, false);
                    if (!extensions.Contains(ext)) {
                        extensions.Add(ext);
                    }
                }
            }

            return extensions;
        }

        /// <summary>
        /// Returns empty when the filter yields no extensions.
        /// </summary>
        protected string GetFirstFilterExtension(int filterIndex_) {
            List<string> extensions = GetFilterExtensions(filterIndex_);
            string extension = string.Empty;

            if (extensions != null && extensions.Count > 0) {
                extension = extensions[0];
            }

            return extension;
        }

        /// <summary>
        /// Before the dialog opens, the last directory becomes the initial directory and every
        /// stored directory, oldest first, is offered as a custom place. With no directory at all,
        /// the application data folder is used.
        /// </summary>
        protected override void Execute() {
            // check vars
            if (!string.IsNullOrWhiteSpace(LastDirectory)) {
                InitialDirectory = LastDirectory;
                Dialog.CustomPlaces.Clear();
                foreach (string dir in _lastDirs) {
                    Dialog.CustomPlaces.Add(dir);
                }
            }

            if(string.IsNullOrWhiteSpace(InitialDirectory)) {
                // Application
                InitialDirectory = Singleton<FolderManager>.Inst.ApplicationDataPath;
            }

            // Copies the current file's extension into the dialog's default extension; with
            // AddExtension on, the dialog uses it for a name typed without one.
            if (!string.IsNullOrWhiteSpace(FileExtension)) {
                Dialog.DefaultExt = FileExtension;
            }


            // show dialog
            if (Dialog.ShowDialog() == DialogResult.OK) {
                LastDirectory = this.FileDirName;
                SetDialogOk();
            } else {
                ClearDialogOk();
            }
        }
    }
}
