/*
 * Base image-only tool strip button that can carry an ICommand. A click runs the command's Execute
 * in place of the normal Click handling, and a button with no command acts as a plain
 * ToolStripButton. The constructor clears text, image and checked state and sets append merging.
 * It then calls CreateOnInstance directly, since a ToolStripItem has no HandleCreated event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Presentation.Commands.Interfaces;
using Taldetec.Presentation.Controls.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using Taldetec.Presentation.Pattern.Presenter;


namespace Taldetec.Presentation.Controls
{   internal abstract class ToolStripButtonBase
                : ToolStripButton, IMenuItemBase
    {   //--- constructor
        internal ToolStripButtonBase()
        {   InitInstance();
        }
        
        //--- internal functions
        private void InitInstance()
        {   InitializeProperties();
            // Called from the base constructor, so an override runs before the derived
            // constructor's body.
            CreateOnInstance(this, new EventArgs());
        }

        private void InitializeProperties()
        {   Checked = false;
            DisplayStyle = ToolStripItemDisplayStyle.Image;
            Image = null;
            Margin = Padding.Empty;
            MergeAction = MergeAction.Append;
            // Append with MergeIndex -1 puts the button at the end of the target strip when the
            // strips are merged.
            MergeIndex = -1;
            Padding = Padding.Empty;
            Text = string.Empty;
            TextAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        //--- virtual functions
        protected virtual void CreateOnInstance(object sender_, EventArgs evArgs_) {/*OVERRIDE HERE*/}

        //--- overriden functions

    #region Interface IPropertyCommand
        public virtual ICommand Command
        {   get { return _command; }
            set { _command = value; }
        }

        private ICommand _command;
    #endregion Interface IPropertyCommand

        /// <summary>
        /// When a command is set, the base OnClick is skipped, so Click subscribers are not
        /// notified.
        /// </summary>
        protected override void OnClick(EventArgs evArgs_)
        {   if (Command == null)
                base.OnClick(evArgs_);
            else
                Command.Execute();
        }

    #region Interfacing part

    #region IControl

        bool IControl.Visible
        {   get { return Visible; }
            set { Visible = value; }
        }

    #endregion IControl
    #endregion Interfacing part
    }
}
