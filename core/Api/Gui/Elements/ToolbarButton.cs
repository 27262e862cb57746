/*
 * Toolbar button that runs its attached Command on click in place of the usual Click handling, and
 * while hovered sends its tooltip through EventManager.OnSendStatusInfo, clearing it with an empty
 * string on leave. Each constructor goes through InitInstance, which also chooses an image-only or
 * text-only display.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Gui;

namespace Taldetec.Api.Gui.Elements
{
    public class ToolbarButton : ToolStripButton
    {
        #region public properties

        public Taldetec.Api.Common.Commands.Command Action { get; set; }

        #endregion public properties

        #region public ctors

        public ToolbarButton(string text, string toolTipText) : base()
        {
            InitInstance(text, toolTipText, null, null); 
        }
        public ToolbarButton(string text, string toolTipText, Taldetec.Api.Common.Commands.Command command) : base()
        {
            InitInstance(text, toolTipText, null, command); 
        }
        public ToolbarButton(string text, string toolTipText, System.Drawing.Image image, Taldetec.Api.Common.Commands.Command command) : base()
        {
            InitInstance(text, toolTipText, image, command); 
        }

        /// <summary>
        /// text must not be null because Replace is called on it directly; the name drops
        /// ampersands, spaces and dots, so "&amp;Open..." gives "TbrOpen".
        /// </summary>
        private void InitInstance(string text, string toolTipText, System.Drawing.Image image, Taldetec.Api.Common.Commands.Command command)
        {
            this.Name = "Tbr" + text.Replace("&", "").Replace(" ", "").Replace(".", "");
            this.Text = text;
            this.ToolTipText = toolTipText;
            this.Image = image;
            this.Action = command;
            // An image makes the button image-only, and the text then shows only as the tooltip
            // fallback; without an image the text is drawn.
            this.DisplayStyle = this.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
        }

        #endregion public ctors

        #region protected overrides

        /// <summary>
        /// With a command the Click event is not raised; base.OnClick runs only when Action is
        /// null.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (this.Action != null)
            {
                this.Action.ExecuteMain();
            }
            else
            {
                base.OnClick(e);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            EventManager.OnSendStatusInfo(this, this.ToolTipText);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            EventManager.OnSendStatusInfo(this, string.Empty);
        }

        #endregion protected overrides
    }
}
