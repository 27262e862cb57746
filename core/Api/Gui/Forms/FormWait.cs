using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.Events;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Forms
{
    /// <summary>
    /// Small window the main window shows over itself while a long task runs (for example the
    /// export): the task's title and a progress bar that Step moves on.
    /// </summary>
    public sealed class FormWait : Form
    {
        #region fields

        private readonly Label _title;
        private readonly Label _progressText;
        private readonly ProgressBar _progressBar;

        #endregion

        #region properties

        public ECommandId CommandId { get; private set; }

        #endregion

        #region methods

        public FormWait(ECommandId commandId_, Size ownerSize_)
        {
            CommandId = commandId_;

            SuspendLayout();

            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = OemSettings.ProductNameShort;
            OemSettings.SetTextStandard(this);

            _title = new Label();
            _title.Dock = DockStyle.Top;
            _title.Height = 30;
            _title.TextAlign = ContentAlignment.MiddleLeft;
            _title.Text = GetTitle(commandId_);

            _progressBar = new ProgressBar();
            _progressBar.Dock = DockStyle.Top;
            _progressBar.Minimum = 0;
            _progressBar.Maximum = 100;
            _progressBar.Style = ProgressBarStyle.Continuous;

            _progressText = new Label();
            _progressText.Dock = DockStyle.Top;
            _progressText.Height = 24;
            _progressText.TextAlign = ContentAlignment.MiddleLeft;

            Padding = new Padding(10);
            Controls.Add(_progressText);
            Controls.Add(_progressBar);
            Controls.Add(_title);

            // A third of the owner's width, but never narrower than 300 pixels.
            int width = ownerSize_.Width / 3;
            if (width < 300)
                width = 300;
            ClientSize = new Size(width, 100);

            ResumeLayout(false);
        }

        /// <summary>
        /// Shows how far the task has come, in percent, with the number of the current item.
        /// </summary>
        public void Step(ProgressEventArgs evArgs_)
        {
            if (evArgs_ == null)
                return;

            int percent = (int)evArgs_.Percent;
            if (percent > _progressBar.Maximum)
                percent = _progressBar.Maximum;
            _progressBar.Value = percent;
            _progressText.Text = string.Format("{0} / {1}  {2}", evArgs_.Count, evArgs_.Amount, evArgs_.IdentNum);

            if (!Visible)
                Visible = true;
        }

        private static string GetTitle(ECommandId commandId_)
        {
            if (commandId_ == ECommandId.FileExport)
                return MultiLangBase<ml>.ml_string(1135, "Export device data");

            return MultiLangBase<ml>.ml_string(18101, "Please wait...");
        }

        #endregion
    }
}
