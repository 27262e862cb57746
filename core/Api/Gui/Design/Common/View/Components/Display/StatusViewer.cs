/*
 * Shows one status line: a 40 by 40 icon docked left and the message text filling the rest. The
 * child controls are made on the first PreCreateControls, and SetStatus creates them itself if it
 * runs earlier. SetStatus marshals onto the UI thread and picks the icon from the status level.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Enums;
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase;
using Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Components.Display
{
    /// <summary>
    /// Shows a status message with the icon of its level (information, warning, error, success).
    /// Its controls are made in PreCreateControls.
    /// </summary>
    public class StatusViewer : PanelBase, IStatusViewer
    {
        #region fields

        /// <summary>
        /// Both controls stay null until PreCreateControls has run once.
        /// </summary>
        private PictureBox _statusImage;
        private Label _statusMessage;

        #endregion

        #region methods

        public StatusViewer(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            Dock = DockStyle.Fill;
            AutoResize = false;
        }

        public override void PreCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PreCreateControls(sender_, evArgs_);

            // The controls exist already, so a repeated PreCreateControls adds nothing twice.
            if (_statusMessage != null)
                return;

            SuspendLayout();

            _statusImage = new PictureBox();
            _statusImage.Size = new Size(40, 40);
            _statusImage.SizeMode = PictureBoxSizeMode.CenterImage;
            _statusImage.Dock = DockStyle.Left;

            _statusMessage = new Label();
            _statusMessage.AutoSize = false;
            _statusMessage.Dock = DockStyle.Fill;
            _statusMessage.TextAlign = ContentAlignment.MiddleLeft;
            _statusMessage.Padding = new Padding(6, 0, 0, 0);
            Design.ApplyTo(_statusMessage);

            // The message is added before the image, so the image docks left first and the message
            // fills the space to its right.
            Controls.Add(_statusMessage);
            Controls.Add(_statusImage);

            // Layout resumes without an immediate layout pass; the docking is applied on the next
            // layout.
            ResumeLayout(false);
        }

        public void SetStatus(string messageText_, StatusLevel statusLevel_)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => SetStatus(messageText_, statusLevel_)));
                return;
            }

            // This lets a status be set before the view's create phase has run.
            if (_statusMessage == null)
                PreCreateControls(this, EventArgs.Empty);

            _statusMessage.Text = messageText_ ?? string.Empty;
            // A level without an icon sets the image to null, which clears any icon shown before.
            _statusImage.Image = GetStatusImage(statusLevel_);
        }

        /// <summary>
        /// Error and FatalError share one icon, and any other unlisted level returns null.
        /// </summary>
        private static Image GetStatusImage(StatusLevel statusLevel_)
        {
            Icon icon;
            switch (statusLevel_)
            {
                case StatusLevel.Information:
                    icon = Resources.statusinformation;
                    break;
                case StatusLevel.Warning:
                    icon = Resources.statuswarning;
                    break;
                case StatusLevel.Error:
                case StatusLevel.FatalError:
                    icon = Resources.statuserror;
                    break;
                case StatusLevel.Success:
                    icon = Resources.statussuccess;
                    break;
                default:
                    icon = null;
                    break;
            }
            // The icon resource is converted to a bitmap on every call.
            return icon == null ? null : icon.ToBitmap();
        }

        #endregion
    }
}
