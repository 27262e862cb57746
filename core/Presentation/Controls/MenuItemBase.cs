/*
 * Base class for the application's menu entries. It sets menu defaults, then calls an empty
 * virtual hook directly from the constructor. A click runs the assigned command when there is one,
 * and otherwise raises the usual Click handling. The command is stored in a plain field that
 * subclasses may wrap by overriding the virtual property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Presentation.Commands.Interfaces;
using Taldetec.Presentation.Controls.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Controls
{
    internal abstract class MenuItemBase : ToolStripMenuItem, IMenuItemBase, IControl, IDesignSettings, IPropertyBackColor,
        IPropertyForeColor, IPropertyFont, IPropertyEnabled, IPropertyCommand
    {
        private ICommand _command;

        /// <summary>
        /// Virtual so subclasses can add behaviour around storing or returning the command; OnClick
        /// reads it through this property.
        /// </summary>
        public virtual ICommand Command
        {
            get
            {
                return _command;
            }
            set
            {
                _command = value;
            }
        }

        #region [Constructor]

        internal MenuItemBase()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            InitializeProperties();
            // Called directly because a menu item has no window handle and so no HandleCreated
            // event; overrides run before the derived class's constructor body.
            CreateOnInstance(this, new EventArgs());
        }

        private void InitializeProperties()
        {
            Checked = false;
            DisplayStyle = ToolStripItemDisplayStyle.Text;
            Enabled = true;
            Image = (Image)null;
            // Append with MergeIndex -1 adds the item to the end of the target menu when menus are
            // merged, instead of at a fixed position.
            MergeAction = MergeAction.Append;
            MergeIndex = -1;
            // Four pixels on the left, one above and below, none on the right.
            Padding = new Padding(4, 1, 0, 1);
            ShortcutKeys = Keys.None;
            ShowShortcutKeys = true;
            TextAlign = ContentAlignment.MiddleLeft;
            Visible = true;
        }

        #endregion
        #region [EventHandler]

        protected virtual void CreateOnInstance(object sender_, EventArgs evArgs_)
        {

        }
        #endregion
        #region [Methods]
        protected override void OnClick(EventArgs evArgs_)
        {
            // With a command set, base.OnClick is skipped, so Click subscribers are not raised for
            // this item.
            if (Command == null)
            {
                base.OnClick(evArgs_);
            }
            else
            {
                Command.Execute();
            }
        }

        #endregion


        #region IControl member

        bool IControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }
        #endregion
    }
}
