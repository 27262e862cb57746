/*
 * Status strip at the bottom of a device workspace that holds two full-size viewers, a status
 * message and a progress display. Setting decides which viewer is visible, or hides the whole
 * panel. Setting and every ProgressViewer method marshal themselves onto the UI thread with
 * Invoke, so worker threads may call them. Both create phases are passed on to the two viewers.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase;
using Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.ProgressBarItems;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Components.Display
{
    /// <summary>
    /// Status area of a device workspace: shows the status viewer or the progress viewer as
    /// Setting says, and hides itself when Setting is Off.
    /// </summary>
    public class StatusDisplay : PanelBase, IStatusDisplay
    {
        #region fields

        /// <summary>
        /// Fixed height in pixels of the bottom-docked panel; AutoResize is switched off so this
        /// height is kept.
        /// </summary>
        private const int DisplayHeight = 48;

        private readonly StatusViewer _status;
        private readonly ProgressViewer _progress;
        /// <summary>
        /// The panel starts hidden, and the constructor sets Setting to Off again so that
        /// visibility matches this value.
        /// </summary>
        private DisplaySetting _setting = DisplaySetting.Off;

        #endregion

        #region properties

        public IStatusViewer Status { get { return _status; } }
        public IProgressViewer Progress { get { return _progress; } }

        public DisplaySetting Setting
        {
            get { return _setting; }
            set
            {
                // Invoke blocks the calling thread until the UI thread has applied the value.
                if (InvokeRequired)
                {
                    Invoke(new Action(() => Setting = value));
                    return;
                }

                _setting = value;
                // The two viewers overlap with Fill docking, so showing exactly one of them keeps
                // only that one visible.
                _status.Visible = (value == DisplaySetting.Status);
                _progress.Visible = (value == DisplaySetting.Progress);
                Visible = (value != DisplaySetting.Off);
            }
        }

        #endregion

        #region methods

        public StatusDisplay(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            AutoResize = false;
            Height = DisplayHeight;
            Dock = DockStyle.Bottom;

            _status = new StatusViewer(oemDesign_);
            _progress = new ProgressViewer(oemDesign_);
            Controls.Add(_status);
            Controls.Add(_progress);
            // Going through the setter hides both viewers and the panel itself.
            Setting = DisplaySetting.Off;
        }

        public override void PreCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PreCreateControls(sender_, evArgs_);
            _status.PreCreateControls(sender_, evArgs_);
            _progress.PreCreateControls(sender_, evArgs_);
        }

        public override void PostCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PostCreateControls(sender_, evArgs_);
            _status.PostCreateControls(sender_, evArgs_);
            _progress.PostCreateControls(sender_, evArgs_);
        }

        #endregion

        /// <summary>
        /// Title line and progress bar of a running device command, with the current step text
        /// below the bar.
        /// </summary>
        private sealed class ProgressViewer : PanelBase, IProgressViewer
        {
            private readonly Label _title;
            private readonly SimpleProgressBar _bar;
            private readonly Label _subtitle;

            /// <summary>
            /// Title, bar and step text fill the status panel whenever progress is shown.
            /// </summary>
            public ProgressViewer(IOemDesign oemDesign_)
                : base(oemDesign_)
            {
                AutoResize = false;
                Dock = DockStyle.Fill;

                // The title takes 16 pixels and the bar 14, and the subtitle fills the rest of the
                // panel height. With Step set to 1, each PerformStep moves the bar by one unit.
                _title = new Label { AutoSize = false, Dock = DockStyle.Top, Height = 16 };
                _bar = new SimpleProgressBar(oemDesign_) { AutoSize = false, Dock = DockStyle.Top, Height = 14, Step = 1 };
                _subtitle = new Label { AutoSize = false, Dock = DockStyle.Fill };
                Design.ApplyTo(_title);
                Design.ApplyTo(_subtitle);

                // Controls are added in reverse, so the title docks first at the top, the bar
                // docks below it, and the subtitle fills what remains.
                Controls.Add(_subtitle);
                Controls.Add(_bar);
                Controls.Add(_title);
            }

            /// <summary>
            /// The maximum is at least 1, so a maximum of 0 or less gives a bar of 1 that fills
            /// after one step.
            /// </summary>
            public void InitializeProgress(string title, int maximum)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() => InitializeProgress(title, maximum)));
                    return;
                }

                _title.Text = title ?? string.Empty;
                _subtitle.Text = string.Empty;
                _bar.Minimum = 0;
                // The value is reset before the new maximum is set, so the bar always starts empty
                // and the old text is cleared.
                _bar.Value = 0;
                _bar.Maximum = Math.Max(maximum, 1);
            }

            public void PerformStep(string subtitle)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() => PerformStep(subtitle)));
                    return;
                }

                // The step text is updated before the bar moves; null shows as empty.
                _subtitle.Text = subtitle ?? string.Empty;
                PerformStep();
            }

            /// <summary>
            /// Example: after InitializeProgress with 3, three calls fill the bar and a fourth
            /// leaves it full.
            /// </summary>
            public void PerformStep()
            {
                if (InvokeRequired)
                {
                    // The method group resolves to this parameterless overload, so the marshalled
                    // call repeats this same step.
                    Invoke(new Action(PerformStep));
                    return;
                }

                // A step beyond the maximum keeps the bar full.
                if (_bar.Value < _bar.Maximum)
                {
                    _bar.PerformStep();
                }
            }
        }
    }
}
