/*
 * Base class for the application's status bars, set up with the same defaults as the menu bar
 * base. The constructor applies fixed strip settings and hooks handle creation to an empty virtual
 * method for subclasses. Explicit interface members pass Visible, BackColor, ForeColor and Enabled
 * through to the inherited StatusStrip properties, so interface holders change the real control.
 */
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Presentation.Controls
{
    internal abstract class StatusStripBase
        : StatusStrip, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region [Constructor]

        internal StatusStripBase()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            InitializeProperties();
            RegisterEventHandler();
        }

        private void InitializeProperties()
        {
            // Allows ToolStripManager to merge items from other strips into this status bar.
            AllowMerge = true;
            AutoSize = false;
            Anchor = AnchorStyles.Left | AnchorStyles.Top;
            Dock = DockStyle.None;
            DoubleBuffered = true;
            Margin = new Padding(0);
            Padding = new Padding(5, 0, 5, 0);
            // Uses the renderer set on ToolStripManager, so changing that global renderer restyles
            // this bar as well.
            RenderMode = ToolStripRenderMode.ManagerRenderMode;
            ShowItemToolTips = false;
            // Starts at 624 by 25 pixels; with AutoSize off and no docking, the owner must resize
            // or dock it to fit the form.
            Size = new Size(624, 25);
            Stretch = true;
        }

        private void RegisterEventHandler()
        {
            // The hook runs after the window handle is created and again if it is recreated, so
            // overrides should tolerate repeated calls.
            HandleCreated += CreateOnInstance;
        }

        #endregion
        #region [EventHandler]

        protected virtual void CreateOnInstance(object sender_, EventArgs evArgs_)
        {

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

        #region IPropertyBackColor member

        /// <summary>
        /// The explicit implementation shares the public BackColor, so setting either one updates
        /// the same value.
        /// </summary>
        Color IPropertyBackColor.BackColor
        {
            get
            {
                return BackColor;
            }
            set
            {
                BackColor = value;
            }
        }
        #endregion
        #region IPropertyForeColor member

        Color IPropertyForeColor.ForeColor
        {
            get
            {
                return ForeColor;
            }
            set
            {
                ForeColor = value;
            }
        }
        #endregion

        #region IPropertyEnabled member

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
