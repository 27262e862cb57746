/*
 * A save-file dialog command that pre-fills a suggested file name, prompts before overwriting and
 * completes a missing extension after an OK result. Execute sets FilePath from
 * GetSuggestedFilename before the base class shows the dialog. ExecuteFinished then uses the first
 * extension of the selected filter, or DefaultExtension, when the chosen path has none.
 */
using Taldetec.Api.Common.Commands;
using System;
using System.Windows.Forms;
using Settings = Taldetec.Api.Settings;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'SaveFileDialog'
    /// </summary>
    public class SaveFileDialogCommand : FileDialogCommand<SaveFileDialog> {
        private string _defaultPrefixFilename;
        public string DefaultPrefixFilename {
            // Never returns null; the setter stores trimmed text, or empty for blank input.
            get { return _defaultPrefixFilename ?? string.Empty; }
            protected set {
                if (string.IsNullOrWhiteSpace(value)) {
                    _defaultPrefixFilename = string.Empty;
                } else {
                    _defaultPrefixFilename = value.Trim();
                }
            }
        }








        public SaveFileDialogCommand()
        :
            base(ECommandId.SaveDatabase) {
            InitInstance();
        }

        private void InitInstance() {
            InitDialogProperties(Dialog);
            DefaultPrefixFilename = string.Empty;
        }

        protected override void InitDialogProperties(SaveFileDialog fd_) {
            base.InitDialogProperties(fd_);

            fd_.CheckFileExists = false;
            fd_.CreatePrompt = false;
            fd_.OverwritePrompt = true;
        }

        public virtual string GetSuggestedFilename() {
            // A prefix 'log_' and extension '.devices' give 'log_', then the current local time as
            // yyyy-MM-dd_HH-mm, then '.devices'.
            string fileName = string.Format("{0}{1:yyyy-MM-dd_HH-mm}{2}", DefaultPrefixFilename, DateTime.Now, DefaultExtension);
            return fileName;
        }



        protected override void Execute() {
            string fileName = GetSuggestedFilename();
            // A blank suggestion leaves the existing path in place.
            if (!string.IsNullOrWhiteSpace(fileName)) {
                FilePath = fileName;
            }

            base.Execute();
        }

        protected override void ExecuteFinished() {
            if (IsDialogOk()) {
                // Only a path without an extension gets one; the extension comes from the pattern
                // of the one-based FilterIndex.
                if (string.IsNullOrEmpty(FileExtension)) {
                    string fileExt = GetFirstFilterExtension(FilterIndex);
                    if (string.IsNullOrEmpty(fileExt)) {
                        fileExt = DefaultExtension;
                    }
                    FileExtension = fileExt;
                }
            }

            base.ExecuteFinished();
        }
    }
}
