/*
 * Menu item that, when a Command is attached, runs it on click in place of the usual Click
 * handling, and while hovered sends its tooltip through EventManager.OnSendStatusInfo, sending an
 * empty string on leave. Every constructor funnels into InitInstance, so naming, text, shortcut
 * and merge settings are set the same way for each overload. Items created without text get a
 * four-digit number from a counter shared by all instances.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Gui;

namespace Taldetec.Api.Gui.Elements
{
    public class MenubarItem : ToolStripMenuItem
    {
        #region private fields

        /// <summary>
        /// Shared by every item and starts at 1, so the first item without text is named "0001";
        /// the lock keeps two constructors from taking the same number.
        /// </summary>
        static int _curMenuNumber = 1;
        static object _curMenuNumberLock = new object();

        #endregion private fields

        #region public properties

        /// <summary>
        /// When set, a click runs this command and the item's Click event is not raised.
        /// </summary>
        public Taldetec.Api.Common.Commands.Command Action { get; set; }

        #endregion public properties

        #region public ctors


        public MenubarItem(string text_, string toolTipText_) : base()
        {
            InitInstance(text_, toolTipText_, null, Keys.None, null); 
        }
        public MenubarItem(string text_, string toolTipText_, Taldetec.Api.Common.Commands.Command command_) : base()
        {
            InitInstance(text_, toolTipText_, null, Keys.None, command_); 
        }
        public MenubarItem(string text_, string toolTipText_, System.Drawing.Image image_, Taldetec.Api.Common.Commands.Command command_) : base()
        {
            InitInstance(text_, toolTipText_, image_, Keys.None, command_);
        }
        public MenubarItem(string text_, string toolTipText_, System.Windows.Forms.Keys shortCutKeys_, Taldetec.Api.Common.Commands.Command command_) : base()
        {
            InitInstance(text_, toolTipText_, null, shortCutKeys_, command_); 
        }
        public MenubarItem(string text_, string toolTipText_, System.Drawing.Image image_, System.Windows.Forms.Keys shortCutKeys_, Taldetec.Api.Common.Commands.Command command_) : base()
        {
            InitInstance(text_, toolTipText_, image_, shortCutKeys_, command_); 
        }

        /// <summary>
        /// Blank text is numbered, e.g. the first two become "0001" and "0002". Name drops
        /// ampersands, spaces and dots, so "&amp;Save As..." gives "MbrSaveAs"; texts that differ
        /// only in those characters get equal names.
        /// </summary>
        private void InitInstance(string text_, string toolTipText_, System.Drawing.Image image_, System.Windows.Forms.Keys shortCutKeys_, Taldetec.Api.Common.Commands.Command command_)
        {
            if (string.IsNullOrWhiteSpace(text_))
            {
                lock (_curMenuNumberLock)
                {
                    text_ = _curMenuNumber.ToString("D4");
                    _curMenuNumber++;
                }
            }

            this.Name = "Mbr" + text_.Replace("&", string.Empty).Replace(" ", string.Empty).Replace(".", string.Empty);
            this.Text = text_;
            this.ToolTipText = toolTipText_;
            this.Image = image_;
            this.ShortcutKeys = shortCutKeys_;
            this.Action = command_;

            // When menus are merged, this item is appended at the end of the target instead of
            // being placed by index.
            this.MergeAction = MergeAction.Append;
            this.MergeIndex = -1;
            this.Enabled = true;
            this.Visible = true;
        }

        #endregion public ctors

        #region protected overrides

        /// <summary>
        /// base.OnClick runs only without a command, so Click subscribers fire only for items that
        /// have no Action.
        /// </summary>
        protected override void OnClick(EventArgs evArgs_)
        {
            if (this.Action != null)
            {
                this.Action.ExecuteMain();
            }
            else
            {
                base.OnClick(evArgs_);
            }
        }

        protected override void OnMouseEnter(EventArgs evArgs_)
        {
            base.OnMouseEnter(evArgs_);
            EventManager.OnSendStatusInfo(this, this.ToolTipText);
        }

        protected override void OnMouseLeave(EventArgs evArgs_)
        {
            base.OnMouseLeave(evArgs_);
            EventManager.OnSendStatusInfo(this, string.Empty);
        }

        #endregion protected overrides
    }
}
