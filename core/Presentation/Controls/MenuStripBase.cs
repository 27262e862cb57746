/*
 * Base class for the application's menu bars. The constructor applies fixed strip defaults and
 * attaches an empty virtual hook to handle creation. Subclasses override that hook for their own
 * setup. Explicit interface members route Visible, BackColor, ForeColor and Enabled to the
 * inherited MenuStrip properties, so code that holds only the interfaces can still drive them.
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
    internal abstract class MenuStripBase
        : MenuStrip, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region [Constructor]

        internal MenuStripBase()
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
            // Lets ToolStripManager merge other strips' items into this one.
            AllowMerge = true;
            AutoSize = false;
            Anchor = AnchorStyles.Left | AnchorStyles.Top;
            Dock = DockStyle.None;
            DoubleBuffered = true;
            Margin = new Padding(0);
            Padding = new Padding(5, 0, 5, 0);
            // Painting uses the renderer set globally on ToolStripManager, so every strip using
            // this mode changes together when that renderer changes.
            RenderMode = ToolStripRenderMode.ManagerRenderMode;
            ShowItemToolTips = false;
            // The starting size is 624 by 25 pixels; with AutoSize off and no docking it keeps
            // that size until the owner changes it.
            Size = new Size(624, 25);
            // Stretch lets the strip span the full length of its container when it is placed in a
            // tool strip panel.
            Stretch = true;
        }

        private void RegisterEventHandler()
        {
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
        /// Implemented explicitly so interface callers get the same colour as the public BackColor;
        /// setting either one changes both.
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
