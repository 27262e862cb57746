/*
 * Base class for the application's buttons. The constructor sets fixed layout defaults and hooks
 * handle creation to an empty virtual method that subclasses can override. A click runs the
 * assigned command, or falls back to normal Click handling when none is set. The explicit
 * interface members pass Visible and Enabled through to the inherited Button properties.
 */
using Taldetec.Presentation.Commands.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Presentation.Controls
{
    internal abstract class ButtonBase
        : Button, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region Private Member

        /// <summary>
        /// Set only by subclasses; while it is non-null, every click goes to it instead of the
        /// Click event.
        /// </summary>
        protected ICommand Command
        {
            get; set;
        }
        #endregion
        #region [Constructor]

        internal ButtonBase()
        {
            InitializeProperties();
            RegisterEventHandler();
        }

        private void InitializeProperties()
        {
            AutoSize = false;
            Dock = DockStyle.None;
            DoubleBuffered = true;
            Margin = new Padding(0);
            Padding = new Padding(0);
            TextAlign = ContentAlignment.MiddleCenter;
        }

        private void RegisterEventHandler()
        {
            // CreateOnInstance runs each time a window handle is created, which is later than
            // construction, so overrides can rely on an existing handle.
            HandleCreated += CreateOnInstance;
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
            // When a command is set, base.OnClick is not called, so subscribers to the Click event
            // are not raised.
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


        bool IPropertyEnabled.Enabled
        {
            get
            {
                return Enabled;
            }
            set
            {
                Enabled = value;
            }
        }
        #endregion
    }
}
