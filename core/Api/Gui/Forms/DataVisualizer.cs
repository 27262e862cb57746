/*
 * Lists each message of the static EventManager.SendMessage event in a list box, with a time
 * stamp, and scrolls to the newest line. Messages may come from any thread and are passed to the
 * form's thread. The handler is removed when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Common.Events;

namespace Taldetec.Api.Gui.Forms
{
    /// <summary>
    /// Diagnostic window (F12, V in the main window): lists every message of a device interaction
    /// the notification sends (started, finished, data ready), one line each, while it is open.
    /// </summary>
    public sealed class DataVisualizer : Form
    {
        #region fields

        private readonly ListBox _messages;

        #endregion

        #region methods

        public DataVisualizer()
        {
            _messages = new ListBox();
            _messages.Dock = DockStyle.Fill;
            _messages.IntegralHeight = false;
            _messages.HorizontalScrollbar = true;
            _messages.Font = new Font(FontFamily.GenericMonospace, 9f);
            Controls.Add(_messages);

            Size = new Size(640, 400);
            StartPosition = FormStartPosition.CenterScreen;

            // Being static, the event keeps this form alive until OnFormClosed removes the
            // handler.
            EventManager.SendMessage += OnSendMessage;
        }

        private void OnSendMessage(object sender_, DataVisualizerEventArgs evArgs_)
        {
            // Drops messages that arrive after the form is disposed, and those with null
            // arguments.
            if (IsDisposed || evArgs_ == null)
                return;

            if (InvokeRequired)
            {
                // BeginInvoke does not block the sender; the same arguments are handled again on
                // the form's thread.
                BeginInvoke(new Action(() => OnSendMessage(sender_, evArgs_)));
                return;
            }

            _messages.Items.Add(string.Format("{0:HH:mm:ss.fff} {1}", DateTime.Now, evArgs_));
            // Keeps the last line in view.
            _messages.TopIndex = _messages.Items.Count - 1;
        }

        protected override void OnFormClosed(FormClosedEventArgs evArgs_)
        {
            EventManager.SendMessage -= OnSendMessage;
            base.OnFormClosed(evArgs_);
        }

        #endregion
    }
}
